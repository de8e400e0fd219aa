/*
 * Shows the chart of accounts in a read-only grid. The grid is bound to a DataTable from
 * function.inicia, sorted by code, with columns built in code on load. Agregar and Modificar open
 * formCatalogoCuentasAgregar in the add or modify mode from Globales, and Modificar passes the
 * current row's values. The grid reloads only when that dialog returns OK. Eliminar deletes after
 * confirmation and reloads. Modificar and Eliminar are enabled only while the grid has rows, which
 * keeps CurrentRow usable in their handlers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MiviTra
{
    public class formCatalogoCuentas : Form
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox gb_cuentas;
        private DataGridView GridCuentas;
        private Button b_agregar;
        private Button b_modificar;
        private Button b_Eliminar;
        private Button b_salir;

        public formCatalogoCuentas()
        {
            InitializeComponent();
        }

        private void formCatalogoCuentas_Load(object sender, EventArgs e)
        {
            GridCuentas.AlternatingRowsDefaultCellStyle.BackColor = Color.Linen;
            // Columns are created before the first bind so their DataPropertyName values match the
            // query fields; each call adds five columns, so it runs only on load.
            crea_columnas();
            ListaCuentas();
        }

        private void crea_columnas()
        {
            GridCuentas.RowHeadersVisible = false;

            DataGridViewTextBoxColumn cuenta = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn descripcion = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn naturaleza = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn codigoagrupador = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn nivel = new DataGridViewTextBoxColumn();

            cuenta.Name = "cuenta";
            cuenta.DataPropertyName = "cuenta";
            cuenta.HeaderText = "Cuenta";
            cuenta.Width = 130;
            // Sorting is disabled on every column, so rows keep the ORDER BY cuenta sequence from
            // the query.
            cuenta.SortMode = DataGridViewColumnSortMode.NotSortable;

            descripcion.Name = "descripcion";
            descripcion.DataPropertyName = "descripcion";
            descripcion.HeaderText = "Descripción";
            descripcion.Width = 330;
            descripcion.SortMode = DataGridViewColumnSortMode.NotSortable;

            naturaleza.Name = "naturaleza";
            naturaleza.DataPropertyName = "naturaleza";
            naturaleza.HeaderText = "Naturaleza";
            naturaleza.Width = 80;
            naturaleza.SortMode = DataGridViewColumnSortMode.NotSortable;

            codigoagrupador.Name = "codigoagrupador";
            codigoagrupador.DataPropertyName = "codigoagrupador";
            codigoagrupador.HeaderText = "Código agrupador";
            codigoagrupador.Width = 120;
            codigoagrupador.SortMode = DataGridViewColumnSortMode.NotSortable;

            nivel.Name = "nivel";
            nivel.DataPropertyName = "nivel";
            nivel.HeaderText = "Nivel";
            nivel.Width = 60;
            nivel.SortMode = DataGridViewColumnSortMode.NotSortable;

            // The AddRange order sets the on-screen order from left to right.
            GridCuentas.Columns.AddRange(new DataGridViewTextBoxColumn[] { cuenta, descripcion, naturaleza, codigoagrupador, nivel });
        }

        private void ListaCuentas()
        {
            // Each call rebinds a fresh table from the database, which is how every change becomes
            // visible.
            GridCuentas.DataSource = (DataTable)function.inicia("SELECT cuenta,descripcion,naturaleza,codigoagrupador,nivel FROM cuentas ORDER BY cuenta", "cuentas");

            // With no rows there is no CurrentRow, so the buttons that read it are disabled; the
            // designer also starts them disabled.
            if (GridCuentas.Rows.Count == 0)
                b_modificar.Enabled = b_Eliminar.Enabled = false;
            else
                b_modificar.Enabled = b_Eliminar.Enabled = true;
        }

        private void b_agregar_Click(object sender, EventArgs e)
        {
            formCatalogoCuentasAgregar _agregar = new formCatalogoCuentasAgregar();
            _agregar.m_funcion = Globales.m_agregar;
            _agregar.ShowDialog();
            // On Cancel the grid is left as it is, with no reload.
            if (_agregar.DialogResult == DialogResult.OK) ListaCuentas();
        }

        private void b_modificar_Click(object sender, EventArgs e)
        {
            formCatalogoCuentasAgregar _modificar = new formCatalogoCuentasAgregar();
            _modificar.m_funcion = Globales.m_modificar;
            // The grid holds DBNull for empty database fields, and DBNull.ToString() gives an
            // empty string, so the dialog receives "" for those.
            _modificar.m_cuenta = GridCuentas.CurrentRow.Cells["cuenta"].Value.ToString();
            _modificar.m_descripcion = GridCuentas.CurrentRow.Cells["descripcion"].Value.ToString();
            _modificar.m_naturaleza = GridCuentas.CurrentRow.Cells["naturaleza"].Value.ToString();
            _modificar.m_codigoagrupador = GridCuentas.CurrentRow.Cells["codigoagrupador"].Value.ToString();
            _modificar.m_nivel = GridCuentas.CurrentRow.Cells["nivel"].Value.ToString();
            _modificar.ShowDialog();
            if (_modificar.DialogResult == DialogResult.OK) ListaCuentas();
        }

        private void b_Eliminar_Click(object sender, EventArgs e)
        {
            // The code is read and escaped before confirmation, then embedded in the DELETE.
            string m_cuenta = function.FormatoCadenaSQL(GridCuentas.CurrentRow.Cells["cuenta"].Value.ToString());

            if (MessageBox.Show("¿Está seguro que desea eliminar la cuenta seleccionada?", Globales.mp_titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Only the catalog row is removed; this statement leaves asiento or saldo rows
                // with the same code untouched.
                AdministradorBD.EjecutarSql("DELETE FROM cuentas WHERE cuenta='" + m_cuenta + "'");
                ListaCuentas();
            }
        }

        private void GridCuentas_DoubleClick(object sender, EventArgs e)
        {
            // Guards against opening modify on an empty grid, where CurrentRow would be null.
            if (GridCuentas.Rows.Count > 0)
                b_modificar_Click(sender, e);
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gb_cuentas = new System.Windows.Forms.GroupBox();
            this.GridCuentas = new System.Windows.Forms.DataGridView();
            this.b_agregar = new System.Windows.Forms.Button();
            this.b_modificar = new System.Windows.Forms.Button();
            this.b_Eliminar = new System.Windows.Forms.Button();
            this.b_salir = new System.Windows.Forms.Button();
            this.gb_cuentas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridCuentas)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_cuentas
            // 
            this.gb_cuentas.Controls.Add(this.GridCuentas);
            this.gb_cuentas.Controls.Add(this.b_agregar);
            this.gb_cuentas.Controls.Add(this.b_modificar);
            this.gb_cuentas.Controls.Add(this.b_Eliminar);
            this.gb_cuentas.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.gb_cuentas.Location = new System.Drawing.Point(12, 12);
            this.gb_cuentas.Name = "gb_cuentas";
            this.gb_cuentas.Size = new System.Drawing.Size(776, 388);
            this.gb_cuentas.TabIndex = 0;
            this.gb_cuentas.TabStop = false;
            this.gb_cuentas.Text = "Cuentas";
            // 
            // GridCuentas
            // 
            this.GridCuentas.AllowUserToAddRows = false;
            this.GridCuentas.AllowUserToDeleteRows = false;
            this.GridCuentas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridCuentas.Location = new System.Drawing.Point(6, 19);
            this.GridCuentas.MultiSelect = false;
            this.GridCuentas.Name = "GridCuentas";
            this.GridCuentas.ReadOnly = true;
            this.GridCuentas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridCuentas.Size = new System.Drawing.Size(764, 325);
            this.GridCuentas.TabIndex = 1;
            this.GridCuentas.DoubleClick += new System.EventHandler(this.GridCuentas_DoubleClick);
            // 
            // b_agregar
            // 
            this.b_agregar.Location = new System.Drawing.Point(6, 355);
            this.b_agregar.Name = "b_agregar";
            this.b_agregar.Size = new System.Drawing.Size(75, 23);
            this.b_agregar.TabIndex = 2;
            this.b_agregar.Text = "&Agregar";
            this.b_agregar.UseVisualStyleBackColor = true;
            this.b_agregar.Click += new System.EventHandler(this.b_agregar_Click);
            // 
            // b_modificar
            // 
            this.b_modificar.Enabled = false;
            this.b_modificar.Location = new System.Drawing.Point(87, 355);
            this.b_modificar.Name = "b_modificar";
            this.b_modificar.Size = new System.Drawing.Size(75, 23);
            this.b_modificar.TabIndex = 3;
            this.b_modificar.Text = "&Modificar";
            this.b_modificar.UseVisualStyleBackColor = true;
            this.b_modificar.Click += new System.EventHandler(this.b_modificar_Click);
            // 
            // b_Eliminar
            // 
            this.b_Eliminar.Enabled = false;
            this.b_Eliminar.Location = new System.Drawing.Point(168, 355);
            this.b_Eliminar.Name = "b_Eliminar";
            this.b_Eliminar.Size = new System.Drawing.Size(75, 23);
            this.b_Eliminar.TabIndex = 4;
            this.b_Eliminar.Text = "&Eliminar";
            this.b_Eliminar.UseVisualStyleBackColor = true;
            this.b_Eliminar.Click += new System.EventHandler(this.b_Eliminar_Click);
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Location = new System.Drawing.Point(357, 415);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(85, 23);
            this.b_salir.TabIndex = 5;
            this.b_salir.Text = "&Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // formCatalogoCuentas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.ControlBox = false;
            this.Controls.Add(this.gb_cuentas);
            this.Controls.Add(this.b_salir);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "formCatalogoCuentas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Catálogo de cuentas";
            this.Load += new System.EventHandler(this.formCatalogoCuentas_Load);
            this.gb_cuentas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridCuentas)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
