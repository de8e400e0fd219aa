/*
 * Shows a dialog that lists CFDI rows from the cfdis table for one RFC, matched as emisor or
 * receptor and optionally narrowed by type and a date range, and copies the grid rows the user
 * selects into m_tbcfdisseleccionados before closing with DialogResult.OK. On load it reads the
 * company's RFC and name from empresa, binds the name combo to contribuyentes plus that company
 * row, defines the grid columns, and then triggers the first listing. Changes to the radio
 * buttons, the type combo, the name combo and the date boxes call ListarCFDIs, which rebuilds the
 * SQL text from the controls' current values and rebinds the grid. m_activadocbnombres keeps the
 * name combo's selection handler idle until loading has filled it. The caller sets m_formpadre
 * before showing the form, and that value decides whether Aceptar is visible.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Forms;

namespace MiviTra
{
    public class formSeleccionarListaCfdi : Form
    {
        /// <summary>
        /// Receives one row per selected grid row each time Aceptar is pressed; the caller reads it
        /// after an OK result. Rows are appended and this form never clears the table.
        /// </summary>
        public DSEstructuraReportes.asientocfdisDataTable m_tbcfdisseleccionados = new DSEstructuraReportes.asientocfdisDataTable();

        public static bool m_nuevocontribuyente = false;
        public static string m_rfcnuevocontribuyente = "";

        /// <summary>
        /// Read in the Load handler: "formMiviTra" hides Aceptar, "formAgregarAsiento" shows it,
        /// and any other value leaves the designer's setting (visible).
        /// </summary>
        public string m_formpadre = "";

        /// <summary>
        /// Bound to t_nombre, with rfc as value and nombre as display. BuscarClave also filters it
        /// to map a typed RFC back to a name.
        /// </summary>
        private DataTable m_tbcontribuyentes;
        /// <summary>
        /// Stays false while the combo is being bound and its first selection is made, so the
        /// SelectedIndexChanged events raised during binding neither overwrite t_rfc nor run a
        /// query.
        /// </summary>
        private bool m_activadocbnombres = false;

        private string m_rfcproveedor;
        /// <summary>
        /// Filled by CargaContribuyente from the first empresa row and appended to the name list by
        /// LlenaCmbContribuyente, so the company itself can be chosen like any contribuyente.
        /// </summary>
        public string m_rfccontribuyente = "";
        public string m_nombrecontribuyente = "";
        public bool m_combosllenos = false;

        public int sumconemes = 0;
        public int sumconeprov = 0;
        public int sumconimes = 0;

        public string m_rfccfdiseleccionado = "";
        public string m_uuidcfdiseleccionado = "";


        private System.ComponentModel.IContainer components = null;

        private GroupBox gb_opproveedor;
        private Button b_salir;
        private TextBox t_rfc;
        private ComboBox t_nombre;
        private Label l_clientprov;
        private Label RF;
        private DataGridView GridCfdiContribuyente;
        private Button b_seleccionar;
        private ComboBox cb_tipocontribuyente;
        private Label label1;
        private Button b_seleccionartodos;
        private Button b_deseleccionar;
        private RadioButton rb_rfcemisor;
        private RadioButton rb_rfcreceptor;
        private TextBox t_fecha1;
        private TextBox t_fecha2;
        private Label label2;
        private Label label3;
        private Label label4;

        public formSeleccionarListaCfdi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters here. The company fields must be read before the combo is filled,
        /// because the extra row uses them. The columns must exist before any binding. Setting the
        /// type combo's SelectedIndex to 0 already fires a listing with an empty RFC.
        /// </summary>
        private void formOperaciones_Load(object sender, EventArgs e)
        {
            if (m_formpadre == "formMiviTra")
            {
                b_seleccionar.Visible = false;
            }

            if (m_formpadre == "formAgregarAsiento")
            {
                b_seleccionar.Visible = true;
            }

            CargaContribuyente();
            crea_columnas(ref GridCfdiContribuyente);

            cb_tipocontribuyente.Items.Add("TODOS");
            cb_tipocontribuyente.Items.Add("INGRESOS");
            cb_tipocontribuyente.Items.Add("EGRESOS");
            cb_tipocontribuyente.Items.Add("TRASLADOS");
            cb_tipocontribuyente.SelectedIndex = 0;

            LlenaCmbContribuyente();

            m_activadocbnombres = true;
            if (t_nombre.Items.Count > 0) 
            { 
                // Going to -1 and back to 0 forces SelectedIndexChanged even when binding has
                // already left index 0 selected. That fills t_rfc with the first name's RFC and
                // lists its CFDIs.
                t_nombre.SelectedIndex = -1;
                t_nombre.SelectedIndex = 0;
            }
                        
            ListarCFDIs();
        }

        /// <summary>
        /// Builds an Access-style query from the current controls and rebinds the grid. The result
        /// depends entirely on t_rfc, the radio buttons, the type combo and the two date boxes at
        /// the time of the call.
        /// </summary>
        private void ListarCFDIs()
        {
            sumconeprov++;

            // Falls back to rfcemisor when neither radio button is checked.
            string campo = "rfcemisor";

            if (rb_rfcemisor.Checked) campo = "rfcemisor";
            else if (rb_rfcreceptor.Checked) campo = "rfcreceptor";

            
            
            // Apostrophes are doubled so that an RFC containing a quote stays inside the string
            // literal.
            string m_buscar = "SELECT * FROM cfdis WHERE "+campo+"='"+t_rfc.Text.Replace("'", "''")+"' ";

            if (cb_tipocontribuyente.Text == "INGRESOS") m_buscar += " AND tipo='I' ";
            else if (cb_tipocontribuyente.Text == "EGRESOS") m_buscar += " AND tipo='E' ";
            else if (cb_tipocontribuyente.Text == "TRASLADOS") m_buscar += " AND tipo='T' ";

            string m_buscarfecha = "";
            // Date cases: with both boxes filled the range is [fecha1, fecha2 + 1 day), so all of
            // the last day is included; for example, 01/03 to 05/03 becomes fecha >= 01/03 AND
            // fecha < 06/03, which keeps 05/03 23:59. With only one box filled, just that single
            // day is matched. The # signs delimit Access date literals, formatted with
            // Globales.mp_formatofechaaccess.
            if (t_fecha1.Text == "" && t_fecha2.Text == "") { }
            else
            {
                if (t_fecha1.Text != "" && t_fecha2.Text != "")
                {
                    DateTime m_fecha = function.ConvertToDateTime(t_fecha2.Text).AddDays(1);

                    m_buscarfecha = " AND fecha>=#"+function.ConvertToDateTime(t_fecha1.Text).ToString(Globales.mp_formatofechaaccess) + "# AND fecha<#" + m_fecha.ToString(Globales.mp_formatofechaaccess) + "# ";
                }
                else if (t_fecha1.Text != "")
                {
                    DateTime m_fecha = function.ConvertToDateTime(t_fecha1.Text).AddDays(1);
                    m_buscarfecha = " AND fecha >= #" + function.ConvertToDateTime(t_fecha1.Text).ToString(Globales.mp_formatofechaaccess) + "# AND fecha<#" + m_fecha.ToString(Globales.mp_formatofechaaccess) + "# ";
                }
                else if (t_fecha2.Text != "")
                {
                    DateTime m_fecha = function.ConvertToDateTime(t_fecha2.Text).AddDays(1);
                    m_buscarfecha = " AND fecha >= #" + function.ConvertToDateTime(t_fecha2.Text).ToString(Globales.mp_formatofechaaccess) + "# AND fecha<#" + m_fecha.ToString(Globales.mp_formatofechaaccess) + "# ";
                }

            }
            
                GridCfdiContribuyente.DataSource = (DataTable)function.inicia(m_buscar + m_buscarfecha, "cfdis");

            // Aceptar is enabled only when the query returned at least one row.
            if (GridCfdiContribuyente.Rows.Count == 0)
            {
                b_seleccionar.Enabled = false;
            }
            else
            {
                b_seleccionar.Enabled = true;
            }
        }

        /// <summary>
        /// Takes only the first empresa row. Missing columns are caught and shown in a message box.
        /// With no rows an error is shown and both company fields stay empty strings, so the
        /// appended combo row is blank.
        /// </summary>
        private void CargaContribuyente()
        {
            DataTable m_tbcertificado = (DataTable)function.inicia("SELECT * FROM empresa", "empresa");
            if (m_tbcertificado.Rows.Count > 0)
            {
                try
                {
                    m_rfccontribuyente = m_tbcertificado.Rows[0]["rfc"].ToString();
                    m_nombrecontribuyente = m_tbcertificado.Rows[0]["nombre"].ToString();

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else MessageBox.Show("Error: no ha configurado ningún contribuyente.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);

        }

        /// <summary>
        /// The company row is added after the rows sorted by nombre, so it appears last in the list
        /// unless the contribuyentes table is empty.
        /// </summary>
        public void LlenaCmbContribuyente()
        {
            try
            {
                m_tbcontribuyentes = (DataTable)function.inicia("SELECT rfc,nombre FROM contribuyentes ORDER BY nombre", "contribuyentes");
                DataRow m_row = m_tbcontribuyentes.NewRow();
                m_row["rfc"] = m_rfccontribuyente;
                m_row["nombre"] = m_nombrecontribuyente;
                m_tbcontribuyentes.Rows.Add(m_row);
                t_nombre.DisplayMember = "nombre";
                // With ValueMember set to rfc, SelectedValue returns the RFC that
                // t_nombre_SelectedIndexChanged copies into t_rfc.
                t_nombre.ValueMember = "rfc";
                t_nombre.DataSource = m_tbcontribuyentes;

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Adds unbound-looking columns whose DataPropertyName ties each one to a cfdis field once
        /// the DataSource is set. The Name values are the keys b_seleccionar_Click uses to read
        /// cells, so renaming a column breaks that handler.
        /// </summary>
        private void crea_columnas(ref DataGridView m_dgrecibido)
        {
            m_dgrecibido.RowHeadersVisible = false;

            var ColumnId = new DataGridViewTextBoxColumn();
            var ColumnIdEmisor = new DataGridViewTextBoxColumn();
            var ColumnNombreEmisor = new DataGridViewTextBoxColumn();
            var ColumnIdReceptor = new DataGridViewTextBoxColumn();
            var ColumnNombreReceptor = new DataGridViewTextBoxColumn();
            var ColumnFolio = new DataGridViewTextBoxColumn();
            var ColumnSerie = new DataGridViewTextBoxColumn();
            var ColumnFecha = new DataGridViewTextBoxColumn();
            var ColumnTotal = new DataGridViewTextBoxColumn();
            var ColumnUuid = new DataGridViewTextBoxColumn();
            var ColumnXml = new DataGridViewTextBoxColumn();
            var ColumnPdf = new DataGridViewTextBoxColumn();
            var ColumnTipo = new DataGridViewTextBoxColumn();
            var ColumnMoneda = new DataGridViewTextBoxColumn();
            var ColumnTipocambio = new DataGridViewTextBoxColumn();
            
            // id, xml and pdf are hidden but still present, so b_seleccionar_Click can read the
            // xml cell of a selected row.
            ColumnId.Visible = false;
            ColumnXml.Visible = false;
            ColumnPdf.Visible = false;
            

            ColumnId.Name = "id";
            ColumnId.DataPropertyName = "id";
            ColumnId.HeaderText = "Id";
            ColumnId.Width = 75;
            ColumnId.SortMode = DataGridViewColumnSortMode.NotSortable;

            ColumnIdEmisor.Name = "rfcemisor";
            ColumnIdEmisor.DataPropertyName = "rfcemisor";
            ColumnIdEmisor.HeaderText = "Emisor";
            ColumnIdEmisor.Width = 120;
            ColumnIdEmisor.SortMode = DataGridViewColumnSortMode.NotSortable;

            ColumnNombreEmisor.Name = "nombreemisor";
            ColumnNombreEmisor.DataPropertyName = "nombreemisor";
            ColumnNombreEmisor.HeaderText = "Nombre";
            ColumnNombreEmisor.Width = 120;
            ColumnNombreEmisor.SortMode = DataGridViewColumnSortMode.NotSortable;

            ColumnIdReceptor.Name = "rfcreceptor";
            ColumnIdReceptor.DataPropertyName = "rfcreceptor";
            ColumnIdReceptor.HeaderText = "Receptor";
            ColumnIdReceptor.Width = 120;
            ColumnIdReceptor.SortMode = DataGridViewColumnSortMode.NotSortable;
            
            ColumnNombreReceptor.Name = "nombrereceptor";
            ColumnNombreReceptor.DataPropertyName = "nombrereceptor";
            ColumnNombreReceptor.HeaderText = "Nombre";
            ColumnNombreReceptor.Width = 120;
            ColumnNombreReceptor.SortMode = DataGridViewColumnSortMode.NotSortable;

            ColumnFolio.Name = "folio";
            ColumnFolio.DataPropertyName = "folio";
            ColumnFolio.HeaderText = "Folio";
            ColumnFolio.Width = 100;
            ColumnFolio.SortMode = DataGridViewColumnSortMode.NotSortable;

            ColumnSerie.Name = "serie";
            ColumnSerie.DataPropertyName = "serie";
            ColumnSerie.HeaderText = "Serie";
            ColumnSerie.Width = 70;
            ColumnSerie.SortMode = DataGridViewColumnSortMode.NotSortable;

            ColumnFecha.Name = "fecha";
            ColumnFecha.DataPropertyName = "fecha";
            ColumnFecha.HeaderText = "Fecha";
            ColumnFecha.Width = 150;
            ColumnFecha.DefaultCellStyle.Format = "dd/MM/yyyy HH:mm:ss";
            ColumnFecha.SortMode = DataGridViewColumnSortMode.NotSortable;

            ColumnTotal.Name = "total";
            ColumnTotal.DataPropertyName = "total";
            ColumnTotal.HeaderText = "Total";
            ColumnTotal.Width = 100;
            ColumnTotal.SortMode = DataGridViewColumnSortMode.NotSortable;
            // "c" formats the total as currency in the current culture, right-aligned.
            ColumnTotal.DefaultCellStyle.Format = "c";
            ColumnTotal.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            ColumnUuid.Name = "uuid";
            ColumnUuid.DataPropertyName = "uuid";
            ColumnUuid.HeaderText = "Uuid";
            ColumnUuid.Width = 280;
            ColumnUuid.SortMode = DataGridViewColumnSortMode.NotSortable;
        
            ColumnXml.Name = "xml";
            ColumnXml.DataPropertyName = "xml";
            ColumnXml.HeaderText = "Xml";
            ColumnXml.Width = 100;
            ColumnXml.SortMode = DataGridViewColumnSortMode.NotSortable;
            
            ColumnPdf.Name = "pdf";
            ColumnPdf.DataPropertyName = "pdf";
            ColumnPdf.HeaderText = "Pdf";
            ColumnPdf.Width = 100;
            ColumnPdf.SortMode = DataGridViewColumnSortMode.NotSortable;

            ColumnTipo.Name = "tipo";
            ColumnTipo.DataPropertyName = "tipo";
            ColumnTipo.HeaderText = "Tipo";
            ColumnTipo.Width = 60;
            ColumnTipo.SortMode = DataGridViewColumnSortMode.NotSortable;

            ColumnMoneda.Name = "moneda";
            ColumnMoneda.DataPropertyName = "moneda";
            ColumnMoneda.HeaderText = "Moneda";
            ColumnMoneda.Width = 60;
            ColumnMoneda.SortMode = DataGridViewColumnSortMode.NotSortable;

            ColumnTipocambio.Name = "tipocambio";
            ColumnTipocambio.DataPropertyName = "tipocambio";
            ColumnTipocambio.HeaderText = "Tipo Cambio";
            ColumnTipocambio.Width = 80;
            ColumnTipocambio.SortMode = DataGridViewColumnSortMode.NotSortable;

            // The order given here is the display order from left to right, with tipo shown last.
            m_dgrecibido.Columns.AddRange(ColumnId, ColumnIdEmisor, ColumnIdReceptor, ColumnFolio, ColumnSerie, ColumnFecha, ColumnTotal, ColumnMoneda, ColumnTipocambio, ColumnUuid, ColumnXml, ColumnPdf, ColumnTipo);

        }

        private void ListaCfdiContribuyente()
        {

        }

        private void EnviarParametros(ref DataGridView Gridrecibido)
        {
        }

        /// <summary>
        /// Returns true and shows a message when any asientocfdis row references the uuid; it also
        /// returns true when the query gives back null. A null uuid is concatenated as an empty
        /// string, so the query then looks for uuid=''.
        /// </summary>
        private bool TieneRelaciones(string m_uuid)
        {
            DataTable m_tbcfdirelacionado = (DataTable)function.inicia("SELECT * from asientocfdis where uuid='" + (m_uuid == null ? m_uuid : m_uuid.Replace("'", "''")) + "'", "asientocfdis");

            if (m_tbcfdirelacionado != null)
            {
                if (m_tbcfdirelacionado.Rows.Count > 0)
                {
                    MessageBox.Show("Existen asientos de pólizas que tienen como comprobante este CFDI, por lo tanto no se puede eliminar", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return true;
                }
            }
            else return true;
            return false;
        }

        /// <summary>
        /// b_salir also carries DialogResult.Cancel and is the form's CancelButton, so Esc closes
        /// the form with Cancel as well.
        /// </summary>
        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListarCFDIs();
        }

        private void GridCfdiEProveedor_DoubleClick(object sender, EventArgs e)
        {
        }

        private void GridCfdiIMes_DoubleClick(object sender, EventArgs e)
        {
        }

        private void GridCfdiEMes_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs only after loading has enabled it, and only with a real selection. It copies the
        /// selected RFC (the ValueMember) into t_rfc and relists.
        /// </summary>
        private void t_nombre_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_activadocbnombres)
            {
                if (t_nombre.Items.Count > 0)
                {
                    if (t_nombre.SelectedIndex >= 0)
                    {
                        t_rfc.Text = t_nombre.SelectedValue.ToString();
                        ListarCFDIs();
                    }
                }
            }
        }

        /// <summary>
        /// Wired to t_rfc's Leave event. An emptied RFC box is refilled by re-raising the combo's
        /// selection event, using the -1 then k toggle, which also relists. A typed RFC is resolved
        /// through BuscarClave.
        /// </summary>
        private void t_clave_Leave(object sender, EventArgs e)
        {
            if (t_nombre.Items.Count > 0)
            {
                if (t_rfc.Text == "")
                {
                    int k = t_nombre.SelectedIndex;
                    t_nombre.SelectedIndex = -1;
                    t_nombre.SelectedIndex = k;
                }
                else BuscarClave();
            }
        }

        /// <summary>
        /// On a match, setting Text on the DropDownList combo selects the first item with that
        /// name. That raises SelectedIndexChanged, which rewrites t_rfc with that item's RFC and
        /// relists; if two rows share a name, the first one listed wins.
        /// </summary>
        private void BuscarClave()
        {
            DataRow[] m_bus;
            m_bus = m_tbcontribuyentes.Select("rfc='" + t_rfc.Text.Replace("'", "''") + "'");
            if (m_bus.Length > 0)
            {
                t_nombre.Text = m_bus[0]["nombre"].ToString();
            }
            else
            {
                // On no match an error is shown only when a name is currently selected. Re-raising
                // the selection then puts that name's RFC back in t_rfc, and focus returns to the
                // RFC box.
                if (t_nombre.Text != "")
                {
                    MessageBox.Show("Error: no existe un registro con el rfc indicado.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    int k = t_nombre.SelectedIndex;
                    t_nombre.SelectedIndex = -1;
                    t_nombre.SelectedIndex = k;
                    t_rfc.Focus();
                }
            }
        }

        private void t_clave_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Moving focus to the name combo also raises t_rfc's Leave, so pressing Enter resolves
            // the typed RFC.
            if (e.KeyChar == Globales.ENTER) t_nombre.Focus();
        }

        private void t_nombre_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Copies every selected row's cells, by column name, into a new row of
        /// m_tbcfdisseleccionados. fecha is parsed with Convert.ToDateTime and written back as text
        /// in the current culture, so each selected row needs a parsable date.
        /// </summary>
        private void b_seleccionar_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection selectedRows = null;
            selectedRows = GridCfdiContribuyente.SelectedRows;

            if (selectedRows != null)
            {
                DataRow m_fila;
                foreach (DataGridViewRow row in selectedRows)
                {
                    m_fila = m_tbcfdisseleccionados.NewRow();
                    m_fila["rfcemisor"] = row.Cells["rfcemisor"].Value.ToString();
                    m_fila["rfcreceptor"] = row.Cells["rfcreceptor"].Value.ToString();
                    m_fila["folio"] = row.Cells["folio"].Value.ToString();
                    m_fila["serie"] = row.Cells["serie"].Value.ToString();
                    m_fila["fecha"] = Convert.ToDateTime(row.Cells["fecha"].Value.ToString()).ToString();
                    m_fila["total"] = row.Cells["total"].Value.ToString();
                    m_fila["moneda"] = row.Cells["moneda"].Value.ToString();
                    m_fila["tipocambio"] = row.Cells["tipocambio"].Value.ToString();
                    m_fila["uuid"] = row.Cells["uuid"].Value.ToString();
                    m_fila["xml"] = row.Cells["xml"].Value.ToString();
                    m_fila["tipo"] = row.Cells["tipo"].Value.ToString();
                    m_tbcfdisseleccionados.Rows.Add(m_fila);
                }
            }

            // Setting DialogResult on a form shown modally closes it, and the caller receives OK.
            this.DialogResult = DialogResult.OK;
        }

        private void tp_fecha_ValueChanged(object sender, EventArgs e)
        {
            ListarCFDIs();
        }

        private void cb_tipomes_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListarCFDIs();
        }

        private void cb_tipocontribuyente_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListarCFDIs();
        }

        private void b_seleccionartodos_Click(object sender, EventArgs e)
        {
            // Because the grid uses FullRowSelect, this selects every row, and Aceptar then copies
            // all of them.
            GridCfdiContribuyente.SelectAll();
        }

        private void b_deseleccionar_Click(object sender, EventArgs e)
        {
            // Turning MultiSelect off and back on clears the current selection while keeping
            // multi-row selection available.
            GridCfdiContribuyente.MultiSelect = false;
            GridCfdiContribuyente.MultiSelect = true;
        }

        private void t_fecha1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Globales.ENTER)
            {
                // Enter steps from the first date to the second; leaving the first box also runs
                // its Leave handler, which relists.
                t_fecha2.Focus();
            }
        }

        private void t_fecha2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Globales.ENTER)
            {
                b_seleccionartodos.Focus();
            }
        }

        /// <summary>
        /// The date box goes through function.ValidaCampoFecha first, by ref, so the listing reads
        /// the text as that call leaves it.
        /// </summary>
        private void t_fecha1_Leave(object sender, EventArgs e)
        {
            function.ValidaCampoFecha(ref t_fecha1);
            ListarCFDIs();
        }

        private void t_fecha2_Leave(object sender, EventArgs e)
        {
            function.ValidaCampoFecha(ref t_fecha2);
            ListarCFDIs();
        }

        /// <summary>
        /// When the user switches between the two radios, both raise CheckedChanged, so the listing
        /// runs once for each.
        /// </summary>
        private void rb_rfcemisor_CheckedChanged(object sender, EventArgs e)
        {
            ListarCFDIs();
        }

        private void rb_rfcreceptor_CheckedChanged(object sender, EventArgs e)
        {
            ListarCFDIs();
        }

        #region Windows Form Designer

        /// <summary>
        /// Disposes the designer's component container, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: t_nombre starts with a single "seleccione" item, Emisor is checked
        /// before its handler is attached, and the grid is read-only with full-row selection and no
        /// user-added or user-deleted rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.cb_tipocontribuyente = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.t_rfc = new System.Windows.Forms.TextBox();
            this.t_nombre = new System.Windows.Forms.ComboBox();
            this.l_clientprov = new System.Windows.Forms.Label();
            this.RF = new System.Windows.Forms.Label();
            this.gb_opproveedor = new System.Windows.Forms.GroupBox();
            this.GridCfdiContribuyente = new System.Windows.Forms.DataGridView();
            this.b_salir = new System.Windows.Forms.Button();
            this.b_seleccionar = new System.Windows.Forms.Button();
            this.b_seleccionartodos = new System.Windows.Forms.Button();
            this.b_deseleccionar = new System.Windows.Forms.Button();
            this.rb_rfcemisor = new System.Windows.Forms.RadioButton();
            this.rb_rfcreceptor = new System.Windows.Forms.RadioButton();
            this.t_fecha1 = new System.Windows.Forms.TextBox();
            this.t_fecha2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.gb_opproveedor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridCfdiContribuyente)).BeginInit();
            this.SuspendLayout();
            // 
            // cb_tipocontribuyente
            // 
            this.cb_tipocontribuyente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_tipocontribuyente.FormattingEnabled = true;
            this.cb_tipocontribuyente.Location = new System.Drawing.Point(670, 29);
            this.cb_tipocontribuyente.Name = "cb_tipocontribuyente";
            this.cb_tipocontribuyente.Size = new System.Drawing.Size(105, 21);
            this.cb_tipocontribuyente.TabIndex = 33;
            this.cb_tipocontribuyente.SelectedIndexChanged += new System.EventHandler(this.cb_tipocontribuyente_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(633, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 32;
            this.label1.Text = "Tipo";
            // 
            // t_rfc
            // 
            this.t_rfc.Location = new System.Drawing.Point(76, 29);
            this.t_rfc.MaxLength = 13;
            this.t_rfc.Name = "t_rfc";
            this.t_rfc.Size = new System.Drawing.Size(118, 20);
            this.t_rfc.TabIndex = 31;
            this.t_rfc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_clave_KeyPress);
            this.t_rfc.Leave += new System.EventHandler(this.t_clave_Leave);
            // 
            // t_nombre
            // 
            this.t_nombre.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_nombre.FormattingEnabled = true;
            this.t_nombre.Items.AddRange(new object[] {
            "seleccione"});
            this.t_nombre.Location = new System.Drawing.Point(294, 29);
            this.t_nombre.Name = "t_nombre";
            this.t_nombre.Size = new System.Drawing.Size(312, 21);
            this.t_nombre.TabIndex = 28;
            this.t_nombre.SelectedIndexChanged += new System.EventHandler(this.t_nombre_SelectedIndexChanged);
            this.t_nombre.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_nombre_KeyPress);
            // 
            // l_clientprov
            // 
            this.l_clientprov.AutoSize = true;
            this.l_clientprov.Location = new System.Drawing.Point(244, 32);
            this.l_clientprov.Name = "l_clientprov";
            this.l_clientprov.Size = new System.Drawing.Size(44, 13);
            this.l_clientprov.TabIndex = 29;
            this.l_clientprov.Text = "Nombre";
            // 
            // RF
            // 
            this.RF.AutoSize = true;
            this.RF.Location = new System.Drawing.Point(33, 32);
            this.RF.Name = "RF";
            this.RF.Size = new System.Drawing.Size(28, 13);
            this.RF.TabIndex = 30;
            this.RF.Text = "RFC";
            // 
            // gb_opproveedor
            // 
            this.gb_opproveedor.Controls.Add(this.GridCfdiContribuyente);
            this.gb_opproveedor.Location = new System.Drawing.Point(14, 96);
            this.gb_opproveedor.Name = "gb_opproveedor";
            this.gb_opproveedor.Size = new System.Drawing.Size(799, 328);
            this.gb_opproveedor.TabIndex = 3;
            this.gb_opproveedor.TabStop = false;
            this.gb_opproveedor.Text = "Registros";
            // 
            // GridCfdiContribuyente
            // 
            this.GridCfdiContribuyente.AllowUserToAddRows = false;
            this.GridCfdiContribuyente.AllowUserToDeleteRows = false;
            this.GridCfdiContribuyente.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridCfdiContribuyente.Location = new System.Drawing.Point(6, 19);
            this.GridCfdiContribuyente.Name = "GridCfdiContribuyente";
            this.GridCfdiContribuyente.ReadOnly = true;
            this.GridCfdiContribuyente.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridCfdiContribuyente.Size = new System.Drawing.Size(787, 291);
            this.GridCfdiContribuyente.TabIndex = 1;
            this.GridCfdiContribuyente.DoubleClick += new System.EventHandler(this.GridCfdiEProveedor_DoubleClick);
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Location = new System.Drawing.Point(720, 430);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(83, 23);
            this.b_salir.TabIndex = 8;
            this.b_salir.Text = "&Cancelar";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // b_seleccionar
            // 
            this.b_seleccionar.Location = new System.Drawing.Point(546, 430);
            this.b_seleccionar.Name = "b_seleccionar";
            this.b_seleccionar.Size = new System.Drawing.Size(101, 22);
            this.b_seleccionar.TabIndex = 63;
            this.b_seleccionar.Text = "Aceptar";
            this.b_seleccionar.UseVisualStyleBackColor = true;
            this.b_seleccionar.Click += new System.EventHandler(this.b_seleccionar_Click);
            // 
            // b_seleccionartodos
            // 
            this.b_seleccionartodos.Location = new System.Drawing.Point(14, 431);
            this.b_seleccionartodos.Name = "b_seleccionartodos";
            this.b_seleccionartodos.Size = new System.Drawing.Size(114, 22);
            this.b_seleccionartodos.TabIndex = 64;
            this.b_seleccionartodos.Text = "Seleccionar Todos";
            this.b_seleccionartodos.UseVisualStyleBackColor = true;
            this.b_seleccionartodos.Click += new System.EventHandler(this.b_seleccionartodos_Click);
            // 
            // b_deseleccionar
            // 
            this.b_deseleccionar.Location = new System.Drawing.Point(144, 431);
            this.b_deseleccionar.Name = "b_deseleccionar";
            this.b_deseleccionar.Size = new System.Drawing.Size(107, 22);
            this.b_deseleccionar.TabIndex = 65;
            this.b_deseleccionar.Text = "Deseleccionar";
            this.b_deseleccionar.UseVisualStyleBackColor = true;
            this.b_deseleccionar.Click += new System.EventHandler(this.b_deseleccionar_Click);
            // 
            // rb_rfcemisor
            // 
            this.rb_rfcemisor.AutoSize = true;
            this.rb_rfcemisor.Checked = true;
            this.rb_rfcemisor.Location = new System.Drawing.Point(76, 68);
            this.rb_rfcemisor.Name = "rb_rfcemisor";
            this.rb_rfcemisor.Size = new System.Drawing.Size(56, 17);
            this.rb_rfcemisor.TabIndex = 66;
            this.rb_rfcemisor.TabStop = true;
            this.rb_rfcemisor.Text = "Emisor";
            this.rb_rfcemisor.UseVisualStyleBackColor = true;
            this.rb_rfcemisor.CheckedChanged += new System.EventHandler(this.rb_rfcemisor_CheckedChanged);
            // 
            // rb_rfcreceptor
            // 
            this.rb_rfcreceptor.AutoSize = true;
            this.rb_rfcreceptor.Location = new System.Drawing.Point(144, 69);
            this.rb_rfcreceptor.Name = "rb_rfcreceptor";
            this.rb_rfcreceptor.Size = new System.Drawing.Size(69, 17);
            this.rb_rfcreceptor.TabIndex = 67;
            this.rb_rfcreceptor.Text = "Receptor";
            this.rb_rfcreceptor.UseVisualStyleBackColor = true;
            this.rb_rfcreceptor.CheckedChanged += new System.EventHandler(this.rb_rfcreceptor_CheckedChanged);
            // 
            // t_fecha1
            // 
            this.t_fecha1.Location = new System.Drawing.Point(340, 70);
            this.t_fecha1.Name = "t_fecha1";
            this.t_fecha1.Size = new System.Drawing.Size(100, 20);
            this.t_fecha1.TabIndex = 68;
            this.t_fecha1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fecha1_KeyPress);
            this.t_fecha1.Leave += new System.EventHandler(this.t_fecha1_Leave);
            // 
            // t_fecha2
            // 
            this.t_fecha2.Location = new System.Drawing.Point(506, 70);
            this.t_fecha2.Name = "t_fecha2";
            this.t_fecha2.Size = new System.Drawing.Size(100, 20);
            this.t_fecha2.TabIndex = 69;
            this.t_fecha2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fecha2_KeyPress);
            this.t_fecha2.Leave += new System.EventHandler(this.t_fecha2_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(244, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 70;
            this.label2.Text = "Entre:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(291, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 70;
            this.label3.Text = "Fecha1";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(446, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 71;
            this.label4.Text = " y Fecha2";
            // 
            // formSeleccionarListaCfdi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(829, 471);
            this.ControlBox = false;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.t_fecha2);
            this.Controls.Add(this.t_fecha1);
            this.Controls.Add(this.rb_rfcreceptor);
            this.Controls.Add(this.rb_rfcemisor);
            this.Controls.Add(this.cb_tipocontribuyente);
            this.Controls.Add(this.b_deseleccionar);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.b_seleccionartodos);
            this.Controls.Add(this.t_rfc);
            this.Controls.Add(this.b_seleccionar);
            this.Controls.Add(this.t_nombre);
            this.Controls.Add(this.l_clientprov);
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.RF);
            this.Controls.Add(this.gb_opproveedor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "formSeleccionarListaCfdi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CFDIs";
            this.Load += new System.EventHandler(this.formOperaciones_Load);
            this.gb_opproveedor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridCfdiContribuyente)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

}
