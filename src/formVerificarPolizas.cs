/*
 * Lists the pólizas of the configured period whose summed cargos and abonos differ, and opens the
 * selected one for editing. Load first reads year and month from the opciones table, then builds
 * the grid columns, then picks the first póliza type, which sets the header and entry table names
 * and runs the query. The fields m_tipopoliza, m_tipoasiento, m_anio and m_mes are shared by the
 * query and the editing form, so the period and type must be set before any search. Whenever the
 * editing dialog closes, the list is queried again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MiviTra;

namespace MiviTra
{
    public partial class formVerificarPolizas : Form
    {
        /// <summary>
        /// Header and entry table names set by the type combo, plus year and month strings from the
        /// opciones row; all are spliced into the SQL text and handed to formPolizaAsientos.
        /// </summary>
        public string m_tipopoliza, m_tipoasiento, m_mes, m_anio;

        public formVerificarPolizas()
        {
            InitializeComponent();
        }

        private void formVerificarPolizas_Load(object sender, EventArgs e)
        {
            CargaPeriodo();
            crea_columnas();
            // Moving from the initial index -1 to 0 raises SelectedIndexChanged, which sets the
            // table names and already runs the search; the next line runs it a second time.
            t_tipopoliza.SelectedIndex = 0;
            BuscPolizasDescuadradas();

            if (GridPolizas.Rows.Count != 0)
                b_modificar.Enabled = true;
        }

        private void crea_columnas()
        {
            GridPolizas.RowHeadersVisible = false;
            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col4 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col5 = new DataGridViewTextBoxColumn();

            // Column Names "folio", "fecha" and "concepto" are the keys b_modificar_Click reads
            // from the current row, and each DataPropertyName matches a column alias produced by
            // the query.
            col1.Name = "folio";
            col1.DataPropertyName = "folio";
            col1.HeaderText = "Folio";
            col1.Width = 130;
            col1.SortMode = DataGridViewColumnSortMode.NotSortable;
            col2.Name = "fecha";
            col2.DataPropertyName = "fecha";
            col2.HeaderText = "Fecha";
            col2.Width = 100;
            // "d" is a short date and "c" is currency, both formatted with the current culture.
            col2.DefaultCellStyle.Format = "d";
            col2.SortMode = DataGridViewColumnSortMode.NotSortable;
            col3.Name = "concepto";
            col3.DataPropertyName = "concepto";
            col3.HeaderText = "Concepto";
            col3.Width = 300;
            col3.SortMode = DataGridViewColumnSortMode.NotSortable;
            col4.Name = "sumcargos";
            col4.DataPropertyName = "sumcargos";
            col4.HeaderText = "Cargos";
            col4.Width = 100;
            col4.DefaultCellStyle.Format = "c";
            col4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            col4.SortMode = DataGridViewColumnSortMode.NotSortable;
            col5.Name = "sumabonos";
            col5.DataPropertyName = "sumabonos";
            col5.HeaderText = "Abonos";
            col5.Width = 100;
            col5.DefaultCellStyle.Format = "c";
            col5.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            col5.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.GridPolizas.Columns.AddRange(new DataGridViewTextBoxColumn[] { col1, col2, col3, col4, col5});
        }

        private void CargaPeriodo()
        {
            // Only the first row of opciones is read; if the table is empty, the period fields
            // stay null.
            var table = (System.Data.DataTable)function.inicia("SELECT * FROM opciones", "opciones");
            if (table.Rows.Count > 0)
            {
                try
                {
                    m_anio = table.Rows[0]["anio"].ToString();
                    m_mes = table.Rows[0]["mes"].ToString();
                    t_anio.Text = table.Rows[0]["anio"].ToString();
                    // m_anio and m_mes are assigned before this conversion, so a non-numeric month
                    // throws here, goes to the catch below, and leaves t_mes empty.
                    t_mes.Text = function.letras_mes(Convert.ToInt32(m_mes));
                }
               catch (Exception e)
              {
                    MessageBox.Show(e.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
              }
            }
            else
                MessageBox.Show("Error: no se ha configurado ningún período.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void BuscPolizasDescuadradas()
        {
            string sql;

            // Joins each póliza header to its entries on folio, mes and anio, limits the rows to
            // the configured period, sums cargo and abono per póliza and keeps only unequal
            // totals; for example, cargos of 1500 against abonos of 1200 are listed, while 1000
            // against 1000 are not.
            sql = "SELECT " + m_tipopoliza + ".folio, fecha, " + m_tipopoliza + @".concepto, SUM(" + m_tipoasiento + ".cargo) AS sumcargos, SUM(" + m_tipoasiento + ".abono) AS sumabonos " +
            "FROM " + m_tipopoliza + " INNER JOIN " + m_tipoasiento + " ON ( " + m_tipopoliza + ".folio = " + m_tipoasiento + ".folio) " +
            "AND (" + m_tipopoliza + ".mes = " + m_tipoasiento + ".mes) AND (" + m_tipopoliza + ".anio = " + m_tipoasiento + ".anio) " +
             "WHERE (" + m_tipopoliza + ".anio=" + m_anio + " AND " + m_tipopoliza + ".mes=" + m_mes + ") " +
            "GROUP BY " + m_tipopoliza + ".folio, fecha, " + m_tipopoliza + ".concepto HAVING SUM(" + m_tipoasiento + ".cargo) <> SUM(" + m_tipoasiento + ".abono)";

            GridPolizas.DataSource = (System.Data.DataTable)function.inicia(sql, "polizasdescuadradas");
            // Modificar is enabled only while at least one unbalanced póliza is shown.
            if (GridPolizas.Rows.Count == 0)
            {
                b_modificar.Enabled = false;
            }
            else
            {
                b_modificar.Enabled = true;
            }
        }

        private void t_tipopoliza_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The text is compared with the literal items set in the designer; text that matches
            // none keeps the previous table names.
            if (t_tipopoliza.Text == "Pólizas diario")
            {
                m_tipopoliza = "polizasdiario";
                m_tipoasiento = "asientosdiario";
            }

            if (t_tipopoliza.Text == "Pólizas ingreso")
            {
                m_tipopoliza = "polizasingreso";
                m_tipoasiento = "asientosingreso";
            }

            if (t_tipopoliza.Text == "Pólizas egreso")
            {
                m_tipopoliza = "polizasegreso";
                m_tipoasiento = "asientosegreso";
            }

            BuscPolizasDescuadradas();
        }

        private void b_agregar_Click(object sender, EventArgs e)
        {
            BuscPolizasDescuadradas();
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void b_modificar_Click(object sender, EventArgs e)
        {
            // With no rows, CurrentRow would be null and the cell reads below would fail.
            if (GridPolizas.Rows.Count == 0) return;

            formPolizaAsientos F = new formPolizaAsientos();
            F.m_tipopoliza = m_tipopoliza;
            F.m_tipoasiento = m_tipoasiento;
            F.m_anio = m_anio;
            F.m_mes = m_mes;
            F.m_folio = GridPolizas.CurrentRow.Cells["folio"].Value.ToString();
            F.m_fecha = GridPolizas.CurrentRow.Cells["fecha"].Value.ToString();
            F.m_conceptopoliza = GridPolizas.CurrentRow.Cells["concepto"].Value.ToString();
            // The dialog is modal; the search runs again afterwards so balanced pólizas drop out
            // of the list and the button state is updated.
            F.ShowDialog();
            BuscPolizasDescuadradas();
        }

        private void GridPolizas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-click reuses the edit path, which acts on CurrentRow rather than on
            // e.RowIndex.
            b_modificar_Click(sender, e);
        }
    }
}
