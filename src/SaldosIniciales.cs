/*
 * Shows the opening balance of each account for the period stored in the opciones table, and lets
 * the user add, modify, delete and print those balances. On load, the period is read first, then
 * the grid columns are built and the balances listed. Every add, modify or delete reloads the list
 * through ListaSaldosIniciales, which also re-enables the buttons and recomputes the creditor (A)
 * and debtor (D) totals. The total boxes reformat themselves in their TextChanged handlers, and
 * closing compares the two formatted totals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MiviTra
{
    public partial class formSaldosIniciales : Form
    {
        #region DECLARACIÓN DE VARIABLES PUBLICAS
        /// <summary>
        /// Filled by CargaPeriodo from the opciones row and concatenated as-is into every SQL
        /// statement here; the month can be 13.
        /// </summary>
        public string m_mes;
        public string m_anio;
        #endregion

        public formSaldosIniciales()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wired to the Aceptar button. It compares the totals as formatted text, which works
        /// because both boxes pass through the same formatting. Answering No to the warning leaves
        /// the form open.
        /// </summary>
        private void b_salir_Click(object sender, EventArgs e)
        {
            if( t_totalacreedor.Text!=t_totaldeudor.Text)
            {
                if (MessageBox.Show("La suma saldos iniciales de acreedores(A) no coincide con la suma  del de deudores(D). ¿Desea continuar?", Globales.mp_titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    Close();
                }
            }
            else
            {
                Close();
            }
            
        }

        /// <summary>
        /// CargaPeriodo must run first because the column setup and the query both need the period.
        /// If no period row exists, m_anio stays null and the form closes before any grid work.
        /// </summary>
        private void formSaldosIniciales_Load(object sender, EventArgs e)
        {
            GridSaldosIniciales.AlternatingRowsDefaultCellStyle.BackColor = Color.Linen;
            CargaPeriodo();
            if (m_anio == null)
            {
                Close();
                return;
            }
            crea_columnas();
            ListaSaldosIniciales();
        }

        /// <summary>
        /// Each DataPropertyName matches a column of the listing query, so binding fills these
        /// columns. The Names cuenta, naturaleza and inicial are the keys later read by
        /// CalculaTotales, modify and delete. The balance column uses the currency format "c".
        /// </summary>
        private void crea_columnas()
        { 
            GridSaldosIniciales.RowHeadersVisible = false;
      
            DataGridViewTextBoxColumn m_cuenta = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn m_descripcion = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn m_naturaleza = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn m_saldo = new DataGridViewTextBoxColumn();

           
            m_cuenta.Name = "cuenta";
            m_cuenta.DataPropertyName = "cuenta";
            m_cuenta.HeaderText = "Cuenta";
            m_cuenta.Width = 150;
            m_cuenta.SortMode = DataGridViewColumnSortMode.NotSortable;
 
            m_descripcion.Name = "descripcion";
            m_descripcion.DataPropertyName = "descripcion";
            m_descripcion.HeaderText = "Descripcion";
            m_descripcion.Width = 350;
            m_descripcion.DefaultCellStyle.Format = "d";
            m_descripcion.SortMode = DataGridViewColumnSortMode.NotSortable;

            m_naturaleza.Name = "naturaleza";
            m_naturaleza.DataPropertyName = "naturaleza";
            m_naturaleza.HeaderText = "Naturaleza";
            m_naturaleza.Width = 100;
            m_naturaleza.SortMode = DataGridViewColumnSortMode.NotSortable;

            m_saldo.Name = "inicial";
            m_saldo.DataPropertyName = "inicial";
            m_saldo.HeaderText = "Saldo inicial";
            m_saldo.Width = 100;
            m_saldo.DefaultCellStyle.Format = "c";
            m_saldo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            m_saldo.SortMode = DataGridViewColumnSortMode.NotSortable;

            GridSaldosIniciales.Columns.AddRange(new DataGridViewTextBoxColumn[] { m_cuenta, m_descripcion, m_naturaleza, m_saldo });
        }

        /// <summary>
        /// Only the first row of opciones is used. Month 13 is shown with Globales.m_mestrece
        /// instead of a month name. m_anio is assigned before the month conversion, so a bad month
        /// reports the error but still lets the form load.
        /// </summary>
        private void CargaPeriodo()
        {
            DataTable dtperiodo = (DataTable)function.inicia("SELECT * FROM opciones", "opciones");
            if (dtperiodo.Rows.Count > 0)
            {
                try
                {
                    m_anio = dtperiodo.Rows[0]["anio"].ToString();
                    m_mes = dtperiodo.Rows[0]["mes"].ToString();
                    t_anio.Text = dtperiodo.Rows[0]["anio"].ToString();
                    if (Convert.ToInt32(m_mes) == 13)
                        t_mes.Text = Globales.m_mestrece;
                    else
                        t_mes.Text = function.letras_mes(Convert.ToInt32(m_mes));
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
                MessageBox.Show("Error: no se ha configurado ningún período.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Modify and delete are enabled only when rows exist, which keeps CurrentRow non-null for
        /// their handlers.
        /// </summary>
        private void ListaSaldosIniciales()
        {
            //*** se le asigna el DATASET a el GRID CONFIGURADO ***
            GridSaldosIniciales.DataSource = (DataTable)function.inicia("SELECT cuentas.cuenta,descripcion,naturaleza,saldos.inicial FROM cuentas INNER JOIN saldos ON cuentas.cuenta=saldos.cuenta WHERE anio=" + m_anio + " AND mes=" + m_mes + " ORDER BY cuentas.cuenta", "saldos");
            //*** Deshabilita botones si no existen registros ***
            if (GridSaldosIniciales.Rows.Count == 0)
                b_Eliminar.Enabled = b_modificar.Enabled = false;
            else
                b_Eliminar.Enabled = b_modificar.Enabled = true;

            CalculaTotales();
 
            
        }

        /// <summary>
        /// Balances are summed by nature: rows marked "A" go to TotalA, rows marked "D" go to
        /// TotalD, and any other value is ignored. For example, A 100, A 50.5 and D 150.5 give
        /// 150.5 for each total, so the closing check passes. Assigning Text fires the TextChanged
        /// formatting below.
        /// </summary>
        private void CalculaTotales()
        {
            Decimal TotalA = 0, TotalD = 0;
            foreach (DataGridViewRow Fila in GridSaldosIniciales.Rows)
            {
                if (Fila.Cells["naturaleza"].Value.ToString() == "A")
                    TotalA += Convert.ToDecimal(Fila.Cells["inicial"].Value);
                if (Fila.Cells["naturaleza"].Value.ToString()=="D")
                    TotalD += Convert.ToDecimal(Fila.Cells["inicial"].Value);
            }
            t_totalacreedor.Text = TotalA.ToString();
            t_totaldeudor.Text = TotalD.ToString();
        }

        /// <summary>
        /// The dialog receives the current period, and the list is reloaded only when it returns
        /// OK.
        /// </summary>
        private void b_agregar_Click(object sender, EventArgs e)
        {
            formSaldosInicialesAgregar m_agregar = new formSaldosInicialesAgregar();
            m_agregar.m_funcion = Globales.m_agregar;
            m_agregar.m_anio = m_anio;
            m_agregar.m_mes = m_mes;
            m_agregar.ShowDialog();
            if (m_agregar.DialogResult == DialogResult.OK)
            {
                ListaSaldosIniciales();
            }
        }

        /// <summary>
        /// The selected row's account, description and balance are passed so the dialog can edit
        /// that record. The list is refreshed only on OK.
        /// </summary>
        private void b_modificar_Click(object sender, EventArgs e)
        {
            formSaldosInicialesAgregar m_modificar = new formSaldosInicialesAgregar();
            m_modificar.m_funcion = Globales.m_modificar;
            m_modificar.m_anio = m_anio;
            m_modificar.m_mes = m_mes;
            m_modificar.m_cuenta = GridSaldosIniciales.CurrentRow.Cells["cuenta"].Value.ToString(); ;
            m_modificar.m_descripcion = GridSaldosIniciales.CurrentRow.Cells["descripcion"].Value.ToString();
            m_modificar.m_saldo = GridSaldosIniciales.CurrentRow.Cells["inicial"].Value.ToString();
            m_modificar.ShowDialog();
            if (m_modificar.DialogResult == DialogResult.OK)
                ListaSaldosIniciales();
        }

        /// <summary>
        /// The row is deleted by period and account. Single quotes in the account are doubled so
        /// the value stays inside the SQL string literal.
        /// </summary>
        private void b_Eliminar_Click(object sender, EventArgs e)
        {
            //** MENSAJE DE ASEGURAR PARA BORRAR REGISTRO, RESPUESTA SI******
            if (MessageBox.Show("¿Está seguro que desea eliminar el registro seleccionado?", "¿Borrar registro?", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
            {
                //***** ELIMINO EL REGISTRO DONDE COINCIDE CON LA POSICION DEL CURSOR EN GRID PARAMETROS *****
                string sql = "DELETE FROM saldos WHERE anio=" + m_anio + " AND mes=" + m_mes + " AND cuenta='" + GridSaldosIniciales.CurrentRow.Cells["cuenta"].Value.ToString().Replace("'", "''") + "'";
                AdministradorBD.EjecutarSql(sql);
                ListaSaldosIniciales();
            }
        }

        /// <summary>
        /// An empty box becomes "0". A value outside Globales.m_MinMoneda to m_MaxMoneda is reset
        /// to "0". Otherwise the value is rewritten with the "########,0.00" pattern, so with a
        /// comma group separator 1234.5 becomes "1,234.50". Each assignment raises this event
        /// again.
        /// </summary>
        private void t_totalacreedor_TextChanged(object sender, EventArgs e)
        {
            if (t_totalacreedor.Text == "")
                t_totalacreedor.Text = "0";
            if (function.isDecimal(t_totalacreedor.Text))
            {
                if (Convert.ToDecimal(t_totalacreedor.Text) < Globales.m_MinMoneda || Convert.ToDecimal(t_totalacreedor.Text) > Globales.m_MaxMoneda)
                    t_totalacreedor.Text = "0";
                else
                    t_totalacreedor.Text = Convert.ToDecimal(t_totalacreedor.Text).ToString("########,0.00");
            }
        }

        /// <summary>
        /// Same rules as the creditor total: empty becomes "0", an out-of-range value becomes "0",
        /// and a valid value is reformatted with two decimals.
        /// </summary>
        private void t_totaldeudor_TextChanged(object sender, EventArgs e)
        {
            if (t_totaldeudor.Text == "")
                t_totaldeudor.Text = "0";
            if (function.isDecimal(t_totaldeudor.Text))
            {
                if (Convert.ToDecimal(t_totaldeudor.Text) < Globales.m_MinMoneda || Convert.ToDecimal(t_totaldeudor.Text) > Globales.m_MaxMoneda)
                    t_totaldeudor.Text = "0";
                else
                    t_totaldeudor.Text = Convert.ToDecimal(t_totaldeudor.Text).ToString("########,0.00");
            }
        }

        /// <summary>
        /// Uses the same query as the grid listing, so the printed rows match what is shown.
        /// </summary>
        private void b_imprimir_Click(object sender, EventArgs e)
        {
            string m_sql = "SELECT cuentas.cuenta,descripcion,naturaleza,saldos.inicial FROM cuentas INNER JOIN saldos ON cuentas.cuenta=saldos.cuenta WHERE anio=" + m_anio + " AND mes=" + m_mes + " ORDER BY cuentas.cuenta";
            CrearReporte(m_sql);
        }

        /// <summary>
        /// The seven parameter names must match those declared in rvSaldosIniciales.rdlc. The
        /// totals are passed as their already formatted text, and the month as the displayed name.
        /// </summary>
        private void CrearReporte(string m_sql)
        {
            formVisorReporte reporte = new formVisorReporte();
            reporte.m_nomreporte = "rvSaldosIniciales.rdlc";
            reporte.m_datasetreporte = "DSsaldos";
            DataTable m_datos = (DataTable)function.inicia(m_sql, "saldos");
            reporte.TablaOrigen = m_datos.Copy();
            reporte.m_parametros = new Microsoft.Reporting.WinForms.ReportParameter[7];
            reporte.m_parametros[0] = new Microsoft.Reporting.WinForms.ReportParameter("Empresa", Globales.m_nomempresa);
            reporte.m_parametros[1] = new Microsoft.Reporting.WinForms.ReportParameter("Reporte", this.Text);
            reporte.m_parametros[2] = new Microsoft.Reporting.WinForms.ReportParameter("Anio", m_anio);
            reporte.m_parametros[3] = new Microsoft.Reporting.WinForms.ReportParameter("Mes", t_mes.Text);
            reporte.m_parametros[4] = new Microsoft.Reporting.WinForms.ReportParameter("SaldoInicialA", t_totalacreedor.Text);
            reporte.m_parametros[5] = new Microsoft.Reporting.WinForms.ReportParameter("SaldoInicialD", t_totaldeudor.Text);
            reporte.m_parametros[6] = new Microsoft.Reporting.WinForms.ReportParameter("Carpeta", Globales.m_paramcarpeta);
            reporte.ShowDialog();
        }

        /// <summary>
        /// Opens the edit dialog only when the grid has rows, the same precondition the Modificar
        /// button keeps.
        /// </summary>
        private void GridSaldosIniciales_DoubleClick(object sender, EventArgs e)
        {
            if (GridSaldosIniciales.Rows.Count > 0)
                b_modificar_Click(sender, e);
        }
        
        
    }
}
