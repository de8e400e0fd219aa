/*
 * Lets the user pick a detailed or summary report of operations by type, builds its SQL from the
 * selected type and date range, and opens it in a report viewer. The caller sets the table names
 * and m_operacion. On load, both description lists are bound to the type table and the month and
 * year lists are filled. Handlers keep each type code box, its description list and the paired
 * month and year lists in step. On Aceptar, the query is validated, wrapped with month and year
 * filters, run, and handed to formVisorReporte.
 */
namespace MiviTra
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class formRepOperacionTipo : Form
    {
        /// <summary>
        /// Operations table name, concatenated straight into the SQL. Comparing it with
        /// Globales.m_entrada picks the entrada or salida wording in the title, labels and report
        /// parameters.
        /// </summary>
        public string m_operacion;
        /// <summary>
        /// Table read for tipo and descripcion to fill both description lists. The concentrado
        /// query also joins it to the operations table on tipo.
        /// </summary>
        public string m_tablatipo;
        /// <summary>
        /// Table joined to the operations table on clave in the detallado query.
        /// </summary>
        public string m_tablanombre;
        /// <summary>
        /// Rows behind the description lists, in tipo order. Handlers map a list's SelectedIndex to
        /// the row at the same position here, and look typed codes up in it.
        /// </summary>
        public DataTable m_tbtipos;
        private Button b_cancelar;
        private Button b_aceptar;
        private GroupBox groupBox1;
        private RadioButton rb_concentrado;
        private RadioButton rb_detallado;
        private GroupBox groupBox2;
        private Label l_tipo;
        private TextBox t_tipofin;
        private Label label1;
        private Label label4;
        private TextBox t_tipoini;
        private ComboBox t_descripcionfin;
        private ComboBox t_mesini;
        private ComboBox t_aniofin;
        private ComboBox t_descripcionini;
        private ComboBox t_mesfin;
        private Label label3;
        private Label l_hasta;
        private Label label2;
        private ComboBox t_anioini;
        private Label l_desde;
        private System.ComponentModel.IContainer components  = null;

        public formRepOperacionTipo()
        {
            this.InitializeComponent();
        }

        private void formRepOperacionTipo_Load(object sender, EventArgs e)
        {
            this.ActivarControles();
            if (this.m_operacion == Globales.m_entrada)
            {
                this.Text = "Reporte de operaciones por tipo de entrada";
            }
            else
            {
                this.Text = "Reporte de operaciones por tipo de salida";
            }
            // Each call runs the query again and replaces m_tbtipos. Both lists therefore get the
            // same rows in the same order, which lets the index lookups against m_tbtipos serve
            // either list.
            this.LlenaCmbDescripcion(ref this.t_descripcionini, "descripcion");
            this.LlenaCmbDescripcion(ref this.t_descripcionfin, "descripcion");
            this.t_mesini.Items.Add("TODOS");
            this.t_mesfin.Items.Add("TODOS");
            for (short i = 1; i <= 12; i++)
            {
                this.t_mesini.Items.Add(function.letras_mes(i));
                this.t_mesfin.Items.Add(function.letras_mes(i));
            }
            int m_numaniostabla = 10;
            int m_aniosini = 0;
            this.t_anioini.Items.Add("TODOS");
            this.t_aniofin.Items.Add("TODOS");
            while (m_aniosini < m_numaniostabla)
            {
                this.t_anioini.Items.Add(DateTime.Today.Year - m_aniosini);
                this.t_aniofin.Items.Add(DateTime.Today.Year - m_aniosini);
                m_aniosini++;
            }
            // The right-hand list in each chained assignment is set first. Month index Today.Month
            // and year index 1 make the default range the current month of the current year.
            this.t_mesini.SelectedIndex = this.t_mesfin.SelectedIndex = DateTime.Today.Month;
            this.t_anioini.SelectedIndex = this.t_aniofin.SelectedIndex = 1;
            // The end list starts at the last type, so the default concentrado range reaches the
            // highest tipo.
            this.t_descripcionfin.SelectedIndex = this.t_descripcionfin.Items.Count - 1;
        }

        /// <summary>
        /// Binds the list to a fresh query of m_tablatipo ordered by tipo, showing m_columna and
        /// using tipo as the value.
        /// </summary>
        private void LlenaCmbDescripcion(ref ComboBox m_cbrecibido, string m_columna)
        {
            m_cbrecibido.DisplayMember = m_columna;
            m_cbrecibido.ValueMember = "tipo";
            this.m_tbtipos = (DataTable) function.inicia("SELECT tipo,descripcion FROM " + this.m_tablatipo + " ORDER BY tipo", this.m_tablatipo);
            m_cbrecibido.DataSource = this.m_tbtipos;
        }

        private void rb_detallado_CheckedChanged(object sender, EventArgs e)
        {
            this.ActivarControles();
        }

        /// <summary>
        /// Only a checked button's branch runs; if neither is checked, labels and visibility stay
        /// as they are. Detallado hides the end type fields because that query filters on a single
        /// tipo.
        /// </summary>
        private void ActivarControles()
        {
            if (this.rb_detallado.Checked)
            {
                if (this.m_operacion == Globales.m_entrada)
                {
                    this.l_tipo.Text = "Tipo de entrada:";
                }
                else
                {
                    this.l_tipo.Text = "Tipo de salida:";
                }
                this.l_tipo.Visible = true;
                this.l_desde.Visible = false;
                this.l_hasta.Visible = false;
                this.t_tipofin.Visible = false;
                this.t_descripcionfin.Visible = false;
            }
            if (this.rb_concentrado.Checked)
            {
                if (this.m_operacion == Globales.m_entrada)
                {
                    this.l_desde.Text = "Desde tipo de entrada:";
                    this.l_hasta.Text = "Hasta tipo de entrada:";
                }
                else
                {
                    this.l_desde.Text = "Desde tipo de salida:";
                    this.l_hasta.Text = "Hasta tipo de salida:";
                }
                this.l_tipo.Visible = false;
                this.l_desde.Visible = true;
                this.l_hasta.Visible = true;
                this.t_tipofin.Visible = true;
                this.t_descripcionfin.Visible = true;
            }
        }

        private void rb_concentrado_CheckedChanged(object sender, EventArgs e)
        {
            this.ActivarControles();
        }

        /// <summary>
        /// Reduces text to a whole number for the SQL. For example, "15" gives "15", while "",
        /// "abc" or a value beyond the long range gives "0".
        /// </summary>
        private static string EnteroSql(string m_texto)
        {
            long valor;
            return long.TryParse(m_texto, out valor) ? valor.ToString() : "0";
        }

        /// <summary>
        /// Only the checked report whose validation passes is built; a failed check has already
        /// shown its message. CadenaSqlMeses wraps the base query first and CadenaSqlAnios wraps
        /// that result, and each nests the previous text as a subquery, so their filters combine as
        /// AND.
        /// </summary>
        private void b_aceptar_Click(object sender, EventArgs e)
        {
            string m_sql = "";
            string[] textArray1;
            if (this.rb_detallado.Checked && this.ValidarDatosDetallado())
            {
                textArray1 = new string[9];
                textArray1[0] = "SELECT fecha, nombre, rfc, factura, importe, iva, total FROM ";
                textArray1[1] = this.m_operacion;
                textArray1[2] = " INNER JOIN ";
                textArray1[3] = this.m_tablanombre;
                textArray1[4] = " ON ";
                textArray1[5] = this.m_operacion;
                textArray1[6] = ".clave = ";
                textArray1[7] = this.m_tablanombre;
                textArray1[8] = ".clave";
                m_sql = string.Concat(textArray1);
                // With a code present, the join is limited to that one tipo. A blank code leaves
                // every type in.
                if (this.t_tipoini.Text != "")
                {
                    textArray1 = new string[13];
                    textArray1[0] = "SELECT fecha, nombre, rfc, factura, importe, iva, total FROM ";
                    textArray1[1] = this.m_operacion;
                    textArray1[2] = " INNER JOIN ";
                    textArray1[3] = this.m_tablanombre;
                    textArray1[4] = " ON ";
                    textArray1[5] = this.m_operacion;
                    textArray1[6] = ".clave = ";
                    textArray1[7] = this.m_tablanombre;
                    textArray1[8] = ".clave WHERE (";
                    textArray1[9] = this.m_operacion;
                    textArray1[10] = ".tipo=";
                    textArray1[11] = EnteroSql(this.t_tipoini.Text);
                    textArray1[12] = ")";
                    m_sql = string.Concat(textArray1);
                }
                m_sql = this.CadenaSqlAnios(this.CadenaSqlMeses(m_sql));
                this.CrearReporteDet(m_sql);
            }
            // The concentrado query starts from the type table so each row carries its tipo and
            // descripcion.
            if (this.rb_concentrado.Checked && this.ValidarDatosConcentrado())
            {
                textArray1 = new string[11];
                textArray1[0] = "SELECT ";
                textArray1[1] = this.m_tablatipo;
                textArray1[2] = ".tipo, descripcion, fecha, importe, iva, total FROM ";
                textArray1[3] = this.m_tablatipo;
                textArray1[4] = " INNER JOIN ";
                textArray1[5] = this.m_operacion;
                textArray1[6] = " ON ";
                textArray1[7] = this.m_tablatipo;
                textArray1[8] = ".tipo = ";
                textArray1[9] = this.m_operacion;
                textArray1[10] = ".tipo";
                m_sql = string.Concat(textArray1);
                // The range includes both ends: codes 3 and 7 keep tipo 3 through 7.
                if (this.t_tipoini.Text != "")
                {
                    textArray1 = new string[] { "SELECT ", this.m_tablatipo, ".tipo, descripcion, fecha, importe, iva, total FROM ", this.m_tablatipo, " INNER JOIN ", this.m_operacion, " ON ", this.m_tablatipo, ".tipo = ", this.m_operacion, ".tipo WHERE (", this.m_operacion, ".tipo>=", EnteroSql(this.t_tipoini.Text), " AND ", this.m_operacion, ".tipo<=", EnteroSql(this.t_tipofin.Text), ")" };
                    m_sql = string.Concat(textArray1);
                }
                m_sql = this.CadenaSqlAnios(this.CadenaSqlMeses(m_sql));
                // The outer select keeps only the summary columns and drops fecha once the date
                // filters have used it.
                m_sql = "SELECT tipo, descripcion, importe, iva, total FROM (" + m_sql + ")";
                this.CrearReporteCon(m_sql);
            }
        }

        private string CadenaSqlMeses(string m_subsql)
        {
            string str = "";
            if ((this.t_mesini.Text == "TODOS") && (this.t_mesfin.Text == "TODOS"))
            {
                return m_subsql;
            }
            if (this.t_mesini.Text == "TODOS")
            {
                str = string.Concat(new string[] { "SELECT * FROM (", m_subsql, ") WHERE Month(fecha)<=", this.t_mesfin.SelectedIndex.ToString() });
            }
            if (this.t_mesfin.Text == "TODOS")
            {
                str = string.Concat(new string[] { "SELECT * FROM (", m_subsql, ") WHERE Month(fecha)>=", this.t_mesini.SelectedIndex.ToString() });
            }
            if ((this.t_mesini.Text != "TODOS") && (this.t_mesfin.Text != "TODOS"))
            {
                str = string.Concat(new string[] { "SELECT * FROM (", m_subsql, ") WHERE Month(fecha)>=", this.t_mesini.SelectedIndex.ToString(), " AND Month(fecha)<=", this.t_mesfin.SelectedIndex.ToString() });
            }
            // When months and years are all specific, this replaces the plain month range with a
            // combined key of Year*12+Month. For example, month 11 of year Y to month 2 of year
            // Y+1 gives 12Y+11 to 12Y+14, which crosses the year boundary where Month>=11 AND
            // Month<=2 would match nothing.
            if ((this.t_mesini.Text != "TODOS") && (this.t_mesfin.Text != "TODOS") && (this.t_anioini.Text != "TODOS") && (this.t_aniofin.Text != "TODOS"))
            {
                str = "SELECT * FROM (" + m_subsql + ") WHERE Year(fecha)*12+Month(fecha)>=" + (Convert.ToInt32(this.t_anioini.Text) * 12 + this.t_mesini.SelectedIndex).ToString() +
                    " AND Year(fecha)*12+Month(fecha)<=" + (Convert.ToInt32(this.t_aniofin.Text) * 12 + this.t_mesfin.SelectedIndex).ToString();
            }
            return str;
        }

        private string CadenaSqlAnios(string m_subsql)
        {
            string str = "";
            if ((this.t_anioini.Text == "TODOS") && (this.t_aniofin.Text == "TODOS"))
            {
                return m_subsql;
            }
            if (this.t_anioini.Text == "TODOS")
            {
                str = "SELECT * FROM (" + m_subsql + ") WHERE Year(fecha)<=" + this.t_aniofin.Text;
            }
            if (this.t_aniofin.Text == "TODOS")
            {
                str = "SELECT * FROM (" + m_subsql + ") WHERE Year(fecha)>=" + this.t_anioini.Text;
            }
            if ((this.t_anioini.Text != "TODOS") && (this.t_aniofin.Text != "TODOS"))
            {
                str = string.Concat(new string[] { "SELECT * FROM (", m_subsql, ") WHERE Year(fecha)>=", this.t_anioini.Text, " AND Year(fecha)<=", this.t_aniofin.Text });
            }
            return str;
        }

        /// <summary>
        /// The -1 guard skips the moments when the selection is cleared, as the Leave handlers do
        /// briefly.
        /// </summary>
        private void t_descripcionini_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.t_descripcionini.SelectedIndex >= 0)
            {
                this.t_tipoini.Text = this.m_tbtipos.Rows[this.t_descripcionini.SelectedIndex]["tipo"].ToString();
            }
        }

        private void t_descripcionfin_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.t_descripcionfin.SelectedIndex >= 0)
            {
                this.t_tipofin.Text = this.m_tbtipos.Rows[this.t_descripcionfin.SelectedIndex]["tipo"].ToString();
            }
        }

        /// <summary>
        /// The lists follow tipo order, so start index &lt;= end index means start tipo &lt;= end
        /// tipo. The date checks of ValidarDatosDetallado still apply afterwards.
        /// </summary>
        private bool ValidarDatosConcentrado()
        {
            bool flag = false;
            if (this.t_descripcionini.SelectedIndex <= this.t_descripcionfin.SelectedIndex)
            {
                return this.ValidarDatosDetallado();
            }
            MessageBox.Show("El tipo inicial no puede ser mayor al tipo final", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return flag;
        }

        private bool ValidarDatosDetallado()
        {
            bool flag = false;
            if (this.t_anioini.SelectedIndex >= this.t_aniofin.SelectedIndex)
            {
                if ((this.t_anioini.SelectedIndex > this.t_aniofin.SelectedIndex) || (this.t_mesini.SelectedIndex <= this.t_mesfin.SelectedIndex))
                {
                    return true;
                }
                MessageBox.Show("El mes inicial no puede ser mayor al mes final", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return flag;
            }
            MessageBox.Show("El año inicial no puede ser mayor al año final", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return flag;
        }

        private void CrearReporteDet(string m_sql)
        {
            formVisorReporte report = new formVisorReporte();
            report.m_nomreporte = "rvOpTipoDetallado.rdlc";
            report.m_datasetreporte = "DSoptipodetallado";
            DataTable table = (DataTable) function.inicia(m_sql, "optipodetallado");
            report.TablaOrigen = table.Copy();
            report.m_parametros = new Microsoft.Reporting.WinForms.ReportParameter[7];
            report.m_parametros[0] = new Microsoft.Reporting.WinForms.ReportParameter("Empresa", Globales.m_nomempresa);
            if (this.m_operacion == Globales.m_entrada)
            {
                report.m_parametros[1] = new Microsoft.Reporting.WinForms.ReportParameter("Reporte", "Operaciones por tipo de entrada");
                report.m_parametros[2] = new Microsoft.Reporting.WinForms.ReportParameter("Tabla", "Tipo de entrada:");
            }
            else
            {
                report.m_parametros[1] = new Microsoft.Reporting.WinForms.ReportParameter("Reporte", "Operaciones por tipo de salida");
                report.m_parametros[2] = new Microsoft.Reporting.WinForms.ReportParameter("Tabla", "Tipo de salida:");
            }
            report.m_parametros[3] = new Microsoft.Reporting.WinForms.ReportParameter("Tipo", this.t_tipoini.Text + " " + this.t_descripcionini.Text);
            report.m_parametros[4] = new Microsoft.Reporting.WinForms.ReportParameter("MesInicial", this.t_mesini.Text + " / " + this.t_anioini.Text);
            report.m_parametros[5] = new Microsoft.Reporting.WinForms.ReportParameter("MesFinal", this.t_mesfin.Text + " / " + this.t_aniofin.Text);
            report.m_parametros[6] = new Microsoft.Reporting.WinForms.ReportParameter("Carpeta", Globales.m_paramcarpeta);
            report.ShowDialog();
            report.Dispose();
        }

        /// <summary>
        /// Same flow as CrearReporteDet, with nine parameters that carry both ends of the type
        /// range.
        /// </summary>
        private void CrearReporteCon(string m_sql)
        {
            formVisorReporte report = new formVisorReporte();
            report.m_nomreporte = "rvOpTipoConcentrado.rdlc";
            report.m_datasetreporte = "DSoptipoconcentrado";
            DataTable table = (DataTable) function.inicia(m_sql, "optipoconcentrado");
            report.TablaOrigen = table.Copy();
            report.m_parametros = new Microsoft.Reporting.WinForms.ReportParameter[9];
            report.m_parametros[0] = new Microsoft.Reporting.WinForms.ReportParameter("Empresa", Globales.m_nomempresa);
            // The two branches differ only in the report title.
            if (this.m_operacion == Globales.m_entrada)
            {
                report.m_parametros[1] = new Microsoft.Reporting.WinForms.ReportParameter("Reporte", "Concentrado por tipo de entrada");
                report.m_parametros[2] = new Microsoft.Reporting.WinForms.ReportParameter("Desde", "Desde tipo:");
                report.m_parametros[3] = new Microsoft.Reporting.WinForms.ReportParameter("Hasta", "Hasta tipo:");
            }
            else
            {
                report.m_parametros[1] = new Microsoft.Reporting.WinForms.ReportParameter("Reporte", "Concentrado por tipo de salida");
                report.m_parametros[2] = new Microsoft.Reporting.WinForms.ReportParameter("Desde", "Desde tipo:");
                report.m_parametros[3] = new Microsoft.Reporting.WinForms.ReportParameter("Hasta", "Hasta tipo:");
            }
            report.m_parametros[4] = new Microsoft.Reporting.WinForms.ReportParameter("TipoIni", this.t_tipoini.Text + " " + this.t_descripcionini.Text);
            report.m_parametros[5] = new Microsoft.Reporting.WinForms.ReportParameter("TipoFin", this.t_tipofin.Text + " " + this.t_descripcionfin.Text);
            report.m_parametros[6] = new Microsoft.Reporting.WinForms.ReportParameter("MesInicial", this.t_mesini.Text + " / " + this.t_anioini.Text);
            report.m_parametros[7] = new Microsoft.Reporting.WinForms.ReportParameter("MesFinal", this.t_mesfin.Text + " / " + this.t_aniofin.Text);
            report.m_parametros[8] = new Microsoft.Reporting.WinForms.ReportParameter("Carpeta", Globales.m_paramcarpeta);
            report.ShowDialog();
            report.Dispose();
        }

        /// <summary>
        /// Esc reaches this too, through CancelButton. ControlBox is false, so the form has no
        /// title-bar close button.
        /// </summary>
        private void b_cancelar_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void t_mesini_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.t_mesini.Text == "TODOS")
            {
                this.t_mesfin.Text = "TODOS";
            }
            else if (this.t_mesfin.Text == "TODOS")
            {
                this.t_mesfin.SelectedIndex = this.t_mesini.SelectedIndex;
            }
        }

        private void t_mesfin_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.t_mesfin.Text == "TODOS")
            {
                this.t_mesini.Text = "TODOS";
            }
            else if (this.t_mesini.Text == "TODOS")
            {
                this.t_mesini.SelectedIndex = this.t_mesfin.SelectedIndex;
            }
        }

        private void t_anioini_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.t_anioini.Text == "TODOS")
            {
                this.t_aniofin.Text = "TODOS";
            }
            else if (this.t_aniofin.Text == "TODOS")
            {
                this.t_aniofin.SelectedIndex = this.t_anioini.SelectedIndex;
            }
        }

        private void t_aniofin_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.t_aniofin.Text == "TODOS")
            {
                this.t_anioini.Text = "TODOS";
            }
            else if (this.t_anioini.Text == "TODOS")
            {
                this.t_anioini.SelectedIndex = this.t_aniofin.SelectedIndex;
            }
        }

        /// <summary>
        /// Clears a code that is not numeric or lies outside
        /// Globales.m_MinEnteroLong..m_MaxEnteroLong. The row-count guard avoids lookups against an
        /// empty type table.
        /// </summary>
        private void t_tipoini_Leave(object sender, EventArgs e)
        {
            if ((this.t_tipoini.Text != "") && (!function.isDouble(this.t_tipoini.Text) || (Convert.ToDouble(this.t_tipoini.Text) < Globales.m_MinEnteroLong) || (Convert.ToDouble(this.t_tipoini.Text) > Globales.m_MaxEnteroLong)))
            {
                this.t_tipoini.Text = "";
            }
            if (this.m_tbtipos.Rows.Count > 0)
            {
                if (this.t_tipoini.Text == "")
                {
                    // Setting -1 and then the old index raises SelectedIndexChanged again, which
                    // rewrites t_tipoini from the selected row. A cleared box therefore gets back
                    // the current selection's code.
                    int selectedIndex = this.t_descripcionini.SelectedIndex;
                    this.t_descripcionini.SelectedIndex = -1;
                    this.t_descripcionini.SelectedIndex = selectedIndex;
                }
                else
                {
                    this.BuscarTipoini();
                }
            }
        }

        /// <summary>
        /// Filters m_tbtipos on the typed code, already checked as numeric by the Leave handler. On
        /// a match, setting Text on the drop-down list selects that description, and its handler
        /// writes the row's tipo back into the box.
        /// </summary>
        private void BuscarTipoini()
        {
            DataRow[] rowArray = this.m_tbtipos.Select("tipo=" + this.t_tipoini.Text);
            if (rowArray.Length > 0)
            {
                this.t_descripcionini.Text = rowArray[0]["descripcion"].ToString();
            }
            else if (this.t_descripcionini.Text != "")
            {
                // On no match, the box is restored from the current selection and focus goes back
                // to it for another try.
                MessageBox.Show("Error: no existe un registro con el tipo indicado", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                int selectedIndex = this.t_descripcionini.SelectedIndex;
                this.t_descripcionini.SelectedIndex = -1;
                this.t_descripcionini.SelectedIndex = selectedIndex;
                this.t_tipoini.Focus();
            }
        }

        /// <summary>
        /// Mirror of t_tipoini_Leave for the end of the range.
        /// </summary>
        private void t_tipofin_Leave(object sender, EventArgs e)
        {
            if ((this.t_tipofin.Text != "") && (!function.isDouble(this.t_tipofin.Text) || (Convert.ToDouble(this.t_tipofin.Text) < Globales.m_MinEnteroLong) || (Convert.ToDouble(this.t_tipofin.Text) > Globales.m_MaxEnteroLong)))
            {
                this.t_tipofin.Text = "";
            }
            if (this.m_tbtipos.Rows.Count > 0)
            {
                if (this.t_tipofin.Text == "")
                {
                    int selectedIndex = this.t_descripcionfin.SelectedIndex;
                    this.t_descripcionfin.SelectedIndex = -1;
                    this.t_descripcionfin.SelectedIndex = selectedIndex;
                }
                else
                {
                    this.BuscarTipofin();
                }
            }
        }

        /// <summary>
        /// Mirror of BuscarTipoini, acting on the end code and end description list.
        /// </summary>
        private void BuscarTipofin()
        {
            DataRow[] rowArray = this.m_tbtipos.Select("tipo=" + this.t_tipofin.Text);
            if (rowArray.Length > 0)
            {
                this.t_descripcionfin.Text = rowArray[0]["descripcion"].ToString();
            }
            else if (this.t_descripcionfin.Text != "")
            {
                MessageBox.Show("Error: no existe un registro con el tipo indicado", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                int selectedIndex = this.t_descripcionfin.SelectedIndex;
                this.t_descripcionfin.SelectedIndex = -1;
                this.t_descripcionfin.SelectedIndex = selectedIndex;
                this.t_tipofin.Focus();
            }
        }

        /// <summary>
        /// Enter moves to the next field; other keys go to function.SoloEnteros. The chain ends at
        /// Aceptar, after the month and year fields.
        /// </summary>
        private void t_tipoini_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.t_descripcionini.Focus();
            }
            else
            {
                function.SoloEnteros(sender, e);
            }
        }

        /// <summary>
        /// In detallado the end type fields are hidden, so Enter skips straight to the start month.
        /// </summary>
        private void t_descripcionini_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (this.rb_detallado.Checked)
                {
                    this.t_mesini.Focus();
                }
                if (this.rb_concentrado.Checked)
                {
                    this.t_tipofin.Focus();
                }
            }
        }

        private void t_tipofin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.t_descripcionfin.Focus();
            }
            else
            {
                function.SoloEnteros(sender, e);
            }
        }

        private void t_descripcionfin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.t_mesini.Focus();
            }
        }

        private void t_mesini_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.t_anioini.Focus();
            }
        }

        private void t_anioini_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.t_mesfin.Focus();
            }
        }

        private void t_mesfin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.t_aniofin.Focus();
            }
        }

        /// <summary>
        /// Focus lands on Aceptar, where a further Enter presses the button.
        /// </summary>
        private void t_aniofin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.b_aceptar.Focus();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The description, month and year lists use DropDownList style, so the Text assignments in
        /// the handlers can only select items already in the list. The code boxes accept at most
        /// five characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.b_cancelar = new Button();
            this.b_aceptar = new Button();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.l_tipo = new Label();
            this.t_tipofin = new TextBox();
            this.label1 = new Label();
            this.label4 = new Label();
            this.t_tipoini = new TextBox();
            this.t_descripcionfin = new ComboBox();
            this.t_mesini = new ComboBox();
            this.t_aniofin = new ComboBox();
            this.t_descripcionini = new ComboBox();
            this.t_mesfin = new ComboBox();
            this.label3 = new Label();
            this.l_hasta = new Label();
            this.label2 = new Label();
            this.t_anioini = new ComboBox();
            this.l_desde = new Label();
            this.rb_concentrado = new RadioButton();
            this.rb_detallado = new RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            base.SuspendLayout();
            this.b_cancelar.DialogResult = DialogResult.Cancel;
            this.b_cancelar.Location = new Point(0x19b, 0xe8);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new Size(0x4b, 0x17);
            this.b_cancelar.TabIndex = 11;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new EventHandler(this.b_cancelar_Click);
            this.b_aceptar.Location = new Point(0xbc, 0xe8);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new Size(0x4b, 0x17);
            this.b_aceptar.TabIndex = 10;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new EventHandler(this.b_aceptar_Click);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.rb_concentrado);
            this.groupBox1.Controls.Add(this.rb_detallado);
            this.groupBox1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.groupBox1.Location = new Point(12, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x2a6, 0xc0);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tipo de reporte:";
            this.groupBox2.Controls.Add(this.l_tipo);
            this.groupBox2.Controls.Add(this.t_tipofin);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.t_tipoini);
            this.groupBox2.Controls.Add(this.t_descripcionfin);
            this.groupBox2.Controls.Add(this.t_mesini);
            this.groupBox2.Controls.Add(this.t_aniofin);
            this.groupBox2.Controls.Add(this.t_descripcionini);
            this.groupBox2.Controls.Add(this.t_mesfin);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.l_hasta);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.t_anioini);
            this.groupBox2.Controls.Add(this.l_desde);
            this.groupBox2.Location = new Point(0x89, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x21d, 0xc0);
            this.groupBox2.TabIndex = 0x2e;
            this.groupBox2.TabStop = false;
            this.l_tipo.AutoSize = true;
            this.l_tipo.Location = new Point(0x1c, 0x22);
            this.l_tipo.Name = "l_tipo";
            this.l_tipo.Size = new Size(0x61, 15);
            this.l_tipo.TabIndex = 20;
            this.l_tipo.Text = "Tipo de Entrada:";
            this.l_tipo.TextAlign = ContentAlignment.MiddleCenter;
            this.t_tipofin.Location = new Point(0x91, 0x43);
            this.t_tipofin.MaxLength = 5;
            this.t_tipofin.Name = "t_tipofin";
            this.t_tipofin.Size = new Size(0x43, 0x15);
            this.t_tipofin.TabIndex = 0x21;
            this.t_tipofin.KeyPress += new KeyPressEventHandler(this.t_tipofin_KeyPress);
            this.t_tipofin.Leave += new EventHandler(this.t_tipofin_Leave);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x42, 0x6f);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x45, 15);
            this.label1.TabIndex = 0x19;
            this.label1.Text = "Mes inicial:";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x43, 0x90);
            this.label4.Name = "label4";
            this.label4.Size = new Size(60, 15);
            this.label4.TabIndex = 0x1a;
            this.label4.Text = "Mes final:";
            this.t_tipoini.Location = new Point(0x91, 0x22);
            this.t_tipoini.MaxLength = 5;
            this.t_tipoini.Name = "t_tipoini";
            this.t_tipoini.Size = new Size(0x43, 0x15);
            this.t_tipoini.TabIndex = 0x20;
            this.t_tipoini.KeyPress += new KeyPressEventHandler(this.t_tipoini_KeyPress);
            this.t_tipoini.Leave += new EventHandler(this.t_tipoini_Leave);
            this.t_descripcionfin.DropDownStyle = ComboBoxStyle.DropDownList;
            this.t_descripcionfin.FormattingEnabled = true;
            this.t_descripcionfin.Items.AddRange(new object[] { "selecciones" });
            this.t_descripcionfin.Location = new Point(0xd9, 0x42);
            this.t_descripcionfin.Name = "t_descripcionfin";
            this.t_descripcionfin.Size = new Size(0x13c, 0x17);
            this.t_descripcionfin.TabIndex = 4;
            this.t_descripcionfin.SelectedIndexChanged += new EventHandler(this.t_descripcionfin_SelectedIndexChanged);
            this.t_descripcionfin.KeyPress += new KeyPressEventHandler(this.t_descripcionfin_KeyPress);
            this.t_mesini.DropDownStyle = ComboBoxStyle.DropDownList;
            this.t_mesini.FormattingEnabled = true;
            this.t_mesini.Location = new Point(0x90, 0x6c);
            this.t_mesini.Name = "t_mesini";
            this.t_mesini.Size = new Size(110, 0x17);
            this.t_mesini.TabIndex = 5;
            this.t_mesini.SelectedIndexChanged += new EventHandler(this.t_mesini_SelectedIndexChanged);
            this.t_mesini.KeyPress += new KeyPressEventHandler(this.t_mesini_KeyPress);
            this.t_aniofin.DropDownStyle = ComboBoxStyle.DropDownList;
            this.t_aniofin.FormattingEnabled = true;
            this.t_aniofin.Location = new Point(0x13c, 0x8d);
            this.t_aniofin.Name = "t_aniofin";
            this.t_aniofin.Size = new Size(0x59, 0x17);
            this.t_aniofin.TabIndex = 8;
            this.t_aniofin.SelectedIndexChanged += new EventHandler(this.t_aniofin_SelectedIndexChanged);
            this.t_aniofin.KeyPress += new KeyPressEventHandler(this.t_aniofin_KeyPress);
            this.t_descripcionini.DropDownStyle = ComboBoxStyle.DropDownList;
            this.t_descripcionini.FormattingEnabled = true;
            this.t_descripcionini.Items.AddRange(new object[] { "selecciones" });
            this.t_descripcionini.Location = new Point(0xd9, 0x21);
            this.t_descripcionini.Name = "t_descripcionini";
            this.t_descripcionini.Size = new Size(0x13c, 0x17);
            this.t_descripcionini.TabIndex = 2;
            this.t_descripcionini.SelectedIndexChanged += new EventHandler(this.t_descripcionini_SelectedIndexChanged);
            this.t_descripcionini.KeyPress += new KeyPressEventHandler(this.t_descripcionini_KeyPress);
            this.t_mesfin.DropDownStyle = ComboBoxStyle.DropDownList;
            this.t_mesfin.FormattingEnabled = true;
            this.t_mesfin.Location = new Point(0x91, 0x8d);
            this.t_mesfin.Name = "t_mesfin";
            this.t_mesfin.Size = new Size(110, 0x17);
            this.t_mesfin.TabIndex = 7;
            this.t_mesfin.SelectedIndexChanged += new EventHandler(this.t_mesfin_SelectedIndexChanged);
            this.t_mesfin.KeyPress += new KeyPressEventHandler(this.t_mesfin_KeyPress);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x113, 0x90);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x1f, 15);
            this.label3.TabIndex = 0x1d;
            this.label3.Text = "Año:";
            this.l_hasta.AutoSize = true;
            this.l_hasta.Location = new Point(11, 0x43);
            this.l_hasta.Name = "l_hasta";
            this.l_hasta.Size = new Size(0x7f, 15);
            this.l_hasta.TabIndex = 5;
            this.l_hasta.Text = "Hasta tipo de entrada:";
            this.l_hasta.TextAlign = ContentAlignment.MiddleCenter;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x112, 0x6f);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x1f, 15);
            this.label2.TabIndex = 30;
            this.label2.Text = "Año:";
            this.t_anioini.DropDownStyle = ComboBoxStyle.DropDownList;
            this.t_anioini.FormattingEnabled = true;
            this.t_anioini.Location = new Point(0x13b, 0x6c);
            this.t_anioini.Name = "t_anioini";
            this.t_anioini.Size = new Size(0x59, 0x17);
            this.t_anioini.TabIndex = 6;
            this.t_anioini.SelectedIndexChanged += new EventHandler(this.t_anioini_SelectedIndexChanged);
            this.t_anioini.KeyPress += new KeyPressEventHandler(this.t_anioini_KeyPress);
            this.l_desde.AutoSize = true;
            this.l_desde.Location = new Point(11, 0x22);
            this.l_desde.Name = "l_desde";
            this.l_desde.Size = new Size(0x83, 15);
            this.l_desde.TabIndex = 5;
            this.l_desde.Text = "Desde tipo de entrada:";
            this.l_desde.TextAlign = ContentAlignment.MiddleCenter;
            this.rb_concentrado.AutoSize = true;
            this.rb_concentrado.Location = new Point(0x24, 0x4e);
            this.rb_concentrado.Name = "rb_concentrado";
            this.rb_concentrado.Size = new Size(0x5f, 0x13);
            this.rb_concentrado.TabIndex = 1;
            this.rb_concentrado.TabStop = true;
            this.rb_concentrado.Text = "Concentrado";
            this.rb_concentrado.UseVisualStyleBackColor = true;
            this.rb_concentrado.CheckedChanged += new EventHandler(this.rb_concentrado_CheckedChanged);
            this.rb_detallado.AutoSize = true;
            this.rb_detallado.Location = new Point(0x24, 30);
            this.rb_detallado.Name = "rb_detallado";
            this.rb_detallado.Size = new Size(0x4e, 0x13);
            this.rb_detallado.TabIndex = 0;
            this.rb_detallado.TabStop = true;
            this.rb_detallado.Text = "Detallado";
            this.rb_detallado.UseVisualStyleBackColor = true;
            this.rb_detallado.CheckedChanged += new EventHandler(this.rb_detallado_CheckedChanged);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            base.ClientSize = new Size(702, 0x11c);
            base.ControlBox = false;
            base.Controls.Add(this.b_cancelar);
            base.Controls.Add(this.b_aceptar);
            base.Controls.Add(this.groupBox1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "formRepOperacionTipo";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Reporte de <operacion> por tipo";
            base.Load += new EventHandler(this.formRepOperacionTipo_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
