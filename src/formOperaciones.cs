/*
 * A Windows Forms screen that lists rows of a database table, either for one date or filtered by
 * month and year, and lets the user add, modify or delete rows. m_operacion must be set before the
 * form loads. It is used as the table name in every query, and compared with Globales.m_entrada it
 * picks the titles and the Cliente/Proveedor header. Both grids get the same eight columns, and
 * Modificar/Eliminar are enabled or disabled by whichever grid was refilled last. After the
 * add/modify dialog closes with anything but Cancel, both grids are queried again and then the
 * visible tab is queried once more.
 */
namespace MiviTra
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    public class formOperaciones : Form
    {
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tab_fecha;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox gb_opfecha;
        private System.Windows.Forms.DataGridView GridOperacionFecha;
        private System.Windows.Forms.TabPage tab_mes;
        private System.Windows.Forms.GroupBox gb_opmes;
        private System.Windows.Forms.DataGridView GridOperacionMes;
        private System.Windows.Forms.Button b_salir;
        private System.Windows.Forms.Button b_modificar;
        private System.Windows.Forms.Button b_agregar;
        private System.Windows.Forms.Button b_Eliminar;
        private System.Windows.Forms.DateTimePicker tp_fechaoperacion;
        private System.Windows.Forms.ComboBox t_anio;
        private System.Windows.Forms.ComboBox t_mes;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;

        private string mp_operacion;

        /// <summary>
        /// Read by Load, crea_columnas and every query, so it has to be assigned before the form is
        /// shown. Its text is put straight into SQL as the table name and is also passed on to
        /// formAgregarOperacion.
        /// </summary>
        public string m_operacion
        {
            get
            {
                return this.mp_operacion;
            }
            set
            {
                this.mp_operacion = value;
            }
        }

        private System.ComponentModel.IContainer components = null;

        public formOperaciones()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Sets the titles, builds the columns, fills the date grid and the month/year lists, then
        /// selects the current month and year.
        /// </summary>
        private void formOperaciones_Load(object sender, EventArgs e)
        {
            if (this.m_operacion == Globales.m_entrada)
            {
                this.Text = "Operaciones de entrada";
                this.gb_opfecha.Text = (this.gb_opmes.Text = "Entradas");
            }
            else
            {
                this.Text = "Operaciones de salida";
                this.gb_opfecha.Text = (this.gb_opmes.Text = "Salidas");
            }
            // Columns are added before any binding so that result fields named id, clave, tipo and
            // so on land in these columns through DataPropertyName.
            this.crea_columnas(ref this.GridOperacionFecha);
            this.crea_columnas(ref this.GridOperacionMes);
            this.ListaOpFecha(ref this.GridOperacionFecha);
            this.t_mes.Items.Add("TODOS");
            for (short mes = 1; mes <= 12; mes += 1)
            {
                this.t_mes.Items.Add(function.letras_mes(mes));
            }
            var totalAnios = 10;
            var i = 0;
            this.t_anio.Items.Add("TODOS");
            while (i < totalAnios)
            {
                this.t_anio.Items.Add(DateTime.Today.Year - i);
                i++;
            }
            this.t_mes.SelectedIndex = DateTime.Today.Month;
            this.t_anio.SelectedIndex = 1;
            // Going to tab 1 and back raises SelectedIndexChanged twice: the month grid is filled,
            // then the date grid. The button state therefore ends up matching the date tab, which
            // is the one shown.
            this.tabControl1.SelectedIndex = 1;
            this.tabControl1.SelectedIndex = 0;
        }

        /// <summary>
        /// Adds eight text columns to the given grid. Their order in AddRange sets the cell indexes
        /// 0 to 7 that b_modificar_Click and b_Eliminar_Click read by position. Keep that order, or
        /// those handlers pass the wrong fields.
        /// </summary>
        private void crea_columnas(ref DataGridView m_dgrecibido)
        {
            m_dgrecibido.RowHeadersVisible = false;
            var colId = new DataGridViewTextBoxColumn();
            var colClave = new DataGridViewTextBoxColumn();
            var colTipo = new DataGridViewTextBoxColumn();
            var colFecha = new DataGridViewTextBoxColumn();
            var colFactura = new DataGridViewTextBoxColumn();
            var colImporte = new DataGridViewTextBoxColumn();
            var colIva = new DataGridViewTextBoxColumn();
            var colTotal = new DataGridViewTextBoxColumn();
            colId.Name = "id";
            colId.DataPropertyName = "id";
            colId.HeaderText = "Id";
            colId.Width = 75;
            colId.SortMode = DataGridViewColumnSortMode.NotSortable;
            colClave.Name = "clave";
            colClave.DataPropertyName = "clave";
            // Entry tables show the clave column as Cliente, every other table as Proveedor.
            if (this.m_operacion == Globales.m_entrada)
            {
                colClave.HeaderText = "Cliente";
            }
            else
            {
                colClave.HeaderText = "Proveedor";
            }
            colClave.Width = 75;
            colClave.SortMode = DataGridViewColumnSortMode.NotSortable;
            colTipo.Name = "tipo";
            colTipo.DataPropertyName = "tipo";
            colTipo.HeaderText = "Tipo";
            colTipo.Width = 75;
            colTipo.SortMode = DataGridViewColumnSortMode.NotSortable;
            colFecha.Name = "fecha";
            colFecha.DataPropertyName = "fecha";
            colFecha.HeaderText = "Fecha";
            colFecha.Width = 100;
            colFecha.SortMode = DataGridViewColumnSortMode.NotSortable;
            colFactura.Name = "factura";
            colFactura.DataPropertyName = "factura";
            colFactura.HeaderText = "Factura";
            colFactura.Width = 150;
            colFactura.SortMode = DataGridViewColumnSortMode.NotSortable;
            colImporte.Name = "importe";
            colImporte.DataPropertyName = "importe";
            colImporte.HeaderText = "Importe";
            colImporte.Width = 100;
            colImporte.SortMode = DataGridViewColumnSortMode.NotSortable;
            // "c" formats with the current culture's currency symbol and decimals. The same goes
            // for iva and total.
            colImporte.DefaultCellStyle.Format = "c";
            colImporte.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            colIva.Name = "iva";
            colIva.DataPropertyName = "iva";
            colIva.HeaderText = "Iva";
            colIva.Width = 100;
            colIva.SortMode = DataGridViewColumnSortMode.NotSortable;
            colIva.DefaultCellStyle.Format = "c";
            colIva.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            colTotal.Name = "total";
            colTotal.DataPropertyName = "total";
            colTotal.HeaderText = "Total";
            colTotal.Width = 100;
            colTotal.SortMode = DataGridViewColumnSortMode.NotSortable;
            colTotal.DefaultCellStyle.Format = "c";
            colTotal.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            m_dgrecibido.Columns.AddRange(new DataGridViewTextBoxColumn[]
            {
                colId,
                colClave,
                colTipo,
                colFecha,
                colFactura,
                colImporte,
                colIva,
                colTotal
            });
        }

        /// <summary>
        /// The parameter is not read. The result of function.inicia is cast to DataTable and bound
        /// to GridOperacionFecha. The picker's date, as returned by function.FormatoFechaAccess, is
        /// wrapped in # delimiters as a date literal.
        /// </summary>
        private void ListaOpFecha(ref DataGridView m_dgrecibido)
        {
            this.GridOperacionFecha.DataSource = (DataTable)function.inicia("SELECT * FROM " + this.m_operacion + " WHERE fecha=#" + function.FormatoFechaAccess(this.tp_fechaoperacion) + "#", this.m_operacion);
            // An empty result disables Modificar and Eliminar, so they cannot run against a grid
            // with no CurrentRow.
            if (this.GridOperacionFecha.Rows.Count == 0)
            {
                this.b_modificar.Enabled = (this.b_Eliminar.Enabled = false);
                return;
            }
            this.b_modificar.Enabled = (this.b_Eliminar.Enabled = true);
        }

        private void ListaOpMes(ref DataGridView m_dgrecibido)
        {
            var sql = "";
            if (this.t_anio.Text == "TODOS" && this.t_mes.Text == "TODOS")
            {
                sql = "SELECT * FROM " + this.m_operacion + " ORDER BY fecha,id";
            }
            else
            {
                if (this.t_anio.Text == "TODOS")
                {
                    sql = string.Concat(new string[]
                    {
                        "SELECT * FROM ",
                        this.m_operacion,
                        " WHERE Month(fecha)='",
                        this.t_mes.SelectedIndex.ToString(),
                        "' ORDER BY fecha,id"
                    });
                }
                if (this.t_mes.Text == "TODOS")
                {
                    sql = string.Concat(new string[]
                    {
                        "SELECT * FROM ",
                        this.m_operacion,
                        " WHERE Year(fecha)='",
                        this.t_anio.Text,
                        "' ORDER BY fecha,id"
                    });
                }
                if (this.t_anio.Text != "TODOS" && this.t_mes.Text != "TODOS")
                {
                    sql = string.Concat(new string[]
                    {
                        "SELECT * FROM ",
                        this.m_operacion,
                        " WHERE Month(fecha)='",
                        this.t_mes.SelectedIndex.ToString(),
                        "' AND Year(fecha)='",
                        this.t_anio.Text,
                        "' ORDER BY fecha,id"
                    });
                }
            }
            // Binds to the grid passed in, but the button state is taken from GridOperacionMes's
            // row count. The buttons follow the month grid even after a refresh of the date grid.
            m_dgrecibido.DataSource = (DataTable)function.inicia(sql, this.m_operacion);
            if (this.GridOperacionMes.Rows.Count == 0)
            {
                this.b_modificar.Enabled = (this.b_Eliminar.Enabled = false);
                return;
            }
            this.b_modificar.Enabled = (this.b_Eliminar.Enabled = true);
        }

        /// <summary>
        /// Also wired to tab_fecha.Click, so clicking the date page requeries its grid.
        /// </summary>
        private void tp_fechaentrada_ValueChanged(object sender, EventArgs e)
        {
            this.ListaOpFecha(ref this.GridOperacionFecha);
        }

        /// <summary>
        /// Opens formAgregarOperacion in add mode with a proposed date in day/month/year text. On
        /// the date tab this is the picker's text. On the month tab it is built from the filters.
        /// </summary>
        private void b_agregar_Click(object sender, EventArgs e)
        {
            var formAgregarOperacion = new formAgregarOperacion
            {
                m_operacion = this.m_operacion,
                m_funcion = Globales.m_agregar
            };
            if (this.tabControl1.SelectedIndex == 0)
            {
                formAgregarOperacion.m_fechaactual = this.tp_fechaoperacion.Text;
            }
            else if (this.tabControl1.SelectedIndex == 1)
            {
                if (this.t_mes.Text == "TODOS" && this.t_anio.Text == "TODOS")
                {
                    formAgregarOperacion.m_fechaactual = this.tp_fechaoperacion.Text;
                }
                else
                {
                    if (this.t_mes.Text == "TODOS")
                    {
                        formAgregarOperacion.m_fechaactual = string.Concat(new string[]
                        {
                            Math.Min(DateTime.Today.Day, DateTime.DaysInMonth(Convert.ToInt32(this.t_anio.Text), DateTime.Today.Month)).ToString(),
                            "/",
                            DateTime.Today.Month.ToString(),
                            "/",
                            this.t_anio.Text
                        });
                    }
                    if (this.t_anio.Text == "TODOS")
                    {
                        formAgregarOperacion.m_fechaactual = string.Concat(new string[]
                        {
                            Math.Min(DateTime.Today.Day, DateTime.DaysInMonth(DateTime.Today.Year, this.t_mes.SelectedIndex)).ToString(),
                            "/",
                            this.t_mes.SelectedIndex.ToString(),
                            "/",
                            DateTime.Today.Year.ToString()
                        });
                    }
                    // Both filters are set: selected month and year, with the day capped the same
                    // way.
                    if (this.t_mes.Text != "TODOS" && this.t_anio.Text != "TODOS")
                    {
                        formAgregarOperacion.m_fechaactual = string.Concat(new string[]
                        {
                            Math.Min(DateTime.Today.Day, DateTime.DaysInMonth(Convert.ToInt32(this.t_anio.Text), this.t_mes.SelectedIndex)).ToString(),
                            "/",
                            this.t_mes.SelectedIndex.ToString(),
                            "/",
                            this.t_anio.Text
                        });
                    }
                }
            }
            // Both grids are requeried, and then the active tab is requeried again. ListaOpMes
            // runs last and sets the buttons from the month grid, so the last call restores the
            // state of the visible grid.
            formAgregarOperacion.ShowDialog();
            if (formAgregarOperacion.DialogResult != DialogResult.Cancel)
            {
                this.ListaOpFecha(ref this.GridOperacionFecha);
                this.ListaOpMes(ref this.GridOperacionMes);
                this.tabControl1_SelectedIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// Opens formAgregarOperacion in modify mode, filled with the eight cells of the current
        /// row of the active tab's grid, read by column position. It needs a CurrentRow. Disabled
        /// buttons and the row-count checks in the double-click handlers keep it from running on an
        /// empty grid.
        /// </summary>
        private void b_modificar_Click(object sender, EventArgs e)
        {
            var formAgregarOperacion = new formAgregarOperacion
            {
                m_operacion = this.m_operacion,
                m_funcion = Globales.m_modificar
            };
            if (this.tabControl1.SelectedIndex == 0)
            {
                formAgregarOperacion.m_id = this.GridOperacionFecha.CurrentRow.Cells[0].Value.ToString();
                formAgregarOperacion.m_clave = this.GridOperacionFecha.CurrentRow.Cells[1].Value.ToString();
                formAgregarOperacion.m_tipo = this.GridOperacionFecha.CurrentRow.Cells[2].Value.ToString();
                formAgregarOperacion.m_fecha = this.GridOperacionFecha.CurrentRow.Cells[3].Value.ToString();
                formAgregarOperacion.m_factura = this.GridOperacionFecha.CurrentRow.Cells[4].Value.ToString();
                formAgregarOperacion.m_importe = this.GridOperacionFecha.CurrentRow.Cells[5].Value.ToString();
                formAgregarOperacion.m_iva = this.GridOperacionFecha.CurrentRow.Cells[6].Value.ToString();
                formAgregarOperacion.m_total = this.GridOperacionFecha.CurrentRow.Cells[7].Value.ToString();
            }
            else if (this.tabControl1.SelectedIndex == 1)
            {
                formAgregarOperacion.m_id = this.GridOperacionMes.CurrentRow.Cells[0].Value.ToString();
                formAgregarOperacion.m_clave = this.GridOperacionMes.CurrentRow.Cells[1].Value.ToString();
                formAgregarOperacion.m_tipo = this.GridOperacionMes.CurrentRow.Cells[2].Value.ToString();
                formAgregarOperacion.m_fecha = this.GridOperacionMes.CurrentRow.Cells[3].Value.ToString();
                formAgregarOperacion.m_factura = this.GridOperacionMes.CurrentRow.Cells[4].Value.ToString();
                formAgregarOperacion.m_importe = this.GridOperacionMes.CurrentRow.Cells[5].Value.ToString();
                formAgregarOperacion.m_iva = this.GridOperacionMes.CurrentRow.Cells[6].Value.ToString();
                formAgregarOperacion.m_total = this.GridOperacionMes.CurrentRow.Cells[7].Value.ToString();
            }
            formAgregarOperacion.ShowDialog();
            if (formAgregarOperacion.DialogResult != DialogResult.Cancel)
            {
                this.ListaOpFecha(ref this.GridOperacionFecha);
                this.ListaOpMes(ref this.GridOperacionMes);
                this.tabControl1_SelectedIndexChanged(sender, e);
            }
        }

        private void EnviarParametros(ref DataGridView Gridrecibido)
        {
        }

        /// <summary>
        /// Asks for confirmation, showing the row id. It then deletes by id, with the cell value
        /// joined into the SQL without quotes, and requeries only the grid of the active tab.
        /// </summary>
        private void b_Eliminar_Click(object sender, EventArgs e)
        {
            // Picks the "entrada" or "salida" wording for the prompt from the table in use.
            var mensaje = this.m_operacion == Globales.m_entrada ? "¿Está seguro que desea eliminar la entrada " : "¿Está seguro que desea eliminar la salida ";
            if (this.tabControl1.SelectedIndex == 0)
            {
                if (MessageBox.Show(mensaje + this.GridOperacionFecha.CurrentRow.Cells[0].Value.ToString() + "?", "¿Borrar registro?", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
                {
                    var sql = "DELETE FROM " + this.m_operacion + " WHERE id=" + this.GridOperacionFecha.CurrentRow.Cells[0].Value.ToString();
                    AdministradorBD.EjecutarSql(sql);
                    this.ListaOpFecha(ref this.GridOperacionFecha);
                    return;
                }
            }
            else if (this.tabControl1.SelectedIndex == 1 && MessageBox.Show(mensaje + this.GridOperacionMes.CurrentRow.Cells[0].Value.ToString() + "?", "¿Borrar registro?", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
            {
                var sql = "DELETE FROM " + this.m_operacion + " WHERE id=" + this.GridOperacionMes.CurrentRow.Cells[0].Value.ToString();
                AdministradorBD.EjecutarSql(sql);
                this.ListaOpMes(ref this.GridOperacionMes);
            }
        }

        /// <summary>
        /// Requeries the month grid only once t_anio has a selection. This skips the call made
        /// during Load, when only t_mes is set. Also wired to tab_mes.Click.
        /// </summary>
        private void t_mes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.t_anio.SelectedIndex != -1)
            {
                this.ListaOpMes(ref this.GridOperacionMes);
            }
        }

        /// <summary>
        /// Mirror of the month handler: waits until t_mes has a selection before querying.
        /// </summary>
        private void t_anio_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.t_mes.SelectedIndex != -1)
            {
                this.ListaOpMes(ref this.GridOperacionMes);
            }
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Refreshes the grid on the newly selected tab, which also resets Modificar/Eliminar for
        /// that grid. b_agregar_Click and b_modificar_Click call it directly after their dialog.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabControl1.SelectedIndex == 0)
            {
                this.ListaOpFecha(ref this.GridOperacionFecha);
                return;
            }
            if (this.tabControl1.SelectedIndex == 1)
            {
                this.ListaOpMes(ref this.GridOperacionMes);
            }
        }

        /// <summary>
        /// Double-click acts as Modificar, but only when the grid has rows, so CurrentRow exists.
        /// </summary>
        private void GridOperacionFecha_DoubleClick(object sender, EventArgs e)
        {
            if (this.GridOperacionFecha.Rows.Count != 0)
            {
                this.b_modificar_Click(sender, e);
            }
        }

        /// <summary>
        /// Same guard for the month grid before opening the modify dialog.
        /// </summary>
        private void GridOperacionMes_DoubleClick(object sender, EventArgs e)
        {
            if (this.GridOperacionMes.Rows.Count != 0)
            {
                this.b_modificar_Click(sender, e);
            }
        }

        /// <summary>
        /// Pressing Enter in the date picker moves focus to Agregar, so a second Enter presses that
        /// button.
        /// </summary>
        private void tp_fechaoperacion_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.b_agregar.Focus();
            }
        }

        /// <summary>
        /// Disposes the designer container, if one was created, before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires every event handler. tab_fecha.Click and
        /// tab_mes.Click reuse the date and month handlers. b_salir is the CancelButton, so Escape
        /// closes the form, which has no control box. Modificar and Eliminar start disabled until a
        /// query returns rows.
        /// </summary>
        private void InitializeComponent()
        {
            tabControl1 = new TabControl();
            tab_fecha = new TabPage();
            tp_fechaoperacion = new DateTimePicker();
            label3 = new Label();
            gb_opfecha = new GroupBox();
            GridOperacionFecha = new DataGridView();
            tab_mes = new TabPage();
            t_anio = new ComboBox();
            t_mes = new ComboBox();
            label4 = new Label();
            label1 = new Label();
            gb_opmes = new GroupBox();
            GridOperacionMes = new DataGridView();
            b_salir = new Button();
            b_modificar = new Button();
            b_agregar = new Button();
            b_Eliminar = new Button();
            tabControl1.SuspendLayout();
            tab_fecha.SuspendLayout();
            gb_opfecha.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)GridOperacionFecha).BeginInit();
            tab_mes.SuspendLayout();
            gb_opmes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)GridOperacionMes).BeginInit();
            SuspendLayout();
            tabControl1.Controls.Add(tab_fecha);
            tabControl1.Controls.Add(tab_mes);
            tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tabControl1.Location = new System.Drawing.Point(12, 12);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(825, 413);
            tabControl1.TabIndex = 62;
            tabControl1.SelectedIndexChanged += new EventHandler(tabControl1_SelectedIndexChanged);
            tab_fecha.BackColor = System.Drawing.SystemColors.Control;
            tab_fecha.Controls.Add(tp_fechaoperacion);
            tab_fecha.Controls.Add(label3);
            tab_fecha.Controls.Add(gb_opfecha);
            tab_fecha.Location = new System.Drawing.Point(4, 24);
            tab_fecha.Name = "tab_fecha";
            tab_fecha.Size = new System.Drawing.Size(817, 385);
            tab_fecha.TabIndex = 2;
            tab_fecha.Text = "Fecha";
            tab_fecha.Click += new EventHandler(tp_fechaentrada_ValueChanged);
            tp_fechaoperacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tp_fechaoperacion.Format = DateTimePickerFormat.Short;
            tp_fechaoperacion.Location = new System.Drawing.Point(64, 25);
            tp_fechaoperacion.Name = "tp_fechaoperacion";
            tp_fechaoperacion.Size = new System.Drawing.Size(145, 21);
            tp_fechaoperacion.TabIndex = 1;
            tp_fechaoperacion.ValueChanged += new EventHandler(tp_fechaentrada_ValueChanged);
            tp_fechaoperacion.KeyPress += new KeyPressEventHandler(tp_fechaoperacion_KeyPress);
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label3.Location = new System.Drawing.Point(9, 25);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(49, 16);
            label3.TabIndex = 7;
            label3.Text = "Fecha:";
            gb_opfecha.Controls.Add(GridOperacionFecha);
            gb_opfecha.Location = new System.Drawing.Point(4, 67);
            gb_opfecha.Name = "gb_opfecha";
            gb_opfecha.Size = new System.Drawing.Size(799, 317);
            gb_opfecha.TabIndex = 3;
            gb_opfecha.TabStop = false;
            gb_opfecha.Text = "<Operaciones>";
            GridOperacionFecha.AllowUserToAddRows = false;
            GridOperacionFecha.AllowUserToDeleteRows = false;
            GridOperacionFecha.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            GridOperacionFecha.Location = new System.Drawing.Point(6, 19);
            GridOperacionFecha.Name = "GridOperacionFecha";
            GridOperacionFecha.ReadOnly = true;
            GridOperacionFecha.Size = new System.Drawing.Size(787, 292);
            GridOperacionFecha.TabIndex = 4;
            GridOperacionFecha.DoubleClick += new EventHandler(GridOperacionFecha_DoubleClick);
            tab_mes.BackColor = System.Drawing.SystemColors.Control;
            tab_mes.Controls.Add(t_anio);
            tab_mes.Controls.Add(t_mes);
            tab_mes.Controls.Add(label4);
            tab_mes.Controls.Add(label1);
            tab_mes.Controls.Add(gb_opmes);
            tab_mes.Location = new System.Drawing.Point(4, 24);
            tab_mes.Name = "tab_mes";
            tab_mes.Padding = new System.Windows.Forms.Padding(3);
            tab_mes.Size = new System.Drawing.Size(817, 385);
            tab_mes.TabIndex = 1;
            tab_mes.Text = "Mes";
            tab_mes.Click += new EventHandler(t_mes_SelectedIndexChanged);
            t_anio.DropDownStyle = ComboBoxStyle.DropDownList;
            t_anio.FormattingEnabled = true;
            t_anio.Location = new System.Drawing.Point(260, 21);
            t_anio.Name = "t_anio";
            t_anio.Size = new System.Drawing.Size(89, 23);
            t_anio.TabIndex = 13;
            t_anio.SelectedIndexChanged += new EventHandler(t_anio_SelectedIndexChanged);
            t_mes.DropDownStyle = ComboBoxStyle.DropDownList;
            t_mes.FormattingEnabled = true;
            t_mes.Location = new System.Drawing.Point(57, 21);
            t_mes.Name = "t_mes";
            t_mes.Size = new System.Drawing.Size(110, 23);
            t_mes.TabIndex = 12;
            t_mes.SelectedIndexChanged += new EventHandler(t_mes_SelectedIndexChanged);
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(219, 24);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(31, 15);
            label4.TabIndex = 11;
            label4.Text = "Año:";
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(17, 24);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(34, 15);
            label1.TabIndex = 10;
            label1.Text = "Mes:";
            gb_opmes.Controls.Add(GridOperacionMes);
            gb_opmes.Location = new System.Drawing.Point(4, 67);
            gb_opmes.Name = "gb_opmes";
            gb_opmes.Size = new System.Drawing.Size(799, 317);
            gb_opmes.TabIndex = 3;
            gb_opmes.TabStop = false;
            gb_opmes.Text = "<Operaciones>";
            GridOperacionMes.AllowUserToAddRows = false;
            GridOperacionMes.AllowUserToDeleteRows = false;
            GridOperacionMes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            GridOperacionMes.Location = new System.Drawing.Point(6, 19);
            GridOperacionMes.Name = "GridOperacionMes";
            GridOperacionMes.ReadOnly = true;
            GridOperacionMes.Size = new System.Drawing.Size(787, 292);
            GridOperacionMes.TabIndex = 0;
            GridOperacionMes.DoubleClick += new EventHandler(GridOperacionMes_DoubleClick);
            b_salir.DialogResult = DialogResult.Cancel;
            b_salir.Location = new System.Drawing.Point(758, 458);
            b_salir.Name = "b_salir";
            b_salir.Size = new System.Drawing.Size(76, 23);
            b_salir.TabIndex = 8;
            b_salir.Text = "&Salir";
            b_salir.UseVisualStyleBackColor = true;
            b_salir.Click += new EventHandler(b_salir_Click);
            b_modificar.Enabled = false;
            b_modificar.Location = new System.Drawing.Point(96, 447);
            b_modificar.Name = "b_modificar";
            b_modificar.Size = new System.Drawing.Size(75, 23);
            b_modificar.TabIndex = 6;
            b_modificar.Text = "&Modificar";
            b_modificar.UseVisualStyleBackColor = true;
            b_modificar.Click += new EventHandler(b_modificar_Click);
            b_agregar.Location = new System.Drawing.Point(15, 447);
            b_agregar.Name = "b_agregar";
            b_agregar.Size = new System.Drawing.Size(75, 23);
            b_agregar.TabIndex = 5;
            b_agregar.Text = "&Agregar";
            b_agregar.UseVisualStyleBackColor = true;
            b_agregar.Click += new EventHandler(b_agregar_Click);
            b_Eliminar.Enabled = false;
            b_Eliminar.Location = new System.Drawing.Point(179, 447);
            b_Eliminar.Name = "b_Eliminar";
            b_Eliminar.Size = new System.Drawing.Size(75, 23);
            b_Eliminar.TabIndex = 7;
            b_Eliminar.Text = "&Eliminar";
            b_Eliminar.UseVisualStyleBackColor = true;
            b_Eliminar.Click += new EventHandler(b_Eliminar_Click);
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = b_salir;
            ClientSize = new System.Drawing.Size(864, 493);
            ControlBox = false;
            Controls.Add(tabControl1);
            Controls.Add(b_salir);
            Controls.Add(b_modificar);
            Controls.Add(b_agregar);
            Controls.Add(b_Eliminar);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "formOperaciones";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Operaciones de";
            Load += new EventHandler(formOperaciones_Load);
            tabControl1.ResumeLayout(false);
            tab_fecha.ResumeLayout(false);
            tab_fecha.PerformLayout();
            gb_opfecha.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)GridOperacionFecha).EndInit();
            tab_mes.ResumeLayout(false);
            tab_mes.PerformLayout();
            gb_opmes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)GridOperacionMes).EndInit();
            ResumeLayout(false);
        }
    }
}
