/*
 * Lists the pólizas of one kind for the configured period and lets the user add, edit or delete
 * them. The caller must set m_tipopoliza and m_tipoasiento before showing the form, because both
 * are used as table names in every query. On Load the form picks a title and row color from the
 * kind, reads year and month from the first row of opciones, adds three grid columns and binds the
 * query result. Add and edit open other dialogs with the same tables and period and reload the
 * grid afterwards. Delete removes only the header row when it has no entries; otherwise it removes
 * the entries and their linked records inside one transaction before the header.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace MiviTra
{
    public partial class formPolizas : Form
    {
        public formPolizas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Table holding the policy headers. Load compares it with "polizasdiario",
        /// "polizasingreso" and "polizasegreso"; any other value keeps the designer title and the
        /// default alternating row color.
        /// </summary>
        public string m_tipopoliza;
        /// <summary>
        /// Table holding the entries of each policy. Delete also maps it to the one-letter
        /// tipoasiento code used in the link tables.
        /// </summary>
        public string m_tipoasiento;
        /// <summary>
        /// Filled by CargaPeriodo from opciones, so any value the caller sets here is overwritten
        /// on Load.
        /// </summary>
        public string m_mes;
        /// <summary>
        /// Stays null when CargaPeriodo cannot read a period, which Load uses as the signal to
        /// close.
        /// </summary>
        public string m_anio;

        /// <summary>
        /// The order matters: the period must be loaded before ListaPolizas builds its WHERE
        /// clause, and the columns must exist before binding so the bound data fills them.
        /// </summary>
        private void formPólizas_Load(object sender, EventArgs e)
        {

            if (m_tipopoliza == "polizasdiario")
            {
                this.Text = "Pólizas diario";
                GridPolizas.AlternatingRowsDefaultCellStyle.BackColor = Color.PowderBlue;
            }

            if (m_tipopoliza == "polizasingreso")
            {
                this.Text = "Pólizas ingreso";
                GridPolizas.AlternatingRowsDefaultCellStyle.BackColor = Color.Ivory;
            }

            if (m_tipopoliza == "polizasegreso")
            {
                this.Text = "Pólizas egreso";
                GridPolizas.AlternatingRowsDefaultCellStyle.BackColor = Color.Honeydew;
            }

            CargaPeriodo();
            // m_anio is still null when opciones has no rows or reading its anio column throws.
            // The error has already been shown, so the form closes before a query is built. A
            // failure after anio is read, such as a non-numeric mes, leaves m_anio set and loading
            // continues.
            if (m_anio == null) { Close(); return; }

            crea_columnas();

            ListaPolizas();

            if (GridPolizas.Rows.Count != 0) b_modificar.Enabled = b_Eliminar.Enabled = true;

        }

        /// <summary>
        /// The three columns carry DataPropertyName values that match the columns selected in
        /// ListaPolizas, so binding fills them. Their Name values are the keys that modify, delete
        /// and TieneAsientos read from CurrentRow.
        /// </summary>
        private void crea_columnas()
        {
            GridPolizas.RowHeadersVisible = false;

            DataGridViewTextBoxColumn folio = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn fecha = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn concepto = new DataGridViewTextBoxColumn();


            folio.Name = "folio";
            folio.DataPropertyName = "folio";
            folio.HeaderText = "Folio";
            folio.Width = 150;
            folio.SortMode = DataGridViewColumnSortMode.NotSortable;

            fecha.Name = "fecha";
            fecha.DataPropertyName = "fecha";
            fecha.HeaderText = "Fecha";
            fecha.Width = 100;
            // "d" is the short-date standard format, so the time part is hidden and the date
            // follows the current culture.
            fecha.DefaultCellStyle.Format = "d";
            fecha.SortMode = DataGridViewColumnSortMode.NotSortable;

            concepto.Name = "concepto";
            concepto.DataPropertyName = "concepto";
            concepto.HeaderText = "Concepto";
            concepto.Width = 400;
            concepto.SortMode = DataGridViewColumnSortMode.NotSortable;

            GridPolizas.Columns.AddRange(new DataGridViewTextBoxColumn[] { folio, fecha, concepto });

        }

        /// <summary>
        /// Reads only the first row of opciones. Errors are shown in a message box and not
        /// rethrown. Example: mes "13" shows Globales.m_mestrece in t_mes, while mes "3" shows
        /// function.letras_mes(3).
        /// </summary>
        private void CargaPeriodo()
        {

            DataTable t_opciones = (DataTable)function.inicia("SELECT * FROM opciones", "opciones");

            if (t_opciones.Rows.Count > 0)
            {
                try
                {
                    m_anio = t_opciones.Rows[0]["anio"].ToString();
                    m_mes = t_opciones.Rows[0]["mes"].ToString();

                    t_anio.Text = t_opciones.Rows[0]["anio"].ToString();
                    // Convert.ToInt32 throws on non-numeric text. The catch block then shows the
                    // message, but m_anio and m_mes are already assigned.
                    if (Convert.ToInt32(m_mes) == 13)
                        t_mes.Text = Globales.m_mestrece;
                    else
                        t_mes.Text = function.letras_mes(Convert.ToInt32(m_mes));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else
            {
                MessageBox.Show("Error: no se ha configurado ningún período.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }


        /// <summary>
        /// Rebinding replaces the previous DataSource, so the grid is refreshed in full. The edit
        /// and delete buttons are enabled only when at least one row exists, because their handlers
        /// read CurrentRow.
        /// </summary>
        private void ListaPolizas()
        {
            GridPolizas.DataSource = (DataTable)function.inicia("SELECT folio,fecha,concepto FROM " + m_tipopoliza + " WHERE anio=" + m_anio.ToString() + " AND mes=" + m_mes.ToString() + " ORDER BY folio", m_tipopoliza);
            
            if (GridPolizas.Rows.Count == 0)
                b_modificar.Enabled = b_Eliminar.Enabled = false;
            else
                b_modificar.Enabled = b_Eliminar.Enabled = true;
            
        }

        private void b_agregar_Click(object sender, EventArgs e)
        {

            // Allowed while today is on or before Globales.mp_licenciafecha2, or at any date when
            // the key equals the demo key.
            if (DateTime.Today <= Globales.mp_licenciafecha2 || Globales.mp_clave == Globales.m_clienteDEMO)
            {

                if (Globales.mp_clave == Globales.m_clienteDEMO)
                {

                    // Counts only the rows shown, which are the pólizas of this kind and period.
                    // With 9 rows, 9+1=10 passes; with 10 rows, 10+1=11 is refused.
                    if (GridPolizas.Rows.Count + 1 > 10)
                    {
                        MessageBox.Show("Solo se permite agregar como máximo 10 pólizas en la versión DEMO.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;

                    }

                }


                formPolizasAgregar _agregar = new formPolizasAgregar();
                _agregar.m_tipopoliza = m_tipopoliza;
                _agregar.m_tipoasiento = m_tipoasiento;
                _agregar.m_anio = m_anio;
                _agregar.m_mes = m_mes;
                _agregar.ShowDialog();

                // Any result other than Cancel, including OK, triggers a reload.
                if (_agregar.DialogResult != DialogResult.Cancel) ListaPolizas();

            }
            else
            {
                MessageBox.Show("Licencia de software vencida.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Same license rule as add, without the demo limit. The selected row's folio, fecha and
        /// concepto are passed as text. fecha uses ToString of the stored value, not the "d"
        /// display format.
        /// </summary>
        private void b_modificar_Click(object sender, EventArgs e)
        {

            if (DateTime.Today <= Globales.mp_licenciafecha2 || Globales.mp_clave == Globales.m_clienteDEMO)
            {
                formPolizaAsientos _formpolizaasientos = new formPolizaAsientos();
                _formpolizaasientos.m_tipopoliza = m_tipopoliza;
                _formpolizaasientos.m_tipoasiento = m_tipoasiento;
                _formpolizaasientos.m_anio = m_anio;
                _formpolizaasientos.m_mes = m_mes;
                _formpolizaasientos.m_folio = GridPolizas.CurrentRow.Cells["folio"].Value.ToString();
                _formpolizaasientos.m_fecha = GridPolizas.CurrentRow.Cells["fecha"].Value.ToString();
                _formpolizaasientos.m_conceptopoliza = GridPolizas.CurrentRow.Cells["concepto"].Value.ToString();
                _formpolizaasientos.ShowDialog();

                // Unlike add, the grid is reloaded only on OK.
                if (_formpolizaasientos.DialogResult == DialogResult.OK) ListaPolizas();

            }
            else
            {
                MessageBox.Show("Licencia de software vencida.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }


        }

        private void b_Eliminar_Click(object sender, EventArgs e)
        {

            // Chooses between two paths. A policy with entries goes through the transactional
            // cascade, and one without entries is deleted with a single statement.
            if (TieneAsientos())
            {
                if (MessageBox.Show("¿Está seguro que desea eliminar la póliza seleccionada, ya que tiene tiene registrado asientos que también serán eliminados?", "¿Borrar registro?", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    TransactionGlobal _myTransaction = new TransactionGlobal();

                    if (_myTransaction.BeginTransaction())
                    {
                        String consultasql;

                        // Loads every entry of the selected folio in this period inside the
                        // transaction. Their id values key the link-table deletes below.
                        consultasql = "SELECT * FROM " + m_tipoasiento + " WHERE anio=" + m_anio + " AND mes=" + m_mes + " AND folio=" + GridPolizas.CurrentRow.Cells["folio"].Value.ToString();
                        DataTable t_asientodiario = _myTransaction.EjecutaSelectTransaction(consultasql, "asientos");
                        if (t_asientodiario != null)
                        {

                            // Maps the entry table to the code stored in the link tables. Any
                            // other m_tipoasiento leaves tipo empty.
                            string tipo = "";
                            if (m_tipoasiento == "asientosdiario") tipo = "D";
                            if (m_tipoasiento == "asientosingreso") tipo = "I";
                            if (m_tipoasiento == "asientosegreso") tipo = "E";

                            // Elimina relación asiento de póliza con cfdis nacionales
                            foreach (DataRow _row in t_asientodiario.Rows)
                            {

                                // Any failed command returns at once, before CommitTransaction is
                                // reached and before the grid is reloaded.
                                consultasql = "DELETE from asientocfdis WHERE asiento=" + _row["id"].ToString() + " AND tipoasiento='" + tipo + "'";
                                if (!_myTransaction.EjecutaCommandTransaction(consultasql)) { return; }

                                // Elimina relación asiento de póliza con transferencias 
                                consultasql = "SELECT transferencias.id FROM asientotransferencias INNER JOIN transferencias ON asientotransferencias.id=transferencias.id " +
                                              "WHERE asiento=" + _row["id"].ToString() + " AND tipoasiento='" + tipo + "'";

                                // The ids are read through the link table before its rows are
                                // deleted, since the link rows are the only path from an entry to
                                // its transfers. A null result ends the delete the same way a
                                // failed command does.
                                DataTable t_transferencias = _myTransaction.EjecutaSelectTransaction(consultasql, "transferencias");
                                if (t_transferencias != null)
                                {
                                    foreach (DataRow _rowtransfer in t_transferencias.Rows)
                                    {
                                        // Each linked transfer record is deleted by id first, and
                                        // then the link rows for this entry and tipo are deleted.
                                        if (!_myTransaction.EjecutaCommandTransaction("DELETE FROM transferencias WHERE id=" + _rowtransfer["id"].ToString())) { return; }
                                    }

                                    consultasql = "DELETE FROM asientotransferencias WHERE asiento=" + _row["id"].ToString() + " AND tipoasiento='" + tipo + "'";
                                    if (!_myTransaction.EjecutaCommandTransaction(consultasql)) { return; }
                                }
                                else
                                    return;




                                // Elimina relación asiento de póliza con cheques 
                                consultasql = "SELECT cheques.id FROM asientocheques INNER JOIN cheques ON asientocheques.id=cheques.id " +
                                            "WHERE asiento=" + _row["id"].ToString() + " AND tipoasiento='" + tipo + "'";

                                // Cheques follow the same pattern as transfers: select ids through
                                // the link, delete the records, then delete the links.
                                DataTable t_cheques = _myTransaction.EjecutaSelectTransaction(consultasql, "cheques");
                                if (t_cheques != null)
                                {
                                    foreach (DataRow _rowcheques in t_cheques.Rows)
                                    {
                                        if (!_myTransaction.EjecutaCommandTransaction("DELETE FROM cheques WHERE id=" + _rowcheques["id"].ToString())) { return; }
                                    }
                                    consultasql = "DELETE FROM asientocheques WHERE asiento=" + _row["id"].ToString() + " AND tipoasiento='" + tipo + "'";
                                    if (!_myTransaction.EjecutaCommandTransaction(consultasql)) { return; }

                                }
                                else
                                    return;

                                // Elimina relación asiento de póliza con comprobantesextranjeros 
                                consultasql = "SELECT comprobantesextranjeros.id FROM asientocomprobantesextranjeros INNER JOIN comprobantesextranjeros ON asientocomprobantesextranjeros.id=comprobantesextranjeros.id " +
                                            "WHERE asiento=" + _row["id"].ToString() + " AND tipoasiento='" + tipo + "'";

                                // Same pattern for foreign receipts.
                                DataTable t_comprobantesextranjeros = _myTransaction.EjecutaSelectTransaction(consultasql, "comprobantesextranjeros");
                                if (t_comprobantesextranjeros != null)
                                {
                                    foreach (DataRow _rowcomprobantesextranjeros in t_comprobantesextranjeros.Rows)
                                    {
                                        if (!_myTransaction.EjecutaCommandTransaction("DELETE FROM comprobantesextranjeros WHERE id=" + _rowcomprobantesextranjeros["id"].ToString())) { return; }
                                    }
                                    consultasql = "DELETE FROM asientocomprobantesextranjeros WHERE asiento=" + _row["id"].ToString() + " AND tipoasiento='" + tipo + "'";
                                    if (!_myTransaction.EjecutaCommandTransaction(consultasql)) { return; }

                                }
                                else
                                    return;

                                // Elimina relación asiento de póliza con otrosmetodospago 
                                consultasql = "SELECT otrosmetodospago.id FROM asientootrosmetodospago INNER JOIN otrosmetodospago ON asientootrosmetodospago.id=otrosmetodospago.id " +
                                            "WHERE asiento=" + _row["id"].ToString() + " AND tipoasiento='" + tipo + "'";

                                // Same pattern for other payment methods. This is the last link
                                // type cleared for each entry.
                                DataTable t_otrosmetodospago = _myTransaction.EjecutaSelectTransaction(consultasql, "otrosmetodospago");
                                if (t_otrosmetodospago != null)
                                {
                                    foreach (DataRow _rowotrosmetodospago in t_otrosmetodospago.Rows)
                                    {
                                        if (!_myTransaction.EjecutaCommandTransaction("DELETE FROM otrosmetodospago WHERE id=" + _rowotrosmetodospago["id"].ToString())) { return; }
                                    }
                                    consultasql = "DELETE FROM asientootrosmetodospago WHERE asiento=" + _row["id"].ToString() + " AND tipoasiento='" + tipo + "'";
                                    if (!_myTransaction.EjecutaCommandTransaction(consultasql)) { return; }

                                }
                                else
                                    return;

                            }
                        }
                        else
                            return;



                        // The entries are deleted only after all their links, and the header row
                        // after the entries. CommitTransaction runs only when every step
                        // succeeded.
                        consultasql = "DELETE FROM " + m_tipoasiento + " WHERE (anio=" + m_anio + " AND mes=" + m_mes + " AND folio=" + GridPolizas.CurrentRow.Cells["folio"].Value.ToString() + ")";
                        if (!_myTransaction.EjecutaCommandTransaction(consultasql)) { return; }
                        consultasql = "DELETE FROM " + m_tipopoliza + " WHERE (anio=" + m_anio + " AND mes=" + m_mes + " AND folio=" + GridPolizas.CurrentRow.Cells["folio"].Value.ToString() + ")";
                        if (!_myTransaction.EjecutaCommandTransaction(consultasql)) { return; }

                        _myTransaction.CommitTransaction();

                        ListaPolizas();

                    }

                }


            }
            else
            {

                if (MessageBox.Show("¿Está seguro que desea eliminar la póliza seleccionada?", "¿Borrar registro?", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    string consultasql;
                    // This path has no transaction and no check of the result. The grid is
                    // reloaded either way.
                    consultasql = "DELETE FROM " + m_tipopoliza + " WHERE (anio=" + m_anio + " AND mes=" + m_mes + " AND folio=" + GridPolizas.CurrentRow.Cells["folio"].Value.ToString() + ")";
                    AdministradorBD.EjecutarSql(consultasql);
                    ListaPolizas();


                }

            }

        }

        /// <summary>
        /// Returns true when at least one row in the entry table has the same year, month and folio
        /// as the selected policy. It reads CurrentRow, so a row must be selected.
        /// </summary>
        private Boolean TieneAsientos()
        {
            DataTable t_datos;
            string consultasql;

            consultasql = "SELECT * FROM " + m_tipoasiento + " WHERE (anio=" + m_anio + " AND mes=" + m_mes + " AND folio=" + GridPolizas.CurrentRow.Cells["folio"].Value.ToString() + ")";
            t_datos = (DataTable)function.inicia(consultasql, m_tipoasiento);

            if (t_datos.Rows.Count != 0)
                return true;
            else
                return false;
        }

        private void GridPolizas_DoubleClick(object sender, EventArgs e)
        {
            // The row count is checked because b_modificar_Click reads CurrentRow. The license
            // check still happens inside that handler.
            if (GridPolizas.Rows.Count > 0)
            {
                b_modificar_Click(sender, e);
            }
        }

        /// <summary>
        /// b_salir is also the form's CancelButton, so pressing Escape reaches this handler as
        /// well.
        /// </summary>
        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void GridPolizas_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
    }
}
