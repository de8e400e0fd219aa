/*
 * Shows and edits the entries of one accounting policy, identified by year, month and folio. The
 * caller fills the public m_ fields and then shows the form; Load copies them into the header
 * controls, builds the grid columns, loads the entries and sums them. Add and Modify open
 * formPolizaAsientosAgregar as a dialog and reload the grid when it returns OK. Modify first
 * copies the entry's linked CFDI, transfer, cheque, foreign-receipt and other-payment rows into
 * that dialog's tables. Delete removes the entry and those links in one transaction. Aceptar
 * checks the license date, the period and the balance, then writes header changes and closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace MiviTra
{
    public partial class formPolizaAsientos : Form
    {
        /// <summary>
        /// Name of the table holding policy headers. Load uses it to pick the window title, and
        /// ActualizaPoliza uses it as the UPDATE target by putting it straight into the SQL text.
        /// </summary>
        public string m_tipopoliza;
        public string m_tipoasiento;
        /// <summary>
        /// Kept as a string but parsed with Convert.ToInt32 in b_aceptar_Click, so it must hold a
        /// whole number; it is also concatenated into the SQL WHERE clauses.
        /// </summary>
        public string m_anio;
        /// <summary>
        /// Defaults to "1". The value 13 is a special period: Load shows Globales.m_mestrece
        /// instead of a month name, and b_aceptar_Click skips the period check for it.
        /// </summary>
        public string m_mes = "1";
        /// <summary>
        /// Passed to the add/modify dialog and used in the header UPDATE. The grid and report
        /// queries read t_folio.Text instead, which Load fills from this field.
        /// </summary>
        public string m_folio;
        /// <summary>
        /// The original concept text. ActualizaPoliza compares the edited text against it to decide
        /// whether anything must be written.
        /// </summary>
        public string m_conceptopoliza;
        /// <summary>
        /// The original date as text. It must parse with Convert.ToDateTime or Load throws;
        /// ActualizaPoliza reparses it to detect a changed date.
        /// </summary>
        public string m_fecha;

        /// <summary>
        /// The public fields are not set yet here, so they must be assigned after construction and
        /// before showing the form, because Load reads them.
        /// </summary>
        public formPolizaAsientos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If m_tipopoliza matches none of the three names, the designer title "Asientos de polizas
        /// &lt;tipo&gt;" stays. That title later becomes the report's "Reporte" parameter.
        /// </summary>
        private void formAsientosPoliza_Load(object sender, EventArgs e)
        {
            if (m_tipopoliza == "polizasdiario")
                this.Text = "Asiento de pólizas diario";
            if (m_tipopoliza=="polizasingreso")
                this.Text="Asiento de pólizas ingreso";
            if (m_tipopoliza=="polizasegreso")
                this.Text="Asiento de pólizas egreso";

            t_anio.Text = m_anio;
            // Month 13 has no calendar name, so it gets a label from Globales.m_mestrece. Months 1
            // to 12 go through function.letras_mes.
            if(Convert.ToInt32(m_mes)==13)
              t_mes.Text = Globales.m_mestrece;
            else
            t_mes.Text = function.letras_mes(Convert.ToInt16(m_mes));
            t_folio.Text = m_folio;
            // Throws if m_fecha is null or not a date, because Load has no guard around this
            // conversion.
            t_fecha.Value = Convert.ToDateTime(m_fecha);
            t_conceptopoliza.Text = m_conceptopoliza;

            // The columns must exist before the data is bound. CalculaTotales, b_modificar_Click
            // and b_Eliminar_Click read cells by these column names.
            crea_columnas();
            ListaAsientosPoliza();
            if (GridAsientosPoliza.Rows.Count != 0)
                b_modificar.Enabled = b_Eliminar.Enabled = true;

        }
        /// <summary>
        /// Builds ten unsortable text columns. Each column's DataPropertyName matches a field
        /// returned by ListaAsientosPoliza's SELECT, and its Name is what the rest of the form uses
        /// to read cells.
        /// </summary>
        private void crea_columnas()
        {
            GridAsientosPoliza.RowHeadersVisible = false;
            DataGridViewTextBoxColumn id = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn cuenta = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn descripcion = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn concepto = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn cargo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn abono = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn referencia = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn moneda = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn importeotramoneda = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn tipocambio = new DataGridViewTextBoxColumn();

            id.Name = "id";
            id.DataPropertyName = "id";
            id.HeaderText = "Id";
            id.Width = 50;
            id.SortMode = DataGridViewColumnSortMode.NotSortable;
            // The id column is hidden but still read through CurrentRow in modify and delete to
            // identify the entry.
            id.Visible = false;

            cuenta.Name = "cuenta";
            cuenta.DataPropertyName = "cuenta";
            cuenta.HeaderText = "Cuenta";
            cuenta.Width = 100;
            cuenta.SortMode = DataGridViewColumnSortMode.NotSortable;

            descripcion.Name = "descripcion";
            descripcion.DataPropertyName = "descripcion";
            descripcion.HeaderText = "Descripción";
            descripcion.Width = 200;
            descripcion.SortMode = DataGridViewColumnSortMode.NotSortable;

            concepto.Name = "concepto";
            concepto.DataPropertyName = "concepto";
            concepto.HeaderText = "Concepto";
            concepto.Width = 200;
            concepto.SortMode = DataGridViewColumnSortMode.NotSortable;

            cargo.Name = "cargo";
            cargo.DataPropertyName = "cargo";
            cargo.HeaderText = "Cargo";
            cargo.Width = 100;
            // The "c" format shows the number as currency in the current culture. It only affects
            // display; the cell value stays numeric for CalculaTotales.
            cargo.DefaultCellStyle.Format = "c";
            cargo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            cargo.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cargo.SortMode = DataGridViewColumnSortMode.NotSortable;

            abono.Name = "abono";
            abono.DataPropertyName = "abono";
            abono.HeaderText = "Abono";
            abono.Width = 100;
            abono.DefaultCellStyle.Format = "c";
            abono.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            abono.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            abono.SortMode = DataGridViewColumnSortMode.NotSortable;

            referencia.Name = "referencia";
            referencia.DataPropertyName = "referencia";
            referencia.HeaderText = "Referencia";
            referencia.Width = 150;
            referencia.SortMode = DataGridViewColumnSortMode.NotSortable;

            moneda.Name = "moneda";
            moneda.DataPropertyName = "moneda";
            moneda.HeaderText = "Moneda";
            moneda.Width = 60;
            moneda.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            moneda.SortMode = DataGridViewColumnSortMode.NotSortable;

            tipocambio.Name = "tipocambio";
            tipocambio.DataPropertyName = "tipocambio";
            tipocambio.HeaderText = "Tipo Cambio";
            tipocambio.Width = 100;
            tipocambio.DefaultCellStyle.Format = "c";
            tipocambio.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            tipocambio.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            tipocambio.SortMode = DataGridViewColumnSortMode.NotSortable;

            importeotramoneda.Name = "importeotramoneda";
            importeotramoneda.DataPropertyName = "importeotramoneda";
            importeotramoneda.HeaderText = "Importe Otra Moneda";
            importeotramoneda.Width = 100;
            importeotramoneda.DefaultCellStyle.Format = "c";
            importeotramoneda.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            importeotramoneda.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            importeotramoneda.SortMode = DataGridViewColumnSortMode.NotSortable;
            
            // The order in this array is the display order, so "importeotramoneda" comes before
            // "tipocambio" even though they were set up the other way round.
            GridAsientosPoliza.Columns.AddRange(new DataGridViewTextBoxColumn[] {id,cuenta,descripcion,concepto,cargo,abono,referencia,moneda,importeotramoneda,tipocambio});
        }
        /// <summary>
        /// Reloads the grid from the entries table joined to cuentas, filtered by year, month and
        /// folio. Because the join is INNER, an entry whose account is missing from cuentas is not
        /// listed. Modify and Delete are enabled only when rows came back. The totals are then
        /// recomputed. Called on load and after every successful add, modify or delete.
        /// </summary>
        private void ListaAsientosPoliza()
        {
            // The table name and key values are joined into the SQL text. The second argument to
            // function.inicia names the resulting table, and the result is cast to DataTable.
            GridAsientosPoliza.DataSource = (DataTable)function.inicia("SELECT id,cuentas.cuenta,descripcion,concepto,cargo,abono,referencia,moneda,importeotramoneda,tipocambio FROM " + m_tipoasiento +
                                                                       " INNER JOIN cuentas ON " + m_tipoasiento + ".cuenta=cuentas.cuenta WHERE anio=" + m_anio.ToString() + " AND mes=" + m_mes.ToString() + " AND folio=" + t_folio.Text, m_tipoasiento);
            if (GridAsientosPoliza.Rows.Count == 0)
                b_modificar.Enabled = b_Eliminar.Enabled = false;
            else
                b_modificar.Enabled = b_Eliminar.Enabled = true;

            // Must run after the rebinding so the sums reflect the rows just loaded.
            CalculaTotales();
        }

        /// <summary>
        /// Runs three checks in order, each stopping the save: the license date, the period, then
        /// the balance. Only after they pass does ActualizaPoliza run.
        /// </summary>
        private void b_aceptar_Click(object sender, EventArgs e)
        {
            // Any date after Globales.mp_licenciafecha2 is refused unless mp_clave equals
            // m_clienteDEMO. Focus goes back to the date picker.
            if(t_fecha.Value>Globales.mp_licenciafecha2 && Globales.mp_clave!=Globales.m_clienteDEMO)
            {
                    MessageBox.Show("La licencia del sofware solo le permite trabajar hasta el dia "+ Globales.mp_licenciafecha2.ToShortDateString(), Globales.mp_titulo,MessageBoxButtons.OK,MessageBoxIcon.Stop);
                    t_fecha.Focus();
                    return;
            }

            // Non-short-circuit & evaluates both comparisons. For period month 3, a date in month
            // 4 fails and is refused. For month 13 the outer test is always true, because Month is
            // 1 to 12. The inner test then skips the refusal, so any date in any year is accepted.
            if ( !( (t_fecha.Value.Month == Convert.ToInt32(m_mes) ) & ( t_fecha.Value.Year ==Convert.ToInt32(m_anio) ) ) )      // Diferente a periodo de trabajo 13
            {
                if(Convert.ToInt32(m_mes)<13)
                {
                    MessageBox.Show("La fecha de la póliza está fuera del período establecido.", Globales.mp_titulo, MessageBoxButtons.OK,MessageBoxIcon.Stop);  
                    t_fecha.Focus();
                    return;
                }
            }

            // Compares the formatted texts, not decimals. Both boxes are formatted the same way by
            // their TextChanged handlers, so equal sums show equal text. If the user answers No,
            // nothing is saved and the form stays open.
            if (t_totalcargos.Text != t_totalabonos.Text)
            {
                if (MessageBox.Show("El total de cargos no coincide con el total de abonos. ¿Desea continuar?", Globales.mp_titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    ActualizaPoliza();
                }
            }
            else
            {
                ActualizaPoliza();
            }
        }
        /// <summary>
        /// Writes the header only when the date or the concept differs from the values the form was
        /// opened with. The form closes with OK after a write and Cancel when nothing changed, so
        /// the caller can tell whether to refresh. On an exception the message is shown and the
        /// form stays open.
        /// </summary>
        private void ActualizaPoliza()
        {
            try
            {
                DateTime fecha_anterior = Convert.ToDateTime(m_fecha);
                // The picker uses the Short format, so its text and ToShortDateString follow the
                // same short-date pattern. The non-short-circuit | still evaluates both sides.
                if ( (t_fecha.Text != fecha_anterior.ToShortDateString() )| (t_conceptopoliza.Text != m_conceptopoliza) )
                {
                    
                    // The date goes between # delimiters, the Access date-literal syntax, using
                    // function.FormatoFechaAccess. The concept is passed through
                    // function.FormatoCadenaSQL before being quoted.
                    string consulta_update = "UPDATE " + m_tipopoliza + " SET fecha=#" + function.FormatoFechaAccess(t_fecha) + "#,concepto='" + function.FormatoCadenaSQL(t_conceptopoliza.Text) + "' WHERE (anio=" + m_anio + " AND mes=" + m_mes + " AND folio=" + m_folio + ")";
                    AdministradorBD.EjecutarSql(consulta_update);

                    this.DialogResult = DialogResult.OK;
                }
                else
                    this.DialogResult = DialogResult.Cancel;
                // Setting DialogResult on a modal form already ends it; Close is also called so
                // the form ends in both branches.
                this.Close();
            }
            catch (Exception me)
            {
                MessageBox.Show(me.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Opens the entry dialog in add mode with this policy's key (entry table, year, month,
        /// folio). The grid is reloaded only if the dialog returns OK.
        /// </summary>
        private void b_agregar_Click(object sender, EventArgs e)
        {
            formPolizaAsientosAgregar fa = new formPolizaAsientosAgregar();
            fa.m_funcion = Globales.m_agregar;
            fa.m_tipoasiento = m_tipoasiento;
            fa.m_anio = m_anio;
            fa.m_mes = m_mes;
            fa.m_folio = m_folio;
            fa.ShowDialog();
            if (fa.DialogResult == DialogResult.OK)
            {
                ListaAsientosPoliza();
            }
            // A form shown with ShowDialog is hidden rather than disposed when it closes, so it is
            // disposed explicitly here.
            fa.Dispose();
        }

        /// <summary>
        /// Opens the entry dialog in modify mode for the grid's current row. It preloads the row's
        /// values and every linked document read inside a transaction. It needs a current row: the
        /// button is disabled on an empty grid and the double-click handler checks Rows.Count.
        /// </summary>
        private void b_modificar_Click(object sender, EventArgs e)
        {
            TransactionGlobal tran = new TransactionGlobal();  //variable para modificacion de CFDI's en ventana agregar/modificar
            formPolizaAsientosAgregar fa = new formPolizaAsientosAgregar();
            fa.m_funcion = Globales.m_modificar;
            fa.m_tipoasiento = m_tipoasiento;
            fa.m_anio = m_anio;
            fa.m_mes = m_mes;
            fa.m_folio = m_folio;
            // Every cell is turned into a string with ToString, so the dialog receives the numeric
            // amounts as text in the current culture's format.
            fa.m_id = GridAsientosPoliza.CurrentRow.Cells["id"].Value.ToString();
            fa.m_cuenta = GridAsientosPoliza.CurrentRow.Cells["cuenta"].Value.ToString();
            fa.m_concepto = GridAsientosPoliza.CurrentRow.Cells["concepto"].Value.ToString();
            fa.m_cargo = GridAsientosPoliza.CurrentRow.Cells["cargo"].Value.ToString();
            fa.m_abono = GridAsientosPoliza.CurrentRow.Cells["abono"].Value.ToString();
            fa.m_referencia = GridAsientosPoliza.CurrentRow.Cells["referencia"].Value.ToString();

            fa.m_moneda = GridAsientosPoliza.CurrentRow.Cells["moneda"].Value.ToString();
            fa.m_tipocambio = GridAsientosPoliza.CurrentRow.Cells["tipocambio"].Value.ToString();
            fa.m_importeotramoneda = GridAsientosPoliza.CurrentRow.Cells["importeotramoneda"].Value.ToString();
            // Maps the entries table name to the code stored in the link tables' tipoasiento
            // column. An unknown name leaves "", so the link queries below match tipoasiento=''.
            string tipoasiento="";
            if (m_tipoasiento=="asientosdiario")
            {
                tipoasiento = "D";
            }
            if (m_tipoasiento=="asientosingreso")
            {
                tipoasiento = "I";
            }
            if (m_tipoasiento == "asientosegreso")
            {
                tipoasiento = "E";
            }

            // If the transaction cannot start, the dialog is not shown.
            if (!tran.BeginTransaction())
                return;
            // The inner SELECT keeps only this entry's link rows of this type. The join then
            // brings in the CFDI details. Each result row is copied field by field into the
            // dialog's m_tbasientocfdis table.
            DataTable dtasientocfdis = tran.EjecutaSelectTransaction("SELECT asiento,tipoasiento,id,rfcemisor, rfcreceptor, folio, serie, fecha, total,cfdis.uuid,xml,tipo,cfdis.moneda,cfdis.tipocambio from (SELECT * from asientocfdis WHERE asiento=" + fa.m_id + " AND tipoasiento='" + tipoasiento + "') as asientocfdis INNER join cfdis ON asientocfdis.uuid=cfdis.uuid ", "asientocfdis");

            // A null result, as opposed to an empty table, stops the method before the dialog
            // opens. The same rule applies to the four queries that follow.
            if (dtasientocfdis != null)
            {
                foreach (DataRow _dr in dtasientocfdis.Rows)
                {
                    DataRow drasientocfdis = fa.m_tbasientocfdis.NewRow();
                    drasientocfdis["rfcemisor"] = _dr["rfcemisor"].ToString();
                    drasientocfdis["rfcreceptor"] = _dr["rfcreceptor"].ToString();
                    drasientocfdis["folio"] = _dr["folio"].ToString();
                    drasientocfdis["serie"] = _dr["serie"].ToString();
                    // The date is round-tripped through a string into DateTime.ToString(), which
                    // keeps the time part. The other link tables below use ToShortDateString
                    // instead.
                    drasientocfdis["fecha"] = Convert.ToDateTime(_dr["fecha"].ToString()).ToString();
                    drasientocfdis["total"] = _dr["total"].ToString();
                    drasientocfdis["uuid"] = _dr["uuid"].ToString();
                    drasientocfdis["xml"] = _dr["xml"].ToString();
                    drasientocfdis["tipo"] = _dr["tipo"].ToString();
                    drasientocfdis["moneda"] = _dr["moneda"].ToString();
                    drasientocfdis["tipocambio"] = _dr["tipocambio"].ToString();
                    fa.m_tbasientocfdis.Rows.Add(drasientocfdis);
                }
            }
            else
                return;

            DataTable dtasientotransferencias = tran.EjecutaSelectTransaction("SELECT asiento, tipoasiento, transferencias.id, cuentaorigen, bancoorigennal, bancoorigenext, cuentadestino, bancodestinonal, bancodestinoext, fecha, beneficiario, rfc, monto, moneda, tipocambio from (SELECT * from asientotransferencias WHERE asiento=" + fa.m_id + " AND tipoasiento='" + tipoasiento + "') as asientotransferencias INNER JOIN transferencias ON asientotransferencias.id=transferencias.id ", "asientotransferencias");
            if (dtasientotransferencias != null)
            {
                foreach (DataRow _dr in dtasientotransferencias.Rows)
                {
                    DataRow drasientotransferencias = fa.m_tbasientotransferencias.NewRow();
                    // The id and national bank codes are parsed as integers, so a non-numeric
                    // stored value throws FormatException here.
                    drasientotransferencias["id"] = Convert.ToInt32(_dr["id"].ToString());
                    drasientotransferencias["cuentaorigen"] = _dr["cuentaorigen"].ToString();
                    drasientotransferencias["bancoorigennal"] = Convert.ToInt32(_dr["bancoorigennal"].ToString());
                    drasientotransferencias["bancoorigenext"] = _dr["bancoorigenext"].ToString();
                    drasientotransferencias["cuentadestino"] = _dr["cuentadestino"].ToString();
                    drasientotransferencias["bancodestinonal"] = Convert.ToInt32(_dr["bancodestinonal"].ToString());
                    drasientotransferencias["bancodestinoext"] = _dr["bancodestinoext"].ToString();
                    drasientotransferencias["fecha"] = Convert.ToDateTime(_dr["fecha"].ToString()).ToShortDateString();
                    drasientotransferencias["beneficiario"] = _dr["beneficiario"].ToString();
                    drasientotransferencias["rfc"] = _dr["rfc"].ToString();
                    drasientotransferencias["monto"] = _dr["monto"].ToString();
                    drasientotransferencias["moneda"] = _dr["moneda"].ToString();
                    drasientotransferencias["tipocambio"] = _dr["tipocambio"].ToString();
                    fa.m_tbasientotransferencias.Rows.Add(drasientotransferencias);
                }
            }
            else
                return;

            
            DataTable dtasientocheques = tran.EjecutaSelectTransaction("SELECT asiento, tipoasiento, cheques.id, numero, bancoemisornal, bancoemisorext, cuentaorigen, fecha, beneficiario, rfc, monto, moneda, tipocambio from (SELECT * from asientocheques WHERE asiento=" + fa.m_id + " AND tipoasiento='" + tipoasiento + "') as asientocheques INNER JOIN cheques ON asientocheques.id=cheques.id ", "asientocheques");
            if (dtasientocheques != null)
            {
                foreach (DataRow _dr in dtasientocheques.Rows)
                {
                    DataRow drasientocheques = fa.m_tbasientocheques.NewRow();
                    drasientocheques["id"] = Convert.ToInt32(_dr["id"].ToString());
                    drasientocheques["numero"] = _dr["numero"].ToString();
                    drasientocheques["bancoemisornal"] = Convert.ToInt32(_dr["bancoemisornal"].ToString());
                    drasientocheques["bancoemisorext"] = _dr["bancoemisorext"].ToString();
                    drasientocheques["cuentaorigen"] = _dr["cuentaorigen"].ToString();
                    drasientocheques["fecha"] = Convert.ToDateTime(_dr["fecha"].ToString()).ToShortDateString();
                    drasientocheques["beneficiario"] = _dr["beneficiario"].ToString();
                    drasientocheques["rfc"] = _dr["rfc"].ToString();
                    drasientocheques["monto"] = _dr["monto"].ToString();
                    drasientocheques["moneda"] = _dr["moneda"].ToString();
                    drasientocheques["tipocambio"] = _dr["tipocambio"].ToString();
                    fa.m_tbasientocheques.Rows.Add(drasientocheques);
                }
            }
            else
                return;

            
            DataTable dtasientocomprobantesext = tran.EjecutaSelectTransaction("SELECT asiento, tipoasiento, comprobantesextranjeros.id, numfactext, taxid, monto, moneda, tipocambio from (SELECT * from asientocomprobantesextranjeros WHERE asiento=" + fa.m_id + " AND tipoasiento='" + tipoasiento + "') as asientocomprobantesextranjeros INNER JOIN comprobantesextranjeros ON asientocomprobantesextranjeros.id=comprobantesextranjeros.id ", "asientocomprobantesextranjeros");
            if (dtasientocomprobantesext != null)
            {
                foreach (DataRow _dr in dtasientocomprobantesext.Rows)
                {
                    DataRow drasientocomprobantesext = fa.m_tbasientocomprobantesext.NewRow();
                    drasientocomprobantesext["id"] = Convert.ToInt32(_dr["id"].ToString());
                    drasientocomprobantesext["numfactext"] = _dr["numfactext"].ToString();
                    drasientocomprobantesext["taxid"] = _dr["taxid"].ToString();
                    drasientocomprobantesext["monto"] = _dr["monto"].ToString();
                    drasientocomprobantesext["moneda"] = _dr["moneda"].ToString();
                    drasientocomprobantesext["tipocambio"] = _dr["tipocambio"].ToString();
                    fa.m_tbasientocomprobantesext.Rows.Add(drasientocomprobantesext);
                }
            }
            else
                return;
            DataTable dtasientootrosmetodospago = tran.EjecutaSelectTransaction("SELECT asiento, tipoasiento, otrosmetodospago.id, metodopagopol, fecha, beneficiario, rfc, monto, moneda, tipocambio from (SELECT * from asientootrosmetodospago WHERE asiento=" + fa.m_id + " AND tipoasiento='" + tipoasiento + "') as asientootrosmetodospago INNER JOIN otrosmetodospago ON asientootrosmetodospago.id=otrosmetodospago.id ", "asientootrosmetodospago");
            if (dtasientootrosmetodospago != null)
            {
                foreach (DataRow _dr in dtasientootrosmetodospago.Rows)
                {
                    DataRow drasientootrosmetodospago = fa.m_tbasientootrosmetodospago.NewRow();
                    drasientootrosmetodospago["id"] = Convert.ToInt32(_dr["id"].ToString());
                    // The payment method code is stored as an integer in the dialog's table,
                    // parsed the same way as the ids.
                    drasientootrosmetodospago["metodopagopol"] = Convert.ToInt32(_dr["metodopagopol"].ToString());
                    drasientootrosmetodospago["fecha"] = Convert.ToDateTime(_dr["fecha"].ToString()).ToShortDateString();
                    drasientootrosmetodospago["beneficiario"] = _dr["beneficiario"].ToString();
                    drasientootrosmetodospago["rfc"] = _dr["rfc"].ToString();
                    drasientootrosmetodospago["monto"] = _dr["monto"].ToString();
                    drasientootrosmetodospago["moneda"] = _dr["moneda"].ToString();
                    drasientootrosmetodospago["tipocambio"] = _dr["tipocambio"].ToString();

                    fa.m_tbasientootrosmetodospago.Rows.Add(drasientootrosmetodospago);
                }
            }
            else
                return;

            

            // The reads are committed before the dialog opens. If the commit fails, the dialog
            // never appears.
            if (!tran.CommitTransaction())
                return;
            
            
            // Only an OK result triggers a reload, so the totals stay as they were when the dialog
            // is cancelled.
            fa.ShowDialog();
            
            if (fa.DialogResult == DialogResult.OK)
                ListaAsientosPoliza();
            fa.Dispose();
        }

        /// <summary>
        /// After confirmation, deletes the current entry and its link data in one transaction. Any
        /// failing step returns before CommitTransaction, so the grid is reloaded only after a
        /// successful commit.
        /// </summary>
        private void b_Eliminar_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("¿Está seguro que desea eliminar el registro seleccionado?", "¿Borrar registro?", MessageBoxButtons.YesNo,MessageBoxIcon.Stop)==DialogResult.Yes)
            {
                string sql="";
                string m_asiento = GridAsientosPoliza.CurrentRow.Cells["id"].Value.ToString();

                TransactionGlobal tran = new TransactionGlobal();
                if(tran.BeginTransaction())
                {
                    // The entry row is deleted first. The link rows are found by the saved id and
                    // type code, not through this row, so its removal does not hide them.
                    sql = "DELETE FROM " + m_tipoasiento + " WHERE id=" + m_asiento;
                    if (!tran.EjecutaCommandTransaction(sql))
                        return;

                    string tipoasiento = "";
                    if (m_tipoasiento == "asientosdiario")
                        tipoasiento = "D";
                    if (m_tipoasiento == "asientosingreso")
                        tipoasiento = "I";
                    if (m_tipoasiento == "asientosegreso")
                        tipoasiento = "E";

                    // Only the link rows to CFDIs are removed; the cfdis records themselves are
                    // not deleted.
                    sql = "DELETE FROM asientocfdis WHERE asiento=" + m_asiento + " AND tipoasiento='"+tipoasiento+"'";
                    if (!tran.EjecutaCommandTransaction(sql))
                        return;

                    // For transfers, and likewise cheques, foreign receipts and other payments,
                    // the linked detail ids are selected first. Each detail row is deleted, then
                    // the link rows. The select joins through the link table, so deleting the
                    // links first would leave no ids to find.
                    sql = "SELECT transferencias.id FROM asientotransferencias INNER JOIN transferencias ON asientotransferencias.id=transferencias.id WHERE asiento=" + m_asiento + " AND tipoasiento='" + tipoasiento + "'";
                    DataTable dttransferencias = tran.EjecutaSelectTransaction(sql, "transferencias");
                    if (dttransferencias != null)
                    {
                        foreach (DataRow _drtransferencias in dttransferencias.Rows)
                        {
                            if (!tran.EjecutaCommandTransaction("DELETE FROM transferencias WHERE id=" + _drtransferencias["id"].ToString()))
                                return;
                        }
                        sql = "DELETE FROM asientotransferencias WHERE asiento=" + m_asiento + " AND tipoasiento='" + tipoasiento + "'";
                        if (!tran.EjecutaCommandTransaction(sql))
                            return;
                    }
                    else
                    {
                        // A null select result ends the delete without reaching the commit.
                        return;
                    }

                    sql = "SELECT cheques.id FROM asientocheques INNER JOIN cheques ON asientocheques.id=cheques.id WHERE asiento=" + m_asiento + " AND tipoasiento='" + tipoasiento + "'";
                    DataTable dtcheques = tran.EjecutaSelectTransaction(sql, "cheques");
                    if (dtcheques != null)
                    {
                        foreach (DataRow _drcheques in dtcheques.Rows)
                        {
                            if (!tran.EjecutaCommandTransaction("DELETE FROM cheques WHERE id=" + _drcheques["id"].ToString()))
                                return;
                        }
                        sql = "DELETE FROM asientocheques WHERE asiento=" + m_asiento + " AND tipoasiento='" + tipoasiento + "'";
                        if (!tran.EjecutaCommandTransaction(sql))
                            return;
                    }
                    else
                    {
                        return;
                    }

                    sql = "SELECT comprobantesextranjeros.id FROM asientocomprobantesextranjeros INNER JOIN comprobantesextranjeros ON asientocomprobantesextranjeros.id=comprobantesextranjeros.id WHERE asiento=" + m_asiento + " AND tipoasiento='" + tipoasiento + "'";
                    DataTable dtcomprobantesextrangeros = tran.EjecutaSelectTransaction(sql, "comprobantesextranjeros");
                    if (dtcomprobantesextrangeros != null)
                    {
                        foreach (DataRow _drcomprobantesextrangeros in dtcomprobantesextrangeros.Rows)
                        {
                            if (!tran.EjecutaCommandTransaction("DELETE FROM comprobantesextranjeros WHERE id=" + _drcomprobantesextrangeros["id"].ToString()))
                                return;
                        }
                        sql = "DELETE FROM asientocomprobantesextranjeros WHERE asiento=" + m_asiento + " AND tipoasiento='" + tipoasiento + "'";
                        if (!tran.EjecutaCommandTransaction(sql))
                            return;
                    }
                    else
                    {
                        return;
                    }

                    sql = "SELECT otrosmetodospago.id FROM asientootrosmetodospago INNER JOIN otrosmetodospago ON asientootrosmetodospago.id=otrosmetodospago.id WHERE asiento=" + m_asiento + " AND tipoasiento='" + tipoasiento + "'";
                    DataTable dtotrosmetodospago = tran.EjecutaSelectTransaction(sql, "otrosmetodospago");
                    if (dtotrosmetodospago != null)
                    {
                        foreach (DataRow _drotrosmetodospago in dtotrosmetodospago.Rows)
                        {
                            if (!tran.EjecutaCommandTransaction("DELETE FROM otrosmetodospago WHERE id=" + _drotrosmetodospago["id"].ToString()))
                                return;
                        }
                        sql = "DELETE FROM asientootrosmetodospago WHERE asiento=" + m_asiento + " AND tipoasiento='" + tipoasiento + "'";
                        if (!tran.EjecutaCommandTransaction(sql))
                            return;
                    }
                    else
                    {
                        return;
                    }
                    
                    // The grid is reloaded only when the commit succeeds. The reload also disables
                    // Modify and Delete if no rows remain.
                    if (!tran.CommitTransaction())
                        return;

                    ListaAsientosPoliza();
                }
            }
        }

        /// <summary>
        /// Clicking Aceptar moves focus off this box, so Leave normalizes the text before
        /// ActualizaPoliza compares it with m_conceptopoliza.
        /// </summary>
        private void t_conceptopoliza_Leave(object sender, EventArgs e)
        {
            t_conceptopoliza.Text = function.formato_textbox(t_conceptopoliza.Text);
        }

        /// <summary>
        /// Enter moves focus from the date to the concept and from the concept to the Add button,
        /// which gives a keyboard path through the header.
        /// </summary>
        private void t_fecha_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Globales.ENTER)
                t_conceptopoliza.Focus();
        }

        private void t_conceptopoliza_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Globales.ENTER)
                b_agregar.Focus();
        }

        /// <summary>
        /// Adds up the cargo and abono cells of every loaded row; a null cell counts as zero.
        /// Writing the results into the text boxes triggers their TextChanged handlers, which apply
        /// the displayed format that b_aceptar_Click compares.
        /// </summary>
        private void CalculaTotales()
        {
            decimal totalcargos = 0;
            decimal totalabonos = 0;
            foreach (DataGridViewRow dr in GridAsientosPoliza.Rows)
            {
                totalcargos += Convert.ToDecimal(dr.Cells["cargo"].Value);
                totalabonos += Convert.ToDecimal(dr.Cells["abono"].Value);
            }
            t_totalabonos.Text = totalabonos.ToString();
            t_totalcargos.Text = totalcargos.ToString();
        }

        /// <summary>
        /// An empty text becomes "0". A decimal inside Globales.m_MinMoneda to m_MaxMoneda is
        /// reformatted with "########,0.00"; one outside becomes "0". For example, 1234.5 becomes
        /// "1,234.50" where the culture groups with commas. Each assignment raises this handler
        /// again on the new text.
        /// </summary>
        private void t_totalcargos_TextChanged(object sender, EventArgs e)
        {
            if (t_totalcargos.Text == "")
                t_totalcargos.Text = "0";

            if (function.isDecimal(t_totalcargos.Text))
            {
                if (Convert.ToDecimal(t_totalcargos.Text) < Globales.m_MinMoneda || Convert.ToDecimal(t_totalcargos.Text) > Globales.m_MaxMoneda)
                    t_totalcargos.Text = "0";
                else
                    t_totalcargos.Text = Convert.ToDecimal(t_totalcargos.Text).ToString("########,0.00");
            }
        }

        /// <summary>
        /// Same normalization as the cargo total. Keeping both identical matters, because the
        /// balance check compares the two texts directly.
        /// </summary>
        private void t_totalabonos_TextChanged(object sender, EventArgs e)
        {
            if (t_totalabonos.Text == "")
                t_totalabonos.Text = "0";

            if (function.isDecimal(t_totalabonos.Text))
            {
                if (Convert.ToDecimal(t_totalabonos.Text) < Globales.m_MinMoneda || Convert.ToDecimal(t_totalabonos.Text) > Globales.m_MaxMoneda)
                    t_totalabonos.Text = "0";
                else
                    t_totalabonos.Text = Convert.ToDecimal(t_totalabonos.Text).ToString("########,0.00");
            }
        }

        /// <summary>
        /// Refuses to print past the license date, with the same test as Aceptar. Otherwise it
        /// builds the grid's query with only the six columns the report shows and hands it to
        /// CrearReporte.
        /// </summary>
        private void b_imprimir_Click(object sender, EventArgs e)
        {
            if (t_fecha.Value>Globales.mp_licenciafecha2 && Globales.mp_clave!=Globales.m_clienteDEMO)
            {
                MessageBox.Show("La licencia del sofware solo le permite trabajar hasta el dia " + Globales.mp_licenciafecha2.ToShortDateString(), Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                t_fecha.Focus();
                return;
            }
            string m_sql;
            m_sql = "SELECT cuentas.cuenta,descripcion,concepto,cargo,abono,referencia FROM " + m_tipoasiento +
                    " INNER JOIN cuentas ON " + m_tipoasiento + ".cuenta=cuentas.cuenta WHERE anio=" + m_anio.ToString() + " AND mes=" + m_mes.ToString() + " AND folio=" + t_folio.Text;
            CrearReporte(m_sql);
        }
        /// <summary>
        /// Loads the query into a table and gives a copy to formVisorReporte. It passes the report
        /// definition name, the dataset name and eight named parameters, which must match those
        /// declared in rvAsientosPoliza.rdlc.
        /// </summary>
        private void CrearReporte(string m_sql)
        {
            DataTable m_dt;
            formVisorReporte frm_reporte = new formVisorReporte();

            frm_reporte.m_nomreporte = "rvAsientosPoliza.rdlc";
            frm_reporte.m_datasetreporte = "DSasientospoliza";

            m_dt = (DataTable)function.inicia(m_sql, "asientospoliza");
            frm_reporte.TablaOrigen = m_dt.Copy();

            frm_reporte.m_parametros = new ReportParameter[8];

            frm_reporte.m_parametros[0] = new ReportParameter("Empresa", Globales.m_nomempresa);
            // The report uses the current window title and header controls, so unsaved edits to
            // the date or concept appear on the printout.
            frm_reporte.m_parametros[1] = new ReportParameter("Reporte", this.Text);
            frm_reporte.m_parametros[2] = new ReportParameter("Anio", m_anio);
            frm_reporte.m_parametros[3] = new ReportParameter("Mes", t_mes.Text);
            frm_reporte.m_parametros[4] = new ReportParameter("Folio", t_folio.Text);
            frm_reporte.m_parametros[5] = new ReportParameter("Fecha", t_fecha.Text);
            frm_reporte.m_parametros[6] = new ReportParameter("Concepto", t_conceptopoliza.Text);
            frm_reporte.m_parametros[7] = new ReportParameter("Carpeta", Globales.m_paramcarpeta);

            frm_reporte.ShowDialog();
            frm_reporte.Dispose();

        }

        /// <summary>
        /// Double-clicking acts as Modify, but only when the grid has rows, so CurrentRow is not
        /// read on an empty grid.
        /// </summary>
        private void GridAsientosPoliza_DoubleClick(object sender, EventArgs e)
        {
            if(GridAsientosPoliza.Rows.Count>0)
                this.b_modificar_Click(sender,e);
        }

        private void t_fecha_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Warns and returns focus when the date passes the license limit, but leaves the value as
        /// it is. Aceptar and Imprimir repeat the same check before acting.
        /// </summary>
        private void t_fecha_Leave(object sender, EventArgs e)
        {
            if(t_fecha.Value>Globales.mp_licenciafecha2 && Globales.mp_clave!=Globales.m_clienteDEMO)
            {
                MessageBox.Show("La licencia del sofware solo le permite trabajar hasta el dia " + Globales.mp_licenciafecha2.ToShortDateString(), Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                t_fecha.Focus();
            }
        }
    }
}
