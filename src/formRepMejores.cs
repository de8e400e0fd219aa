using System;
using System.Data;
using System.Windows.Forms;

namespace MiviTra
{
    public partial class formRepMejores : Form
    {
        public string m_operacion = "";
        /// <summary>
        /// Must be set before the form loads. It becomes the title suffix and the row-limit label,
        /// and it must equal Globales.m_clientes or Globales.m_proveedores for Aceptar to produce a
        /// report.
        /// </summary>
        public string m_nombres = "";
        public formRepMejores()
        {
            InitializeComponent();
        }
        private void formRepMejores_Load(object sender, EventArgs e)
        {
            this.Text = "Reporte de mejores " + m_nombres;
            l_nombre.Text = m_nombres;
            t_mesini.Items.Add("TODOS");
            t_mesfin.Items.Add("TODOS");
            for (short i = 1; i <= 12; i++)
            {
                t_mesini.Items.Add(function.letras_mes(i));
                t_mesfin.Items.Add(function.letras_mes(i));
            }
            // Years are listed newest first: index 1 is the current year and index 10 is nine
            // years back, so a higher index means an earlier year.
            Int32 m_totaniosatrasatras = 10, m_contadoranios = 0;
            t_anioini.Items.Add("TODOS"); t_aniofin.Items.Add("TODOS");
            while (m_contadoranios < m_totaniosatrasatras)
            {
                t_anioini.Items.Add(DateTime.Today.Year - m_contadoranios); t_aniofin.Items.Add(DateTime.Today.Year - m_contadoranios);
                m_contadoranios++;
            }
            // Defaults both pairs to the current month of the current year.
            t_mesini.SelectedIndex = t_mesfin.SelectedIndex = DateTime.Today.Month;
            t_anioini.SelectedIndex = t_aniofin.SelectedIndex = 1;
        }
        private void t_mesini_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (t_mesini.Text == "TODOS") t_mesfin.Text = "TODOS";
            else if (t_mesfin.Text == "TODOS") t_mesfin.SelectedIndex = t_mesini.SelectedIndex;
        }
        private void t_mesfin_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (t_mesfin.Text == "TODOS") t_mesini.Text = "TODOS";
            else if (t_mesini.Text == "TODOS") t_mesini.SelectedIndex = t_mesfin.SelectedIndex;
        }
        private void t_anioini_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (t_anioini.Text == "TODOS") t_aniofin.Text = "TODOS";
            else if (t_aniofin.Text == "TODOS") t_aniofin.SelectedIndex = t_anioini.SelectedIndex;
        }
        private void t_aniofin_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (t_aniofin.Text == "TODOS") t_anioini.Text = "TODOS";
            else if (t_anioini.Text == "TODOS") t_anioini.SelectedIndex = t_aniofin.SelectedIndex;
        }
        /// <summary>
        /// Builds the query for whichever of the two entities m_nombres names; if it matches
        /// neither, nothing happens. An empty row limit leaves out TOP so all groups are returned,
        /// and Leave has already kept the limit within Int32 range.
        /// </summary>
        private void b_aceptar_Click(object sender, EventArgs e)
        {
            string m_sql;
            if (!ValidarFechas()) return;
            if (m_nombres == Globales.m_clientes)
            {
                if (t_totalregistros.Text == "")
                    m_sql = "SELECT ";
                else
                    m_sql = "SELECT TOP " + Convert.ToInt32(t_totalregistros.Text).ToString();

                // One row per client with summed importe, iva and total, the number of entries and
                // the latest date. Ordering by Sum(total) DESC makes TOP keep the largest totals.
                m_sql += " entradas.clave, nombre, rfc,curp, direccion, localidad, estado,Sum(importe) AS sumimporte,"
                    + "Sum(iva) AS sumiva, Sum(total) AS sumtotal, Count(entradas.clave) AS registros, Max(fecha) as ultimo"
                    + " FROM (clientes INNER JOIN entradas ON clientes.clave=entradas.clave)";
                // Filters are inserted after the join and before GROUP BY, so they apply to
                // individual entries rather than to the grouped sums.
                m_sql = CadenaSqlMeses(m_sql);
                m_sql += " GROUP BY entradas.clave, nombre,rfc,curp,direccion,localidad,estado ORDER BY Sum(total) DESC";
                CrearReporteOp(m_sql);
            }
            if (m_nombres == Globales.m_proveedores)
            {
                if (t_totalregistros.Text == "")
                    m_sql = "SELECT ";
                else
                    m_sql = "SELECT TOP " + Convert.ToInt32(t_totalregistros.Text).ToString();

                // Same aggregate over suppliers and their salidas.
                m_sql += " salidas.clave, nombre, rfc,curp, direccion, localidad, estado,Sum(importe) AS sumimporte,"
                    + "Sum(iva) AS sumiva, Sum(total) AS sumtotal, Count(salidas.clave) AS registros, Max(fecha) as ultimo"
                    + " FROM (proveedores INNER JOIN salidas ON proveedores.clave=salidas.clave)";
                m_sql = CadenaSqlMeses(m_sql);
                m_sql += " GROUP BY salidas.clave, nombre,rfc,curp,direccion,localidad,estado ORDER BY Sum(total) DESC";
                CrearReporteOp(m_sql);
            }
        }
        private string CadenaSqlMeses(string m_subsql)
        {
            string m_sql = m_subsql;
            if (t_mesini.Text == "TODOS" && t_mesfin.Text == "TODOS")
            {
                if (t_anioini.Text == "TODOS" && t_aniofin.Text == "TODOS")
                    m_sql = m_subsql;
                else
                {
                    if (t_anioini.Text == "TODOS")
                    { m_sql = m_sql + " WHERE Year(fecha)<=" + t_aniofin.Text; }
                    if (t_aniofin.Text == "TODOS")
                    { m_sql = m_sql + " WHERE Year(fecha)>=" + t_anioini.Text; }
                    if (t_anioini.Text != "TODOS" && t_aniofin.Text != "TODOS")
                    { m_sql = m_sql + " WHERE Year(fecha)>=" + t_anioini.Text + " AND Year(fecha)<=" + t_aniofin.Text; }
                }
            }
            else
            {
                if (t_mesini.Text == "TODOS")
                { m_sql = m_sql + " WHERE Month(fecha)<=" + t_mesfin.SelectedIndex; }
                if (t_mesfin.Text == "TODOS")
                { m_sql = m_sql + " WHERE Month(fecha)>=" + t_mesini.SelectedIndex; }
                if (t_mesini.Text != "TODOS" && t_mesfin.Text != "TODOS")
                { m_sql = m_sql + " WHERE Month(fecha)>=" + t_mesini.SelectedIndex + " AND Month(fecha)<=" + t_mesfin.SelectedIndex; }
                // When all four values are specific, the month clause is replaced with a combined
                // year*12+month range so spans crossing New Year work. For example, November 2023
                // to February 2024 gives 24287 to 24290, whereas Month>=11 AND Month<=2 matches
                // nothing. The year AND clause below is still appended.
                if (t_mesini.Text != "TODOS" && t_mesfin.Text != "TODOS" && t_anioini.Text != "TODOS" && t_aniofin.Text != "TODOS")
                { m_sql = m_subsql + " WHERE Year(fecha)*12+Month(fecha)>=" + (Convert.ToInt32(t_anioini.Text) * 12 + t_mesini.SelectedIndex) + " AND Year(fecha)*12+Month(fecha)<=" + (Convert.ToInt32(t_aniofin.Text) * 12 + t_mesfin.SelectedIndex); }
                if (t_anioini.Text == "TODOS" && t_aniofin.Text == "TODOS")
                { }
                else
                {
                    if (t_anioini.Text == "TODOS")
                    { m_sql = m_sql + " AND Year(fecha)<=" + t_aniofin.Text; }
                    if (t_aniofin.Text == "TODOS")
                    { m_sql = m_sql + " AND Year(fecha)>=" + t_anioini.Text; }
                    if (t_anioini.Text != "TODOS" && t_aniofin.Text != "TODOS")
                    { m_sql = m_sql + " AND Year(fecha)>=" + t_anioini.Text + " AND Year(fecha)<=" + t_aniofin.Text; }
                }
            }
            return m_sql;
        }
        /// <summary>
        /// Wraps the whole subquery in an outer SELECT and filters that by year, so the subquery
        /// must expose a fecha column for the outer Year(fecha) to resolve.
        /// </summary>
        private string CadenaSqlAnios(string m_subsql)
        {
            string m_sql = "";
            if (t_anioini.Text == "TODOS" && t_aniofin.Text == "TODOS")
            { m_sql = m_subsql; }
            else
            {
                if (t_anioini.Text == "TODOS")
                { m_sql = "SELECT * FROM (" + m_subsql + ") WHERE Year(fecha)<=" + t_aniofin.Text; }
                if (t_aniofin.Text == "TODOS")
                { m_sql = "SELECT * FROM (" + m_subsql + ") WHERE Year(fecha)>=" + t_anioini.Text; }
                if (t_anioini.Text != "TODOS" && t_aniofin.Text != "TODOS")
                { m_sql = "SELECT * FROM (" + m_subsql + ") WHERE Year(fecha)>=" + t_anioini.Text + " AND Year(fecha)<=" + t_aniofin.Text; }
            }
            return m_sql;
        }
        private Boolean ValidarFechas()
        {
            Boolean m_regreso = false;
            if (t_anioini.SelectedIndex >= t_aniofin.SelectedIndex)
            {
                if (t_anioini.SelectedIndex > t_aniofin.SelectedIndex || t_mesini.SelectedIndex <= t_mesfin.SelectedIndex) m_regreso = true;
                else MessageBox.Show("El mes inicial no puede ser mayor al mes final", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else { MessageBox.Show("El año inicial no puede ser mayor al año final", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand); }
            return m_regreso;
        }
        private void CrearReporteOp(string m_sql)
        {
            formVisorReporte formC = new formVisorReporte();
            formC.m_nomreporte = "rvMejores.rdlc";
            formC.m_datasetreporte = "DSmejores";
            // The query runs under the table name mejores, and a copy is handed to the viewer as
            // its data source.
            DataTable m_query = (DataTable)function.inicia(m_sql, "mejores");
            formC.TablaOrigen = m_query.Copy();
            // Five parameters: company name, a title carrying the optional limit, start and end as
            // month / year text, and a folder value from Globales.
            formC.m_parametros = new Microsoft.Reporting.WinForms.ReportParameter[5];
            formC.m_parametros[0] = new Microsoft.Reporting.WinForms.ReportParameter("Empresa", Globales.m_nomempresa);
            string m_apoyo = "";
            if(t_totalregistros.Text.Trim()!="")
            { m_apoyo = "Mejores " + Convert.ToInt32(t_totalregistros.Text).ToString(); }
            else m_apoyo = "Mejores";
            if (m_nombres == Globales.m_clientes) formC.m_parametros[1] = new Microsoft.Reporting.WinForms.ReportParameter("Reporte", m_apoyo + " clientes");
            else formC.m_parametros[1] = new Microsoft.Reporting.WinForms.ReportParameter("Reporte", m_apoyo + " proveedores");
            formC.m_parametros[2] = new Microsoft.Reporting.WinForms.ReportParameter("MesInicial", t_mesini.Text + " / " + t_anioini.Text);
            formC.m_parametros[3] = new Microsoft.Reporting.WinForms.ReportParameter("MesFinal", t_mesfin.Text + " / " + t_aniofin.Text);
            formC.m_parametros[4] = new Microsoft.Reporting.WinForms.ReportParameter("Carpeta", Globales.m_paramcarpeta);
            // Modal, so the viewer is disposed only after the user closes it.
            formC.ShowDialog();
            formC.Dispose();
        }
        private void b_cancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Round-tripping through Int64 normalizes the text, so 007 becomes 7. Zero, negatives and
        /// values above int.MaxValue are cleared so the later Convert.ToInt32 calls cannot
        /// overflow; a ten-digit number such as 3000000000 fits in Int64 but is rejected here.
        /// </summary>
        private void t_totalregistros_Leave(object sender, EventArgs e)
        {
            if (t_totalregistros.Text.Trim() != "")
            {
                t_totalregistros.Text = Convert.ToInt64(t_totalregistros.Text).ToString();
            }
            if (t_totalregistros.Text.Trim() != "" && (Convert.ToInt64(t_totalregistros.Text) <= 0 || Convert.ToInt64(t_totalregistros.Text) > int.MaxValue))
            {
                MessageBox.Show("Indique un valor mayor a cero ó puede dejar vacio el campo", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                t_totalregistros.Text = "";
            }
        }

        /// <summary>
        /// Enter moves focus to Aceptar instead of being typed; other keys are passed to
        /// function.SoloEnteros.
        /// </summary>
        private void t_totalregistros_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Globales.ENTER) b_aceptar.Focus();
            else function.SoloEnteros(sender, e);
        }

        /// <summary>
        /// Enter walks the fields in order: start month, start year, end month, end year, row
        /// limit, then Aceptar.
        /// </summary>
        private void t_mesini_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Globales.ENTER)t_anioini.Focus();
        }

        private void t_anioini_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Globales.ENTER) t_mesfin.Focus();
        }

        private void t_mesfin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Globales.ENTER) t_aniofin.Focus();
        }

        private void t_aniofin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Globales.ENTER) t_totalregistros.Focus();
        }
    }
}
