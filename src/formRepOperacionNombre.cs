using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;
using Microsoft.Reporting.WinForms;

namespace MiviTra
{
    public partial class formRepOperacionNombre : Form
    {
        /// <summary>
        /// Name of the operation table. The query joins it to a table named "tipo" plus this value,
        /// and comparing it with Globales.m_entrada picks the title and labels. Load reads it, so
        /// it must be set before the form loads.
        /// </summary>
        public string m_operacion;
        /// <summary>
        /// Table holding clave and nombre, plus the rfc and address columns read by the
        /// consolidated query. Comparing it with Globales.m_clientes picks the report wording. It
        /// must be set before Load.
        /// </summary>
        public string m_tablanombre;
        /// <summary>
        /// Rows behind the name combos, looked up both by combo index and by clave.
        /// </summary>
        public DataTable m_tbnombres;

        public formRepOperacionNombre()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The mode is set first so the visible controls match it, then the combos are filled. The
        /// last steps set default selections, which fire the sync handlers.
        /// </summary>
        private void formOpNombreDetallado_Load(object sender, EventArgs e)
        {
            rb_detallado.Checked = true;
            ActivarControles();
            if (m_operacion == Globales.m_entrada)
            {
                this.Text = "Reporte de operaciones de entrada";
            }
            else
            {
                this.Text = "Reporte de operaciones de salida";
            }

            // Each call runs the same query and overwrites m_tbnombres, so afterwards the field
            // holds the table bound to t_nombrefin. Index lookups for t_nombreini still line up
            // because both tables come from the same ORDER BY clave query.
            LlenaCmbNombres(ref t_nombreini, "nombre");
            LlenaCmbNombres(ref t_nombrefin, "nombre");

            t_mesini.Items.Add("TODOS"); 
            t_mesfin.Items.Add("TODOS"); 
            for (short m_mes = 1; m_mes <= 12; m_mes++)
            {
                t_mesini.Items.Add(function.letras_mes(m_mes));
                t_mesfin.Items.Add(function.letras_mes(m_mes));
            }

            // Years run newest first: index 1 is the current year and index 10 is nine years
            // earlier. For example, in 2024 index 3 is 2022, so a lower index means a later year.
            int m_numaniostabla = 10;
            int m_aniosini = 0;
            t_anioini.Items.Add("TODOS");
            t_aniofin.Items.Add("TODOS");
            while (m_aniosini < m_numaniostabla)
            {
                t_anioini.Items.Add(DateTime.Today.Year - m_aniosini);
                t_aniofin.Items.Add(DateTime.Today.Year - m_aniosini);
                m_aniosini++;
            }
            // Because a month's index equals its number, this selects the current month in both
            // combos, and index 1 selects the current year. The chained assignment sets the final
            // combo before the initial one.
            t_mesini.SelectedIndex = t_mesfin.SelectedIndex = System.DateTime.Today.Month;
            t_anioini.SelectedIndex = t_aniofin.SelectedIndex = 1;
            // The default consolidated range ends at the last, highest clave. With an empty table
            // this is -1, meaning no selection.
            t_nombrefin.SelectedIndex = t_nombrefin.Items.Count - 1;
            t_claveini.Focus();
        }
        private void LlenaCmbNombres(ref ComboBox m_cbrecibido, string m_columna)
        {
            m_cbrecibido.DisplayMember = m_columna;
            m_cbrecibido.ValueMember = "clave";
            // The table is assigned before DataSource so that any SelectedIndexChanged raised by
            // the binding already finds it.
            m_tbnombres = (DataTable)function.inicia("SELECT clave,nombre FROM " + m_tablanombre + " ORDER BY clave", m_tablanombre);
            m_cbrecibido.DataSource = m_tbnombres;
        }

        private void rb_detallado_CheckedChanged(object sender, EventArgs e)
        {
            ActivarControles();
        }
        /// <summary>
        /// Detailed mode shows one key and name under a single label, while consolidated mode shows
        /// the start and end pairs with range labels. Both CheckedChanged handlers call this
        /// method, so toggling runs it for both the unchecked and the checked button.
        /// </summary>
        private void ActivarControles()
        {
            if (rb_detallado.Checked)
            {
                if (m_operacion == Globales.m_entrada) l_nombre.Text = "Cliente:"; else l_nombre.Text = "Proveedor:";
                l_nombre.Visible = true;
                l_desde.Visible = false;
                l_hasta.Visible = false;
                t_clavefin.Visible = false;
                t_nombrefin.Visible = false;
            }
            if (rb_concentrado.Checked)
            { 
                if (m_operacion == Globales.m_entrada)
                {
                    l_desde.Text = "Desde cliente:";
                    l_hasta.Text = "Hasta cliente:";
                }
                else
                {
                    l_desde.Text = "Desde proveedor:";
                    l_hasta.Text = "Hasta proveedor:";
                }
                l_nombre.Visible = false;
                l_desde.Visible = true;
                l_hasta.Visible = true;
                t_clavefin.Visible = true;
                t_nombrefin.Visible = true;
            }
        }

        private void rb_concentrado_CheckedChanged(object sender, EventArgs e)
        {
            ActivarControles();
        }

        /// <summary>
        /// Each mode runs only when its radio button is checked and its validator passes. A failed
        /// key parse returns without producing a report.
        /// </summary>
        private void b_aceptar_Click(object sender, EventArgs e)
        {
            string m_sql;
            if (rb_detallado.Checked && ValidarDatosDetallado())
            {
                // Base query for the detailed report: operation rows joined to their type table.
                // With no key it spans all names.
                m_sql = "SELECT fecha, descripcion, factura, importe, iva, total FROM "+m_operacion+
                        " INNER JOIN tipo"+m_operacion+" ON "+m_operacion+".tipo = tipo"+m_operacion+".tipo";
                if (t_claveini.Text != "")
                {
                    string m_claveini;
                    // The key is parsed again so that only a normalized integer reaches the SQL
                    // text.
                    if (!ClaveValida(t_claveini.Text, out m_claveini)) return;
                    m_sql = "SELECT fecha, descripcion, factura, importe, iva, total FROM " + m_operacion +
                            " INNER JOIN tipo" + m_operacion + " ON " + m_operacion +
                            ".tipo = tipo" + m_operacion + ".tipo WHERE (" + m_operacion + ".clave=" + m_claveini+ ")";
                }
                // The month filter wraps the base query, then the year filter wraps that. Each
                // adds an outer SELECT * over the previous query.
                m_sql = CadenaSqlAnios(CadenaSqlMeses(m_sql));
                CrearReporteDet(m_sql);
            }

            if (rb_concentrado.Checked && ValidarDatosConcentrado())
            {
                // Base query for the consolidated report: names joined to operations by clave.
                m_sql = "SELECT " + m_tablanombre + ".clave, nombre, rfc, direccion, localidad, estado, fecha, importe, iva, total FROM " + m_tablanombre +
                        " INNER JOIN " + m_operacion + " ON " + m_tablanombre + ".clave = " + m_operacion + ".clave";
                // The key range applies only when the start key is filled. In that case both keys
                // must parse, so an empty end key stops with the error message.
                if (t_claveini.Text != "")
                {
                    string m_claveini;
                    string m_clavefin;
                    if (!ClaveValida(t_claveini.Text, out m_claveini) || !ClaveValida(t_clavefin.Text, out m_clavefin)) return;
                    m_sql = "SELECT " + m_tablanombre + ".clave, nombre, rfc, direccion, localidad, estado, fecha, importe, iva, total FROM " + m_tablanombre +
                            " INNER JOIN " + m_operacion + " ON " + m_tablanombre + ".clave = " + m_operacion + ".clave" +
                            " WHERE (" + m_operacion + ".clave>=" + m_claveini + " AND " + m_operacion + ".clave<=" + m_clavefin + ")";
                }
                m_sql = CadenaSqlAnios(CadenaSqlMeses(m_sql));
                // This outer projection drops fecha. It runs last because the month and year
                // filters need fecha in the inner query.
                m_sql = "SELECT clave, nombre, rfc, direccion, localidad, estado, importe, iva, total FROM (" + m_sql + ")";
                CrearReporteCon(m_sql);
            }
        }

        /// <summary>
        /// Trims the text and parses it as a signed 64-bit integer in invariant culture, returning
        /// its canonical text: " 007 " gives "7" and "-5" gives "-5". Empty, decimal or
        /// out-of-range text shows an error and leaves m_clave empty.
        /// </summary>
        private bool ClaveValida(string m_texto, out string m_clave)
        {
            long m_valor;
            m_clave = "";
            if (long.TryParse(m_texto.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out m_valor))
            {
                m_clave = m_valor.ToString(CultureInfo.InvariantCulture);
                return true;
            }
            MessageBox.Show("Error: la clave indicada no es válida", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>
        /// Because a month's index equals its number, SelectedIndex is written straight into the
        /// filter. Later ifs overwrite earlier ones, so when all four date combos are specific the
        /// combined year-and-month test wins.
        /// </summary>
        private string CadenaSqlMeses(string m_subsql)
        {
            string m_cadena = "";

            if (t_mesini.Text == "TODOS" && t_mesfin.Text == "TODOS")
            {
                m_cadena = m_subsql;
            }
            else
            {
                if (t_mesini.Text == "TODOS")
                {
                    m_cadena = "SELECT * FROM (" + m_subsql + ") WHERE Month(fecha)<=" + t_mesfin.SelectedIndex;
                }
                if (t_mesfin.Text == "TODOS")
                {
                    m_cadena = "SELECT * FROM (" + m_subsql + ") WHERE Month(fecha)>=" + t_mesini.SelectedIndex;
                }
                if (t_mesini.Text != "TODOS" && t_mesfin.Text != "TODOS")
                {
                    m_cadena = "SELECT * FROM (" + m_subsql + ") WHERE Month(fecha)>=" + t_mesini.SelectedIndex + " AND Month(fecha)<=" + t_mesfin.SelectedIndex;
                }
                // Compares year*12+month so a range can cross a year boundary. March 2023 to
                // February 2024 gives 24279 to 24290, whereas the plain month test from 3 to 2
                // would match nothing.
                if (t_mesini.Text != "TODOS" && t_mesfin.Text != "TODOS" && t_anioini.Text != "TODOS" && t_aniofin.Text != "TODOS")
                {
                    m_cadena = "SELECT * FROM (" + m_subsql + ") WHERE Year(fecha)*12+Month(fecha)>=" + (Convert.ToInt32(t_anioini.Text) * 12 + t_mesini.SelectedIndex) +
                        " AND Year(fecha)*12+Month(fecha)<=" + (Convert.ToInt32(t_aniofin.Text) * 12 + t_mesfin.SelectedIndex);
                }
            }
            return m_cadena;
        }
        /// <summary>
        /// The year combos hold the year itself as text, so Text goes straight into the SQL. This
        /// wrapper is applied outside the month filter.
        /// </summary>
        private string CadenaSqlAnios(string m_subsql)
        {
            string m_cadena = "";

            if (t_anioini.Text == "TODOS" && t_aniofin.Text == "TODOS")
            {
                m_cadena = m_subsql;
            }
            else
            {
                if (t_anioini.Text == "TODOS")
                {
                    m_cadena = "SELECT * FROM (" + m_subsql + ") WHERE Year(fecha)<=" + t_aniofin.Text;
                }
                if (t_aniofin.Text == "TODOS")
                {
                    m_cadena = "SELECT * FROM (" + m_subsql + ") WHERE Year(fecha)>=" + t_anioini.Text;
                }
                if (t_anioini.Text != "TODOS" && t_aniofin.Text != "TODOS")
                {
                    m_cadena = "SELECT * FROM (" + m_subsql + ") WHERE Year(fecha)>=" + t_anioini.Text + " AND Year(fecha)<=" + t_aniofin.Text;
                }
            }
            return m_cadena;
        }

        /// <summary>
        /// Index-based lookup: combo index i maps to row i of m_tbnombres, and that row's clave is
        /// copied into the key box.
        /// </summary>
        private void t_nombreini_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (t_nombreini.SelectedIndex >= 0)
                t_claveini.Text = m_tbnombres.Rows[t_nombreini.SelectedIndex]["clave"].ToString();
        }

        private void t_nombrefin_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (t_nombrefin.SelectedIndex >= 0)
                t_clavefin.Text = m_tbnombres.Rows[t_nombrefin.SelectedIndex]["clave"].ToString();
        }

        /// <summary>
        /// Rows are ordered by clave, so comparing combo indexes compares keys. The date checks run
        /// only if this check passes.
        /// </summary>
        private bool ValidarDatosConcentrado()
        {
            bool m_valido = false;
            if (t_nombreini.SelectedIndex <= t_nombrefin.SelectedIndex)
            {
                m_valido = ValidarDatosDetallado();
            }
            else
                MessageBox.Show("La clave inicial no puede ser mayor a la clave final", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return m_valido;
        }
        /// <summary>
        /// Year indexes descend, so a start index &gt;= the end index means the start year is not
        /// later. A strictly earlier start year accepts any months; within the same year the start
        /// month must not exceed the end month. For example, start index 3 with end index 1 is
        /// valid, but both at index 1 with months 5 and 3 fails.
        /// </summary>
        private bool ValidarDatosDetallado()
        {
            bool m_valido = false;
            if (t_anioini.SelectedIndex >= t_aniofin.SelectedIndex)
            {
                if (t_anioini.SelectedIndex > t_aniofin.SelectedIndex || t_mesini.SelectedIndex <= t_mesfin.SelectedIndex)
                    m_valido = true;
                else
                    MessageBox.Show("El mes inicial no puede ser mayor al mes final", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("El año inicial no puede ser mayor al año final", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return m_valido;
        }
        /// <summary>
        /// Loads the query result into a viewer, passes seven parameters in fixed positions, and
        /// shows the viewer modally.
        /// </summary>
        private void CrearReporteDet(string m_sql)
        {
            formVisorReporte m_ventana = new formVisorReporte();
            m_ventana.m_nomreporte = "rvOpNombreDetallado.rdlc";
            m_ventana.m_datasetreporte = "DSopnombredetallado";
            DataTable m_tabla = (DataTable)function.inicia(m_sql, "opnombredetallado");
            m_ventana.TablaOrigen = m_tabla.Copy();

            m_ventana.m_parametros = new ReportParameter[7];
            m_ventana.m_parametros[0] = new ReportParameter("Empresa", Globales.m_nomempresa);
            // The wording depends on the name table, not on m_operacion.
            if (m_tablanombre == Globales.m_clientes)
            {
                m_ventana.m_parametros[1] = new ReportParameter("Reporte", "Operaciones de entrada por nombre de cliente");
                m_ventana.m_parametros[2] = new ReportParameter("Tabla", "Nombre del cliente:");
            }
            else
            {
                m_ventana.m_parametros[1] = new ReportParameter("Reporte", "Operaciones de salida por nombre de proveedor");
                m_ventana.m_parametros[2] = new ReportParameter("Tabla", "Nombre del proveedor:");
            }
            m_ventana.m_parametros[3] = new ReportParameter("Nombre", t_claveini.Text+" "+ t_nombreini.Text);
            m_ventana.m_parametros[4] = new ReportParameter("MesInicial", t_mesini.Text + " / " + t_anioini.Text);
            m_ventana.m_parametros[5] = new ReportParameter("MesFinal", t_mesfin.Text + " / " + t_aniofin.Text);
            m_ventana.m_parametros[6] = new ReportParameter("Carpeta", Globales.m_paramcarpeta);

            // ShowDialog does not dispose the form when it closes, so it is disposed here.
            m_ventana.ShowDialog();
            m_ventana.Dispose();
        }

        /// <summary>
        /// Works like the detailed builder, but with nine parameters that include both ends of the
        /// name range.
        /// </summary>
        private void CrearReporteCon(string m_sql)
        {
            formVisorReporte m_ventana = new formVisorReporte();
            m_ventana.m_nomreporte = "rvOpNombreConcentrado.rdlc";
            m_ventana.m_datasetreporte = "DSopnombreconcentrado";
            DataTable m_tabla = (DataTable)function.inicia(m_sql, "opnombreconcentrado");
            m_ventana.TablaOrigen = m_tabla.Copy();

            m_ventana.m_parametros = new ReportParameter[9];
            m_ventana.m_parametros[0] = new ReportParameter("Empresa", Globales.m_nomempresa);
            if (m_tablanombre == Globales.m_clientes)
            {
                m_ventana.m_parametros[1] = new ReportParameter("Reporte", "Concentrado por nombre de cliente");
                m_ventana.m_parametros[2] = new ReportParameter("Desde", "Desde cliente:");
                m_ventana.m_parametros[3] = new ReportParameter("Hasta", "Hasta cliente:");
            }
            else
            {
                m_ventana.m_parametros[1] = new ReportParameter("Reporte", "Concentrado por nombre de proveedor");
                m_ventana.m_parametros[2] = new ReportParameter("Desde", "Desde proveedor:");
                m_ventana.m_parametros[3] = new ReportParameter("Hasta", "Hasta proveedor:");
            }
            m_ventana.m_parametros[4] = new ReportParameter("NombreIni", t_claveini.Text + " " + t_nombreini.Text);
            m_ventana.m_parametros[5] = new ReportParameter("NombreFin", t_clavefin.Text + " " + t_nombrefin.Text);
            m_ventana.m_parametros[6] = new ReportParameter("MesInicial", t_mesini.Text + " / " + t_anioini.Text);
            m_ventana.m_parametros[7] = new ReportParameter("MesFinal", t_mesfin.Text + " / " + t_aniofin.Text);
            m_ventana.m_parametros[8] = new ReportParameter("Carpeta", Globales.m_paramcarpeta);

            m_ventana.ShowDialog();
            m_ventana.Dispose();
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void t_mesini_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (t_mesini.Text == "TODOS")
                t_mesfin.Text = "TODOS"; 
            else
                if (t_mesfin.Text == "TODOS") t_mesfin.SelectedIndex = t_mesini.SelectedIndex;
        }

        private void t_mesfin_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (t_mesfin.Text == "TODOS")
                t_mesini.Text = "TODOS";
            else
                if (t_mesini.Text == "TODOS") t_mesini.SelectedIndex = t_mesfin.SelectedIndex;
        }

        /// <summary>
        /// Applies the same pairing rule as the months, here to the years.
        /// </summary>
        private void t_anioini_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (t_anioini.Text == "TODOS")
                t_aniofin.Text = "TODOS";
            else
                if (t_aniofin.Text == "TODOS")t_aniofin.SelectedIndex = t_anioini.SelectedIndex;
        }

        private void t_aniofin_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (t_aniofin.Text == "TODOS")
                t_anioini.Text = "TODOS"; 
            else
                if (t_anioini.Text == "TODOS")    t_anioini.SelectedIndex = t_aniofin.SelectedIndex;
        }

        /// <summary>
        /// Enter moves focus to the start name combo, and other keys go to function.SoloEnteros.
        /// </summary>
        private void t_claveini_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                t_nombreini.Focus();
            else
                function.SoloEnteros(sender, e);
        }

        /// <summary>
        /// Clears text that function.isDouble rejects or that lies outside Globales.m_MinEnteroLong
        /// to m_MaxEnteroLong, then resynchronizes the key with the combo.
        /// </summary>
        private void t_claveini_Leave(object sender, EventArgs e)
        {
            if (t_claveini.Text != "")
            {
                if (!function.isDouble(t_claveini.Text) || Convert.ToDouble(t_claveini.Text) < Globales.m_MinEnteroLong || Convert.ToDouble(t_claveini.Text) > Globales.m_MaxEnteroLong)
                    t_claveini.Text = "";
            }
            if (m_tbnombres.Rows.Count >0)
            {
                if (t_claveini.Text == "")
                {
                    // Setting -1 and then the old index forces SelectedIndexChanged, since
                    // reselecting the same index does not raise it. The handler then refills the
                    // key from the current row.
                    int m_indice = t_nombreini.SelectedIndex;
                    t_nombreini.SelectedIndex = -1;
                    t_nombreini.SelectedIndex = m_indice;
                }else
                    BuscarClaveini();
            }
        }
        private void BuscarClaveini()
        {
            // The filter expression matches the typed key against clave; Leave has already checked
            // the text is numeric.
            DataRow[] m_nombres = m_tbnombres.Select("clave=" + t_claveini.Text);
            if (m_nombres.Length > 0)
            {
                // Setting Text selects the item with that name, and its SelectedIndexChanged
                // writes that row's clave back into the key box.
                t_nombreini.Text = m_nombres[0]["nombre"].ToString();
            }
            else
            {
                // The error is shown only when the combo has text. The reset goes through -1 so
                // that index 0 raises the change event and refills the key with the first row's
                // clave.
                if (t_nombreini.Text != "")
                {
                    MessageBox.Show("Error: no existe un registro con la clave indicada", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    t_nombreini.SelectedIndex = -1;
                    t_nombreini.SelectedIndex = 0;
                    t_claveini.Focus();
                }
            }
        }
        private void t_clavefin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                t_nombrefin.Focus();
            else
                function.SoloEnteros(sender, e);
        }

        /// <summary>
        /// Applies the same checks as the start key to the end key and its combo.
        /// </summary>
        private void t_clavefin_Leave(object sender, EventArgs e)
        {
            if (t_clavefin.Text != "")
            {
                if (!function.isDouble(t_clavefin.Text) || Convert.ToDouble(t_clavefin.Text) < Globales.m_MinEnteroLong || Convert.ToDouble(t_clavefin.Text) > Globales.m_MaxEnteroLong)
                    t_clavefin.Text = "";
            }
            if (m_tbnombres.Rows.Count > 0)
            {
                if (t_clavefin.Text == "")
                {
                    int m_indice = t_nombrefin.SelectedIndex;
                    t_nombrefin.SelectedIndex = -1;
                    t_nombrefin.SelectedIndex = m_indice;
                }
                else
                    BuscarClavefin();
            }
        }
        /// <summary>
        /// Mirrors BuscarClaveini for the end key and the end name combo.
        /// </summary>
        private void BuscarClavefin()
        {
            DataRow[] m_nombres = m_tbnombres.Select("clave=" + t_clavefin.Text);
            if (m_nombres.Length > 0)
            {
                t_nombrefin.Text = m_nombres[0]["nombre"].ToString();
            }
            else
            {
                if (t_nombrefin.Text != "")
                {
                    MessageBox.Show("Error: no existe un registro con la clave indicada", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    t_nombrefin.SelectedIndex = -1;
                    t_nombrefin.SelectedIndex = 0;
                    t_clavefin.Focus();
                }
            }
        }

        /// <summary>
        /// The Enter order follows the visible controls: detailed mode goes to the start month,
        /// consolidated mode to the end key.
        /// </summary>
        private void t_nombreini_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (rb_detallado.Checked) t_mesini.Focus();
                if (rb_concentrado.Checked) t_clavefin.Focus();
            }
        }

        /// <summary>
        /// From here the Enter chain continues through mesini, anioini, mesfin and aniofin to
        /// Aceptar.
        /// </summary>
        private void t_nombrefin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') t_mesini.Focus();
        }

        private void t_mesini_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') t_anioini.Focus();
        }

        private void t_anioini_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') t_mesfin.Focus();
        }

        private void t_mesfin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') t_aniofin.Focus();
        }

        private void t_aniofin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') b_aceptar.Focus(); 
        }
    }
}
