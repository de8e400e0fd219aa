/*
 * Builds either a balance sheet or an income statement for the accounting period stored in the
 * opciones table, then shows it in formVisorReporte. On load it reads the period year and month
 * and sets the caption and the radio button labels; with no period stored, the form closes itself.
 * Aceptar first calls function.CalBalanzaPeriodo, then runs the builder chosen by m_tiporeporte.
 * Each builder opens a TransactionGlobal, loads the chart of accounts and the first-level code
 * length, then reads saldos month by month. Each row is rolled up to its first-level account by
 * BuscarCuentaPrincipal and summed into a category table picked by codigoagrupador ranges from
 * Globales.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;

namespace MiviTra
{
    public partial class formRepBalance : Form
    {
        /// <summary>
        /// Chart of accounts and company row. Each report builder reloads both inside its
        /// transaction. BuscarCuentaPrincipal searches m_tbcuentas, so it works only after a
        /// builder has filled this field.
        /// </summary>
        DataTable m_tbcuentas, m_tbcontribuyente;
        /// <summary>
        /// Number of leading characters that make up a first-level account code, read from the
        /// nivel1 column of the company row. It keeps its previous value, zero on first use, when
        /// the empresa table returns no rows.
        /// </summary>
        int m_longnivel1;

        /// <summary>
        /// The caller must set this before the form loads. Any other value keeps the designer
        /// caption, and Aceptar then builds no report after the recalculation call.
        /// </summary>
        public string m_tiporeporte = "";//Balance,Resultados
        /// <summary>
        /// Period year as text from opciones. It goes into the SQL filters and the Anio report
        /// parameter.
        /// </summary>
        string m_anio = "";
        /// <summary>
        /// Period month as text. CargaPeriodo pads it to two digits, so 3 becomes "03" and 13 stays
        /// "13". If it is still empty after loading, no period was found.
        /// </summary>
        string m_mes = "";

        public formRepBalance()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the period before anything else, because the early close, the caption and both
        /// radio labels all depend on m_mes.
        /// </summary>
        private void formRepBalance_Load(object sender, EventArgs e)
        {
            CargaPeriodo();
            // CargaPeriodo has already shown the error message. Closing here stops a report being
            // requested with no period, and the return skips the month conversions below.
            if (m_mes == "")
            {
                Close();
                return;
            }

            // Picks the caption from m_tiporeporte. If neither value matches, the designer text
            // "Reporte de <tipo de reporte>" stays.
            if (m_tiporeporte == "Balance") this.Text = "Reporte de Balance";
            if (m_tiporeporte == "Resultados") this.Text = "Resporte de Estado de Resultados";
            
            // Month 13 has no calendar name, so its label comes from Globales.m_mestrece. Months 1
            // to 12 go through function.letras_mes after conversion, so "03" is passed as 3.
            if (Convert.ToInt32(m_mes) == 13) rb_mes.Text = Globales.m_mestrece;
            else rb_mes.Text = "Mes de " + function.letras_mes(Convert.ToInt32(m_mes));
            rb_anio.Text = "Año de ejercicio " + m_anio;
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            // Also reached with the Escape key, because the designer makes b_cancelar the form's
            // CancelButton.
            Close();
        }

        /// <summary>
        /// Calls function.CalBalanzaPeriodo for the period before either builder runs. The builders
        /// therefore read saldos only after that call has finished for the same year and month.
        /// </summary>
        private void b_aceptar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                function.CalBalanzaPeriodo(m_anio, m_mes); //Recalcular Balanza de varificacion
                // At most one builder runs, since m_tiporeporte holds one value. A value that
                // matches neither leaves only the recalculation done.
                if (m_tiporeporte == "Balance") CrearBalanceAnual(m_anio, m_mes);
                if (m_tiporeporte == "Resultados") CrearResultadosAnual(m_anio, m_mes);
            }
            catch (Exception ex)
            {
                // Any exception from the recalculation, the queries or the viewer is reported by
                // its message only. The form stays open, so the user can try again.
                MessageBox.Show(ex.Message);
            }
            // This line sits outside the try block, so the cursor is restored on both the success
            // path and the error path.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reads the active period from the first row of opciones; any further rows are ignored. On
        /// an empty table it warns and leaves m_anio and m_mes empty, which formRepBalance_Load
        /// treats as the signal to close.
        /// </summary>
        private void CargaPeriodo()
        {
            DataTable m_tabla = (DataTable)function.inicia("SELECT * FROM opciones", "periodo");
            if (m_tabla.Rows.Count == 0)
            {
                MessageBox.Show("Error: no se ha configurado ningún período.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            m_anio = m_tabla.Rows[0]["anio"].ToString();
            // Months below 10 get a leading zero, so m_mes always has two digits; for example 7
            // becomes "07".
            if (Convert.ToInt32(m_tabla.Rows[0]["mes"]) < 10)
                m_mes = "0" + m_tabla.Rows[0]["mes"].ToString();
            else m_mes = m_tabla.Rows[0]["mes"].ToString();
        }

        /// <summary>
        /// Builds the balance sheet from five balance tables, plus four income and expense tables
        /// whose monthly totals feed the profit or loss lines added to capital. With Mes checked
        /// only the period month is read. With Año checked the months run downward from the period
        /// month to January, and balance lines sum over all of them.
        /// </summary>
        private void CrearBalanceAnual(string m_anio, string m_mes)
        {
            // The numeric forms are the ones placed in the SQL text, so a period month of "03" is
            // sent as 3.
            int m_anionum = Convert.ToInt32(m_anio);
            int m_mesnum = Convert.ToInt32(m_mes);
            TransactionGlobal m_tg = new TransactionGlobal();
            // If the transaction cannot begin, the method returns with no report.
            if (!m_tg.BeginTransaction()) return;

            // Saldos of the period month. In this method the table supplies the column layout that
            // the nine category tables copy through Clone.
            DataTable m_tbsaldos = m_tg.EjecutaSelectTransaction("SELECT cuentas.cuenta, descripcion, saldos.saldo,codigoagrupador FROM cuentas INNER JOIN " +
                                               " saldos ON cuentas.cuenta=saldos.cuenta WHERE anio=" + m_anionum +
                                               " AND mes=" + m_mesnum, "saldos");
            // The company row supplies nivel1, the length of a first-level account code used by
            // BuscarCuentaPrincipal.
            m_tbcontribuyente = m_tg.EjecutaSelectTransaction("SELECT * FROM empresa", "empresa");
            if(m_tbcontribuyente.Rows.Count > 0) m_longnivel1 = Convert.ToInt32(m_tbcontribuyente.Rows[0]["nivel1"].ToString());

            // Loads the whole chart of accounts once, so each balance row's first-level parent is
            // found in memory instead of by a query per row.
            m_tbcuentas = m_tg.EjecutaSelectTransaction("SELECT cuenta, descripcion, codigoagrupador FROM cuentas", "cuentas");

            // Clone copies the columns but no rows. Each category table starts empty, with cuenta,
            // descripcion, saldo and codigoagrupador.
            DataTable m_tbactivocp = m_tbsaldos.Clone();
            DataTable m_tbactivolp = m_tbsaldos.Clone();
            DataTable m_tbpasivocp = m_tbsaldos.Clone();
            DataTable m_tbpasivolp = m_tbsaldos.Clone();
            DataTable m_tbcapital = m_tbsaldos.Clone();
            DataTable m_tbingresos = m_tbsaldos.Clone();
            DataTable m_tboperacion = m_tbsaldos.Clone();
            DataTable m_tbegresos = m_tbsaldos.Clone();
            DataTable m_tbotrosingresos = m_tbsaldos.Clone();

            // Lower bound of the month loop: the period month itself for Mes, January for Año.
            // With neither button checked it stays at 1, which gives the same range as Año.
            int m_fechaini = 1;
            if (rb_mes.Checked) m_fechaini = Convert.ToInt32(m_mes);
            if (rb_anio.Checked) m_fechaini = 1;
            // m_resultado holds the period month's net result. m_resultadoanterior collects the
            // net results of the earlier months that the loop reads.
            decimal m_resultado = 0;
            decimal m_resultadoanterior = 0;

            // Counts down, so the period month is handled first and January last. For Mes there is
            // a single pass; for Año with m_mes 3 the passes are 3, 2, 1.
            for (int m_fecha = Convert.ToInt32(m_mes); m_fecha >= m_fechaini; m_fecha--)
            {
                // Saldos of the single month m_fecha, joined to cuentas to get the description and
                // codigoagrupador.
                DataTable m_tbsaldofecha = m_tg.EjecutaSelectTransaction("SELECT cuentas.cuenta, descripcion, saldos.saldo,codigoagrupador FROM cuentas INNER JOIN " +
                                                       " saldos ON cuentas.cuenta=saldos.cuenta WHERE anio=" + m_anionum +
                                                       " AND mes=" + m_fecha, "saldos");
                // Per-month totals of the four result categories, reset on every pass. Only rows
                // that found a first-level parent add to them.
                decimal m_totingresos = 0;
                decimal m_totoperacion = 0;
                decimal m_totegresos = 0;
                decimal m_tototrosingresos = 0;
                foreach (DataRow m_row in m_tbsaldofecha.Rows)
                {
                    // The grouping code is compared as a number against inclusive range pairs from
                    // Globales. The checks are separate ifs, so a code that falls inside two
                    // ranges is added to both tables.
                    double m_codigoagrupador = Convert.ToDouble(m_row["codigoagrupador"]);
                    if (m_codigoagrupador >= Globales.mp_activoc1 && m_codigoagrupador <= Globales.mp_activoc2)
                    {
                        // Maps the account to its first-level parent. If the result is empty, the
                        // row is skipped and its saldo is counted in no table or total.
                        DataRow[] m_tbdatos = BuscarCuentaPrincipal(m_row["cuenta"].ToString());
                        if (m_tbdatos.Length > 0)
                        {
                            // Rows are keyed by the parent's cuenta, so every sub-account of one
                            // parent merges into a single line. For example, saldos of 100 and 250
                            // under the same parent give one row with 350.
                            DataRow[] m_selecciona = m_tbactivocp.Select("cuenta='" + m_tbdatos[0]["cuenta"].ToString() + "'");
                            if (m_selecciona.Length > 0)
                            {
                                // Adds this row's saldo to the parent's running total. With Año
                                // the line ends up holding the sum over every month read.
                                m_selecciona[0]["saldo"] = Convert.ToDecimal(m_selecciona[0]["saldo"].ToString()) + Convert.ToDecimal(m_row["saldo"].ToString());
                            }
                            else
                            {
                                // First row seen for this parent. The new line takes the parent's
                                // cuenta, descripcion and codigoagrupador but the child's saldo.
                                DataRow m_newrow = m_tbactivocp.NewRow();
                                m_newrow["cuenta"] = m_tbdatos[0]["cuenta"].ToString();
                                m_newrow["descripcion"] = m_tbdatos[0]["descripcion"].ToString();
                                m_newrow["saldo"] = Convert.ToDecimal(m_row["saldo"].ToString());
                                m_newrow["codigoagrupador"] = m_tbdatos[0]["codigoagrupador"].ToString();
                                m_tbactivocp.Rows.Add(m_newrow);
                            }
                        }
                    }

                    // Same roll-up as the block above, applied to the activol range and the
                    // m_tbactivolp table.
                    if (m_codigoagrupador >= Globales.mp_activol1 && m_codigoagrupador <= Globales.mp_activol2)
                    {
                        DataRow[] m_tbdatos = BuscarCuentaPrincipal(m_row["cuenta"].ToString());
                        if (m_tbdatos.Length > 0)
                        {
                            DataRow[] m_selecciona = m_tbactivolp.Select("cuenta='" + m_tbdatos[0]["cuenta"].ToString() + "'");
                            if (m_selecciona.Length > 0)
                            {
                                m_selecciona[0]["saldo"] = Convert.ToDecimal(m_selecciona[0]["saldo"].ToString()) + Convert.ToDecimal(m_row["saldo"].ToString());
                            }
                            else
                            {
                                DataRow m_newrow = m_tbactivolp.NewRow();
                                m_newrow["cuenta"] = m_tbdatos[0]["cuenta"].ToString();
                                m_newrow["descripcion"] = m_tbdatos[0]["descripcion"].ToString();
                                m_newrow["saldo"] = Convert.ToDecimal(m_row["saldo"].ToString());
                                m_newrow["codigoagrupador"] = m_tbdatos[0]["codigoagrupador"].ToString();
                                m_tbactivolp.Rows.Add(m_newrow);
                            }
                        }
                    }

                    // Same roll-up, applied to the pasivoc range and the m_tbpasivocp table.
                    if (m_codigoagrupador >= Globales.mp_pasivoc1 && m_codigoagrupador <= Globales.mp_pasivoc2)
                    {
                        DataRow[] m_tbdatos = BuscarCuentaPrincipal(m_row["cuenta"].ToString());
                        if (m_tbdatos.Length > 0)
                        {
                            DataRow[] m_selecciona = m_tbpasivocp.Select("cuenta='" + m_tbdatos[0]["cuenta"].ToString() + "'");
                            if (m_selecciona.Length > 0)
                            {
                                m_selecciona[0]["saldo"] = Convert.ToDecimal(m_selecciona[0]["saldo"].ToString()) + Convert.ToDecimal(m_row["saldo"].ToString());
                            }
                            else
                            {
                                DataRow m_newrow = m_tbpasivocp.NewRow();
                                m_newrow["cuenta"] = m_tbdatos[0]["cuenta"].ToString();
                                m_newrow["descripcion"] = m_tbdatos[0]["descripcion"].ToString();
                                m_newrow["saldo"] = Convert.ToDecimal(m_row["saldo"].ToString());
                                m_newrow["codigoagrupador"] = m_tbdatos[0]["codigoagrupador"].ToString();
                                m_tbpasivocp.Rows.Add(m_newrow);
                            }
                        }
                    }

                    // Same roll-up, applied to the pasivol range and the m_tbpasivolp table.
                    if (m_codigoagrupador >= Globales.mp_pasivol1 && m_codigoagrupador <= Globales.mp_pasivol2)
                    {
                        DataRow[] m_tbdatos = BuscarCuentaPrincipal(m_row["cuenta"].ToString());
                        if (m_tbdatos.Length > 0)
                        {
                            DataRow[] m_selecciona = m_tbpasivolp.Select("cuenta='" + m_tbdatos[0]["cuenta"].ToString() + "'");
                            if (m_selecciona.Length > 0)
                            {
                                m_selecciona[0]["saldo"] = Convert.ToDecimal(m_selecciona[0]["saldo"].ToString()) + Convert.ToDecimal(m_row["saldo"].ToString());
                            }
                            else
                            {
                                DataRow m_newrow = m_tbpasivolp.NewRow();
                                m_newrow["cuenta"] = m_tbdatos[0]["cuenta"].ToString();
                                m_newrow["descripcion"] = m_tbdatos[0]["descripcion"].ToString();
                                m_newrow["saldo"] = Convert.ToDecimal(m_row["saldo"].ToString());
                                m_newrow["codigoagrupador"] = m_tbdatos[0]["codigoagrupador"].ToString();
                                m_tbpasivolp.Rows.Add(m_newrow);
                            }
                        }
                    }

                    // Capital lines share this table with the result lines added after the row
                    // loop. Those result lines are matched by descripcion instead of by cuenta.
                    if (m_codigoagrupador >= Globales.mp_capital1 && m_codigoagrupador <= Globales.mp_capital2)
                    {
                        DataRow[] m_tbdatos = BuscarCuentaPrincipal(m_row["cuenta"].ToString());
                        if (m_tbdatos.Length > 0)
                        {
                            DataRow[] m_selecciona = m_tbcapital.Select("cuenta='" + m_tbdatos[0]["cuenta"].ToString() + "'");
                            if (m_selecciona.Length > 0)
                            {
                                m_selecciona[0]["saldo"] = Convert.ToDecimal(m_selecciona[0]["saldo"].ToString()) + Convert.ToDecimal(m_row["saldo"].ToString());
                            }
                            else
                            {
                                DataRow m_newrow = m_tbcapital.NewRow();
                                m_newrow["cuenta"] = m_tbdatos[0]["cuenta"].ToString();
                                m_newrow["descripcion"] = m_tbdatos[0]["descripcion"].ToString();
                                m_newrow["saldo"] = Convert.ToDecimal(m_row["saldo"].ToString());
                                m_newrow["codigoagrupador"] = m_tbdatos[0]["codigoagrupador"].ToString();
                                m_tbcapital.Rows.Add(m_newrow);
                            }
                        }
                    }

                    // Income rows also add to m_totingresos in both branches, so the month total
                    // counts every rolled-up row, whether it merged into a line or started a new
                    // one.
                    if (m_codigoagrupador >= Globales.mp_ingresos1 && m_codigoagrupador <= Globales.mp_ingresos2)
                    {
                        DataRow[] m_tbdatos = BuscarCuentaPrincipal(m_row["cuenta"].ToString());
                        if (m_tbdatos.Length > 0)
                        {
                            DataRow[] m_selecciona = m_tbingresos.Select("cuenta='" + m_tbdatos[0]["cuenta"].ToString() + "'");
                            if (m_selecciona.Length > 0)
                            {
                                m_selecciona[0]["saldo"] = Convert.ToDecimal(m_selecciona[0]["saldo"].ToString()) + Convert.ToDecimal(m_row["saldo"].ToString());
                                m_totingresos += Convert.ToDecimal(m_row["saldo"].ToString());
                            }
                            else
                            {
                                DataRow m_newrow = m_tbingresos.NewRow();
                                m_newrow["cuenta"] = m_tbdatos[0]["cuenta"].ToString();
                                m_newrow["descripcion"] = m_tbdatos[0]["descripcion"].ToString();
                                m_newrow["saldo"] = Convert.ToDecimal(m_row["saldo"].ToString());
                                m_newrow["codigoagrupador"] = m_tbdatos[0]["codigoagrupador"].ToString();
                                m_tbingresos.Rows.Add(m_newrow);
                                m_totingresos += Convert.ToDecimal(m_row["saldo"].ToString());
                            }
                        }
                    }

                    // Same pattern for the operacion range; each rolled-up saldo also adds to
                    // m_totoperacion.
                    if (m_codigoagrupador >= Globales.mp_operacion1 && m_codigoagrupador <= Globales.mp_operacion2)
                    {
                        DataRow[] m_tbdatos = BuscarCuentaPrincipal(m_row["cuenta"].ToString());
                        if (m_tbdatos.Length > 0)
                        {
                            DataRow[] m_selecciona = m_tboperacion.Select("cuenta='" + m_tbdatos[0]["cuenta"].ToString() + "'");
                            if (m_selecciona.Length > 0)
                            {
                                m_selecciona[0]["saldo"] = Convert.ToDecimal(m_selecciona[0]["saldo"].ToString()) + Convert.ToDecimal(m_row["saldo"].ToString());
                                m_totoperacion += Convert.ToDecimal(m_row["saldo"].ToString());
                            }
                            else
                            {
                                DataRow m_newrow = m_tboperacion.NewRow();
                                m_newrow["cuenta"] = m_tbdatos[0]["cuenta"].ToString();
                                m_newrow["descripcion"] = m_tbdatos[0]["descripcion"].ToString();
                                m_newrow["saldo"] = Convert.ToDecimal(m_row["saldo"].ToString());
                                m_newrow["codigoagrupador"] = m_tbdatos[0]["codigoagrupador"].ToString();
                                m_tboperacion.Rows.Add(m_newrow);
                                m_totoperacion += Convert.ToDecimal(m_row["saldo"].ToString());
                            }
                        }
                    }

                    // Same pattern for the egresos range; each rolled-up saldo also adds to
                    // m_totegresos.
                    if (m_codigoagrupador >= Globales.mp_egresos1 && m_codigoagrupador <= Globales.mp_egresos2)
                    {
                        DataRow[] m_tbdatos = BuscarCuentaPrincipal(m_row["cuenta"].ToString());
                        if (m_tbdatos.Length > 0)
                        {
                            DataRow[] m_selecciona = m_tbegresos.Select("cuenta='" + m_tbdatos[0]["cuenta"].ToString() + "'");
                            if (m_selecciona.Length > 0)
                            {
                                m_selecciona[0]["saldo"] = Convert.ToDecimal(m_selecciona[0]["saldo"].ToString()) + Convert.ToDecimal(m_row["saldo"].ToString());
                                m_totegresos += Convert.ToDecimal(m_row["saldo"].ToString());
                            }
                            else
                            {
                                DataRow m_newrow = m_tbegresos.NewRow();
                                m_newrow["cuenta"] = m_tbdatos[0]["cuenta"].ToString();
                                m_newrow["descripcion"] = m_tbdatos[0]["descripcion"].ToString();
                                m_newrow["saldo"] = Convert.ToDecimal(m_row["saldo"].ToString());
                                m_newrow["codigoagrupador"] = m_tbdatos[0]["codigoagrupador"].ToString();
                                m_tbegresos.Rows.Add(m_newrow);
                                m_totegresos += Convert.ToDecimal(m_row["saldo"].ToString());
                            }
                        }
                    }

                    // Same pattern for the otros ingresos range; each rolled-up saldo also adds to
                    // m_tototrosingresos, which the result formula adds rather than subtracts.
                    if (m_codigoagrupador >= Globales.mp_otrosingresos1 && m_codigoagrupador <= Globales.mp_otrosingresos2)
                    {
                        DataRow[] m_tbdatos = BuscarCuentaPrincipal(m_row["cuenta"].ToString());
                        if (m_tbdatos.Length > 0)
                        {
                            DataRow[] m_selecciona = m_tbotrosingresos.Select("cuenta='" + m_tbdatos[0]["cuenta"].ToString() + "'");
                            if (m_selecciona.Length > 0)
                            {
                                m_selecciona[0]["saldo"] = Convert.ToDecimal(m_selecciona[0]["saldo"].ToString()) + Convert.ToDecimal(m_row["saldo"].ToString());
                                m_tototrosingresos += Convert.ToDecimal(m_row["saldo"].ToString());
                            }
                            else
                            {
                                DataRow m_newrow = m_tbotrosingresos.NewRow();
                                m_newrow["cuenta"] = m_tbdatos[0]["cuenta"].ToString();
                                m_newrow["descripcion"] = m_tbdatos[0]["descripcion"].ToString();
                                m_newrow["saldo"] = Convert.ToDecimal(m_row["saldo"].ToString());
                                m_newrow["codigoagrupador"] = m_tbdatos[0]["codigoagrupador"].ToString();
                                m_tbotrosingresos.Rows.Add(m_newrow);
                                m_tototrosingresos += Convert.ToDecimal(m_row["saldo"].ToString());
                            }
                        }
                    }
                }

                //Cuentas del estado de resultados
                String m_desresultado = "";
                // Only the pass for the period month produces the current result. For example,
                // ingresos 1000, operacion 600, egresos 300 and otros ingresos 50 give 1000 - 600
                // - 300 + 50 = 150.
                if (m_fecha == Convert.ToInt32(m_mes))
                {
                    m_resultado = m_totingresos - m_totoperacion - m_totegresos + m_tototrosingresos;
                    // A result of zero counts as UTILIDAD. A negative result such as -20 is
                    // labelled PÉRDIDA and keeps its negative sign in saldo.
                    if (m_resultado >= 0)
                    {
                        m_desresultado = "UTILIDAD DEL EJERCICIO";
                    }
                    else
                    {
                        m_desresultado = "PÉRDIDA DEL EJERCICIO";
                    } 
                    // Matched by description because this line has no real account. If a row
                    // already carries the label, the result is added to it; otherwise a new row is
                    // created with cuenta " " and an empty codigoagrupador.
                    DataRow[] m_selecciona = m_tbcapital.Select("descripcion='" + m_desresultado + "'");
                    if (m_selecciona.Length > 0)
                    {
                        m_selecciona[0]["saldo"] = Convert.ToDecimal(m_selecciona[0]["saldo"].ToString()) + m_resultado;
                    }
                    else
                    {
                        DataRow m_newrow = m_tbcapital.NewRow();
                        m_newrow["cuenta"] = " ";
                        m_newrow["descripcion"] = m_desresultado;
                        m_newrow["saldo"] = m_resultado;
                        m_newrow["codigoagrupador"] = "";
                        m_tbcapital.Rows.Add(m_newrow);
                    }
                    // Reset once posted. Later passes take the else branch and add to
                    // m_resultadoanterior instead.
                    m_resultado = 0;
                }
                else
                {
                    // Earlier months add into a running total. For example, with Año and m_mes 3,
                    // months 2 and 1 with results 40 and -10 leave 30.
                    m_resultadoanterior = m_resultadoanterior + m_totingresos - m_totoperacion - m_totegresos + m_tototrosingresos;
                }
                // January is the last pass, so the accumulated earlier-month result is posted once
                // here. With Mes and a period month above 1 this pass never runs and no such line
                // appears. With m_mes 1, this pass also posts a zero UTILIDAD DE EJERCICIOS
                // ANTERIORES line.
                if (m_fecha == 1)
                {
                    if (m_resultadoanterior >= 0)
                    {
                        m_desresultado = "UTILIDAD DE EJERCICIOS ANTERIORES";
                    }
                    else
                    {
                        m_desresultado = "PÉRDIDA DE EJERCICIOS ANTERIORES";
                    }
                    // Uses the same description-keyed merge as the current result, but with the
                    // earlier-month label.
                    DataRow[] m_selecciona = m_tbcapital.Select("descripcion='" + m_desresultado + "'");
                    if (m_selecciona.Length > 0)
                    {
                        m_selecciona[0]["saldo"] = Convert.ToDecimal(m_selecciona[0]["saldo"].ToString()) + m_resultadoanterior;
                    }
                    else
                    {
                        DataRow m_newrow = m_tbcapital.NewRow();
                        m_newrow["cuenta"] = " ";
                        m_newrow["descripcion"] = m_desresultado;
                        m_newrow["saldo"] = m_resultadoanterior;
                        m_newrow["codigoagrupador"] = "";
                        m_tbcapital.Rows.Add(m_newrow);
                    }
                }

                //Pone en cero las cuentas de resultados para el resgistro del sigiente ano
                if (rb_anio.Checked)
                {
                    // With Año these tables are emptied after each month. The balance report does
                    // not receive them, and the result lines use the per-month totals, which are
                    // locals reset on each pass.
                    m_tbingresos.Rows.Clear();
                    m_tboperacion.Rows.Clear();
                    m_tbegresos.Rows.Clear();
                    m_tbotrosingresos.Rows.Clear();
                }
            }

            // Commits before the viewer opens, so the transaction is finished before the modal
            // report appears.
            m_tg.CommitTransaction();

            // TablasOrigen and m_nombredsreporte are filled at matching indexes, 0 activocp
            // through 4 capital, and m_totaldsreporte gives their count of 5. Keep all three in
            // step when adding a table.
            formVisorReporte m_frm = new formVisorReporte();
            m_frm.m_nomreporte = "rvBalance.rdlc";
            m_frm.m_totaldsreporte = 5;
            m_frm.TablasOrigen = new DataTable[5];
            m_frm.TablasOrigen[0] = m_tbactivocp.Copy();
            m_frm.TablasOrigen[1] = m_tbactivolp.Copy();
            m_frm.TablasOrigen[2] = m_tbpasivocp.Copy();
            m_frm.TablasOrigen[3] = m_tbpasivolp.Copy();
            m_frm.TablasOrigen[4] = m_tbcapital.Copy();

            m_frm.m_nombredsreporte = new string[5];
            m_frm.m_nombredsreporte[0] = "DSactivocp";
            m_frm.m_nombredsreporte[1] = "DSactivolp";
            m_frm.m_nombredsreporte[2] = "DSpasivocp";
            m_frm.m_nombredsreporte[3] = "DSpasivolp";
            m_frm.m_nombredsreporte[4] = "DScapital";

            // Five parameters in fixed slots: 0 Empresa, 1 Reporte title, 2 Anio, 3 Mes, 4
            // Carpeta. Slots 1 and 3 are filled only inside the radio button branches below.
            m_frm.m_parametros = new Microsoft.Reporting.WinForms.ReportParameter[5];
            m_frm.m_parametros[0] = new Microsoft.Reporting.WinForms.ReportParameter("Empresa", Globales.m_nomempresa);
            if (rb_mes.Checked)
            {
                // For period 13 the title uses today's month, from DateTime.Today.Month, instead
                // of the period month. In every branch the day and year in the title come from the
                // current date.
                if (Convert.ToInt32(m_mes) == 13)
                {
                    m_frm.m_parametros[1] = new Microsoft.Reporting.WinForms.ReportParameter("Reporte", "Balance mensual al " + DateTime.Now.Day.ToString() +
                        " " + function.letras_mes(DateTime.Today.Month) + " de " + DateTime.Now.Year.ToString());
                    m_frm.m_parametros[3] = new Microsoft.Reporting.WinForms.ReportParameter("Mes", Globales.m_mestrece);
                }
                else
                {
                    m_frm.m_parametros[1] = new Microsoft.Reporting.WinForms.ReportParameter("Reporte", "Balance mensual al " + DateTime.Now.Day.ToString() +
                        " " + function.letras_mes(Convert.ToInt32(m_mes)) + " de " + DateTime.Now.Year.ToString());
                    m_frm.m_parametros[3] = new Microsoft.Reporting.WinForms.ReportParameter("Mes", function.letras_mes(Convert.ToInt32(m_mes)));
                }
            }
            if (rb_anio.Checked)
            {
                if (Convert.ToInt32(m_mes) == 13)
                {
                    m_frm.m_parametros[1] = new Microsoft.Reporting.WinForms.ReportParameter("Reporte", "Balance anual al " + DateTime.Now.Day.ToString() +
                        " " + function.letras_mes(DateTime.Today.Month) + " de " + DateTime.Now.Year.ToString());
                    // The annual Mes label shows the span from January: "Enero - " followed by the
                    // closing month's label.
                    if (Convert.ToInt32(m_mes) > 1) m_frm.m_parametros[3] = new Microsoft.Reporting.WinForms.ReportParameter("Mes", "Enero - " + Globales.m_mestrece);
                    else m_frm.m_parametros[3] = new Microsoft.Reporting.WinForms.ReportParameter("Mes", function.letras_mes(Convert.ToInt32(m_mes)));
                }
                else
                {
                    m_frm.m_parametros[1] = new Microsoft.Reporting.WinForms.ReportParameter("Reporte", "Balance anual al " + DateTime.Now.Day.ToString() +
                        " " + function.letras_mes(Convert.ToInt32(m_mes)) + " de " + DateTime.Now.Year.ToString());
                    // A period month above 1 gives "Enero - " plus that month's name. A period
                    // month of 1 shows only that month's name.
                    if (Convert.ToInt32(m_mes) > 1) m_frm.m_parametros[3] = new Microsoft.Reporting.WinForms.ReportParameter("Mes", "Enero - " + function.letras_mes(Convert.ToInt32(m_mes)));
                    else m_frm.m_parametros[3] = new Microsoft.Reporting.WinForms.ReportParameter("Mes", function.letras_mes(Convert.ToInt32(m_mes)));
                }
            }
            // Anio and Carpeta do not depend on the radio buttons, so they are set once after the
            // branches.
            m_frm.m_parametros[2] = new Microsoft.Reporting.WinForms.ReportParameter("Anio", m_anio);
            m_frm.m_parametros[4] = new Microsoft.Reporting.WinForms.ReportParameter("Carpeta", Globales.m_paramcarpeta);

            // Modal: the method returns only when the viewer is closed.
            m_frm.ShowDialog();
        }

        /// <summary>
        /// Builds the income statement from the four result categories only; no balance or capital
        /// tables are made. It reads months upward from January for Año, or only the period month
        /// for Mes. Each parent line keeps adding saldos across the months read.
        /// </summary>
        private void CrearResultadosAnual(string m_anio, string m_mes)
        {
            int m_anionum = Convert.ToInt32(m_anio);
            int m_mesnum = Convert.ToInt32(m_mes);
            TransactionGlobal m_tg = new TransactionGlobal();
            // If the transaction cannot begin, the method returns with no report.
            if (!m_tg.BeginTransaction()) return;

            // Period-month saldos, read here for the column layout that the four clones copy.
            DataTable m_tbsaldos = m_tg.EjecutaSelectTransaction("SELECT cuentas.cuenta, descripcion, saldos.saldo,codigoagrupador FROM cuentas INNER JOIN " +
                                               " saldos ON cuentas.cuenta=saldos.cuenta WHERE anio=" + m_anionum +
                                               " AND mes=" + m_mesnum, "saldos");
            // Reloads the company row so that m_longnivel1 matches nivel1 before any roll-up.
            m_tbcontribuyente = m_tg.EjecutaSelectTransaction("SELECT * FROM empresa", "empresa");
            if (m_tbcontribuyente.Rows.Count > 0) m_longnivel1 = Convert.ToInt32(m_tbcontribuyente.Rows[0]["nivel1"].ToString());

            m_tbcuentas = m_tg.EjecutaSelectTransaction("SELECT cuenta, descripcion, codigoagrupador FROM cuentas", "cuentas");

            DataTable m_tbingresos = m_tbsaldos.Clone();
            DataTable m_tboperacion = m_tbsaldos.Clone();
            DataTable m_tbegresos = m_tbsaldos.Clone();
            DataTable m_tbotrosingresos = m_tbsaldos.Clone();

            int m_fechaini = 1;
            if (rb_mes.Checked) m_fechaini = Convert.ToInt32(m_mes);
            if (rb_anio.Checked) m_fechaini = 1;
            decimal m_resultado = 0;

            // Runs in ascending order, and nothing is cleared between months. With Año each line
            // ends as the sum of its monthly saldos; for example 100 in January plus 80 in
            // February gives 180.
            for (int m_fecha = m_fechaini; m_fecha <= Convert.ToInt32(m_mes); m_fecha++)  
            {
                DataTable m_tbsaldofecha = m_tg.EjecutaSelectTransaction("SELECT cuentas.cuenta, descripcion, saldos.saldo,codigoagrupador FROM cuentas INNER JOIN " +
                                                       " saldos ON cuentas.cuenta=saldos.cuenta WHERE anio=" + m_anionum +
                                                       " AND mes=" + m_fecha, "saldos");
                decimal m_totingresos = 0;
                decimal m_totoperacion = 0;
                decimal m_totegresos = 0;
                decimal m_tototrosingresos = 0;

                foreach (DataRow m_row in m_tbsaldofecha.Rows)
                {
                    double m_codigoagrupador = Convert.ToDouble(m_row["codigoagrupador"]);
                    // Same first-level roll-up as in CrearBalanceAnual, limited to the ingresos,
                    // operacion, egresos and otros ingresos ranges. Rows whose parent is not found
                    // are skipped.
                    if (m_codigoagrupador >= Globales.mp_ingresos1 && m_codigoagrupador <= Globales.mp_ingresos2)
                    {
                        DataRow[] m_tbdatos = BuscarCuentaPrincipal(m_row["cuenta"].ToString());
                        if (m_tbdatos.Length > 0)
                        {
                            DataRow[] m_selecciona = m_tbingresos.Select("cuenta='" + m_tbdatos[0]["cuenta"].ToString() + "'");
                            if (m_selecciona.Length > 0)
                            {
                                m_selecciona[0]["saldo"] = Convert.ToDecimal(m_selecciona[0]["saldo"].ToString()) + Convert.ToDecimal(m_row["saldo"].ToString());
                                m_totingresos += Convert.ToDecimal(m_row["saldo"].ToString());
                            }
                            else
                            {
                                DataRow m_newrow = m_tbingresos.NewRow();
                                m_newrow["cuenta"] = m_tbdatos[0]["cuenta"].ToString();
                                m_newrow["descripcion"] = m_tbdatos[0]["descripcion"].ToString();
                                m_newrow["saldo"] = Convert.ToDecimal(m_row["saldo"].ToString());
                                m_newrow["codigoagrupador"] = m_tbdatos[0]["codigoagrupador"].ToString();
                                m_tbingresos.Rows.Add(m_newrow);
                                m_totingresos += Convert.ToDecimal(m_row["saldo"].ToString());
                            }
                        }
                    }
                    if (m_codigoagrupador >= Globales.mp_operacion1 && m_codigoagrupador <= Globales.mp_operacion2)
                    {
                        DataRow[] m_tbdatos = BuscarCuentaPrincipal(m_row["cuenta"].ToString());
                        if (m_tbdatos.Length > 0)
                        {
                            DataRow[] m_selecciona = m_tboperacion.Select("cuenta='" + m_tbdatos[0]["cuenta"].ToString() + "'");
                            if (m_selecciona.Length > 0)
                            {
                                m_selecciona[0]["saldo"] = Convert.ToDecimal(m_selecciona[0]["saldo"].ToString()) + Convert.ToDecimal(m_row["saldo"].ToString());
                                m_totoperacion += Convert.ToDecimal(m_row["saldo"].ToString());
                            }
                            else
                            {
                                DataRow m_newrow = m_tboperacion.NewRow();
                                m_newrow["cuenta"] = m_tbdatos[0]["cuenta"].ToString();
                                m_newrow["descripcion"] = m_tbdatos[0]["descripcion"].ToString();
                                m_newrow["saldo"] = Convert.ToDecimal(m_row["saldo"].ToString());
                                m_newrow["codigoagrupador"] = m_tbdatos[0]["codigoagrupador"].ToString();
                                m_tboperacion.Rows.Add(m_newrow);
                                m_totoperacion += Convert.ToDecimal(m_row["saldo"].ToString());
                            }
                        }
                    }
                    if (m_codigoagrupador >= Globales.mp_egresos1 && m_codigoagrupador <= Globales.mp_egresos2)
                    {
                        DataRow[] m_tbdatos = BuscarCuentaPrincipal(m_row["cuenta"].ToString());
                        if (m_tbdatos.Length > 0)
                        {
                            DataRow[] m_selecciona = m_tbegresos.Select("cuenta='" + m_tbdatos[0]["cuenta"].ToString() + "'");
                            if (m_selecciona.Length > 0)
                            {
                                m_selecciona[0]["saldo"] = Convert.ToDecimal(m_selecciona[0]["saldo"].ToString()) + Convert.ToDecimal(m_row["saldo"].ToString());
                                m_totegresos += Convert.ToDecimal(m_row["saldo"].ToString());
                            }
                            else
                            {
                                DataRow m_newrow = m_tbegresos.NewRow();
                                m_newrow["cuenta"] = m_tbdatos[0]["cuenta"].ToString();
                                m_newrow["descripcion"] = m_tbdatos[0]["descripcion"].ToString();
                                m_newrow["saldo"] = Convert.ToDecimal(m_row["saldo"].ToString());
                                m_newrow["codigoagrupador"] = m_tbdatos[0]["codigoagrupador"].ToString();
                                m_tbegresos.Rows.Add(m_newrow);
                                m_totegresos += Convert.ToDecimal(m_row["saldo"].ToString());
                            }
                        }
                    }

                    if (m_codigoagrupador >= Globales.mp_otrosingresos1 && m_codigoagrupador <= Globales.mp_otrosingresos2)
                    {
                        DataRow[] m_tbdatos = BuscarCuentaPrincipal(m_row["cuenta"].ToString());
                        if (m_tbdatos.Length > 0)
                        {
                            DataRow[] m_selecciona = m_tbotrosingresos.Select("cuenta='" + m_tbdatos[0]["cuenta"].ToString() + "'");
                            if (m_selecciona.Length > 0)
                            {
                                m_selecciona[0]["saldo"] = Convert.ToDecimal(m_selecciona[0]["saldo"].ToString()) + Convert.ToDecimal(m_row["saldo"].ToString());
                                m_tototrosingresos += Convert.ToDecimal(m_row["saldo"].ToString());
                            }
                            else
                            {
                                DataRow m_newrow = m_tbotrosingresos.NewRow();
                                m_newrow["cuenta"] = m_tbdatos[0]["cuenta"].ToString();
                                m_newrow["descripcion"] = m_tbdatos[0]["descripcion"].ToString();
                                m_newrow["saldo"] = Convert.ToDecimal(m_row["saldo"].ToString());
                                m_newrow["codigoagrupador"] = m_tbdatos[0]["codigoagrupador"].ToString();
                                m_tbotrosingresos.Rows.Add(m_newrow);
                                m_tototrosingresos += Convert.ToDecimal(m_row["saldo"].ToString());
                            }
                        }
                    }
                }

                // Running net result over all the months read. Each pass adds that month's
                // ingresos, minus operacion, minus egresos, plus otros ingresos.
                m_resultado = m_resultado + m_totingresos - m_totoperacion - m_totegresos + m_tototrosingresos;
            }

            // Commits before the viewer opens, the same as the balance builder.
            m_tg.CommitTransaction();

            // Four datasets at matching indexes, 0 DSingresos through 3 DSotrosingresos, with
            // m_totaldsreporte set to 4.
            formVisorReporte m_frm = new formVisorReporte();
            m_frm.m_nomreporte = "rvEstadoResultados.rdlc";
            m_frm.m_totaldsreporte = 4;
            m_frm.TablasOrigen = new DataTable[4];
            m_frm.TablasOrigen[0] = m_tbingresos.Copy();
            m_frm.TablasOrigen[1] = m_tboperacion.Copy();
            m_frm.TablasOrigen[2] = m_tbegresos.Copy();
            m_frm.TablasOrigen[3] = m_tbotrosingresos.Copy();

            m_frm.m_nombredsreporte = new string[4];
            m_frm.m_nombredsreporte[0] = "DSingresos";
            m_frm.m_nombredsreporte[1] = "DSoperacion";
            m_frm.m_nombredsreporte[2] = "DSegresos";
            m_frm.m_nombredsreporte[3] = "DSotrosingresos";

            // Uses the same five parameter slots as the balance report, with Estado de Resultados
            // in the title text.
            m_frm.m_parametros = new Microsoft.Reporting.WinForms.ReportParameter[5];
            m_frm.m_parametros[0] = new Microsoft.Reporting.WinForms.ReportParameter("Empresa", Globales.m_nomempresa);
            if (rb_mes.Checked)
            {
                if (Convert.ToInt32(m_mes) == 13)
                {
                    m_frm.m_parametros[1] = new Microsoft.Reporting.WinForms.ReportParameter("Reporte", "Estado de Resultados mensual al " + DateTime.Now.Day.ToString() +
                        " " + function.letras_mes(DateTime.Today.Month) + " de " + DateTime.Now.Year.ToString());
                    m_frm.m_parametros[3] = new Microsoft.Reporting.WinForms.ReportParameter("Mes", Globales.m_mestrece);
                }
                else
                {
                    m_frm.m_parametros[1] = new Microsoft.Reporting.WinForms.ReportParameter("Reporte", "Estado de Resultados mensual al " + DateTime.Now.Day.ToString() +
                        " " + function.letras_mes(Convert.ToInt32(m_mes)) + " de " + DateTime.Now.Year.ToString());
                    m_frm.m_parametros[3] = new Microsoft.Reporting.WinForms.ReportParameter("Mes", function.letras_mes(Convert.ToInt32(m_mes)));
                }
            }
            if (rb_anio.Checked)
            {
                if (Convert.ToInt32(m_mes) == 13)
                {
                    m_frm.m_parametros[1] = new Microsoft.Reporting.WinForms.ReportParameter("Reporte", "Estado de Resultados anual al " + DateTime.Now.Day.ToString() +
                        " " + function.letras_mes(DateTime.Today.Month) + " de " + DateTime.Now.Year.ToString());
                    if (Convert.ToInt32(m_mes) > 1) m_frm.m_parametros[3] = new Microsoft.Reporting.WinForms.ReportParameter("Mes", "Enero - " + Globales.m_mestrece);
                    else m_frm.m_parametros[3] = new Microsoft.Reporting.WinForms.ReportParameter("Mes", function.letras_mes(Convert.ToInt32(m_mes)));
                }
                else
                {
                    m_frm.m_parametros[1] = new Microsoft.Reporting.WinForms.ReportParameter("Reporte", "Estado de Resultados anual al " + DateTime.Now.Day.ToString() +
                        " " + function.letras_mes(Convert.ToInt32(m_mes)) + " de " + DateTime.Now.Year.ToString());
                    if (Convert.ToInt32(m_mes) > 1) m_frm.m_parametros[3] = new Microsoft.Reporting.WinForms.ReportParameter("Mes", "Enero - " + function.letras_mes(Convert.ToInt32(m_mes)));
                    else m_frm.m_parametros[3] = new Microsoft.Reporting.WinForms.ReportParameter("Mes", function.letras_mes(Convert.ToInt32(m_mes)));
                }
            }
            // As in the balance report, Anio and Carpeta are set after the radio button branches.
            m_frm.m_parametros[2] = new Microsoft.Reporting.WinForms.ReportParameter("Anio", m_anio);
            m_frm.m_parametros[4] = new Microsoft.Reporting.WinForms.ReportParameter("Carpeta", Globales.m_paramcarpeta);

            // Modal: the method returns only when the viewer is closed.
            m_frm.ShowDialog();
        }

        /// <summary>
        /// Finds the first-level account for a code by keeping its first m_longnivel1 characters;
        /// with nivel1 set to 3, "1020301" becomes "102". Codes no longer than that are looked up
        /// unchanged. It returns the matching rows of m_tbcuentas, empty when no parent exists, so
        /// callers read element 0 only after a length check.
        /// </summary>
        private DataRow[] BuscarCuentaPrincipal(string m_cuenta)
        {
            // Depends on m_longnivel1 and m_tbcuentas having been loaded first by the calling
            // builder.
            if (m_cuenta.Length > m_longnivel1) m_cuenta = m_cuenta.Substring(0, m_longnivel1);
            DataRow[] m_selecciona = m_tbcuentas.Select("cuenta='" + m_cuenta + "'");
            return m_selecciona;
        }
    }
}
