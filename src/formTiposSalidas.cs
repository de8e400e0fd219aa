/*
 * Maintains the exit-type catalogue stored in tiposalidas, following the same flow as the
 * entry-type screen. A read-only grid with full-row selection lists tipo and descripcion ordered
 * by tipo. New and changed rows go through formAgregarTipoSalida, which gets its mode in m_funcion
 * and, when editing, the values of the current row; the list is reloaded only after that dialog
 * answers OK. Deletion runs after a Yes confirmation and is followed by a reload. Columns are
 * created on load before the first data bind.
 */
namespace MiviTra
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class formTiposSalidas : Form
    {
        private IContainer components = null;
        private DataGridView GridTipos;
        private Button b_agregar;
        private Button b_modificar;
        private Button b_eliminar;
        private Button b_salir;

        public formTiposSalidas()
        {
            this.InitializeComponent();
        }

        private void formTiposSalidas_Load(object sender, EventArgs e)
        {
            this.crea_columnas();
            this.ListaTipos();
        }

        /// <summary>
        /// Each column's DataPropertyName equals a field of the query so the binding lands in it,
        /// and its Name is the key the handlers use to read cells from CurrentRow.
        /// </summary>
        private void crea_columnas()
        {
            this.GridTipos.RowHeadersVisible = false;
            var colTipo = new DataGridViewTextBoxColumn();
            var colDescripcion = new DataGridViewTextBoxColumn();
            colTipo.Name = "tipo";
            colTipo.DataPropertyName = "tipo";
            colTipo.HeaderText = "Tipo";
            colTipo.Width = 75;
            colDescripcion.Name = "descripcion";
            colDescripcion.DataPropertyName = "descripcion";
            colDescripcion.HeaderText = "Descripción";
            colDescripcion.Width = 420;
            this.GridTipos.Columns.AddRange(new DataGridViewColumn[] { colTipo, colDescripcion });
        }

        private void ListaTipos()
        {
            this.GridTipos.DataSource = (DataTable)function.inicia("SELECT tipo,descripcion FROM tiposalidas ORDER BY tipo", "tiposalidas");
            // The row count after binding drives both buttons, since each one dereferences
            // CurrentRow, which has nothing to point at when the table is empty.
            this.b_modificar.Enabled = this.b_eliminar.Enabled = this.GridTipos.Rows.Count != 0;
        }

        private void b_agregar_Click(object sender, EventArgs e)
        {
            var forma = new formAgregarTipoSalida();
            forma.m_funcion = Globales.m_agregar;
            if (forma.ShowDialog() == DialogResult.OK)
            {
                this.ListaTipos();
            }
        }

        private void b_modificar_Click(object sender, EventArgs e)
        {
            var forma = new formAgregarTipoSalida();
            forma.m_funcion = Globales.m_modificar;
            // The type code and description are copied as text into the dialog before it is shown,
            // so it opens already filled in modify mode.
            forma.m_tiposalida = this.GridTipos.CurrentRow.Cells["tipo"].Value.ToString();
            forma.m_descripcion = this.GridTipos.CurrentRow.Cells["descripcion"].Value.ToString();
            if (forma.ShowDialog() == DialogResult.OK)
            {
                this.ListaTipos();
            }
        }

        private void b_eliminar_Click(object sender, EventArgs e)
        {
            string m_tipo = this.GridTipos.CurrentRow.Cells["tipo"].Value.ToString();
            if (MessageBox.Show("¿Está seguro que desea eliminar el tipo de salida " + m_tipo + "?", Globales.mp_titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Reloading after the DELETE refreshes the grid and the button states together.
                AdministradorBD.EjecutarSql("DELETE FROM tiposalidas WHERE tipo=" + m_tipo);
                this.ListaTipos();
            }
        }

        private void GridTipos_DoubleClick(object sender, EventArgs e)
        {
            if (this.GridTipos.Rows.Count != 0)
            {
                // Only reached when at least one row exists, so the edit handler always has a
                // current row to read.
                this.b_modificar_Click(sender, e);
            }
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.GridTipos = new DataGridView();
            this.b_agregar = new Button();
            this.b_modificar = new Button();
            this.b_eliminar = new Button();
            this.b_salir = new Button();
            ((ISupportInitialize)this.GridTipos).BeginInit();
            base.SuspendLayout();
            this.GridTipos.AllowUserToAddRows = false;
            this.GridTipos.AllowUserToDeleteRows = false;
            this.GridTipos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridTipos.Location = new Point(12, 12);
            this.GridTipos.MultiSelect = false;
            this.GridTipos.Name = "GridTipos";
            this.GridTipos.ReadOnly = true;
            this.GridTipos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.GridTipos.Size = new Size(520, 320);
            this.GridTipos.TabIndex = 0;
            this.GridTipos.DoubleClick += new EventHandler(this.GridTipos_DoubleClick);
            this.b_agregar.Location = new Point(12, 345);
            this.b_agregar.Name = "b_agregar";
            this.b_agregar.Size = new Size(75, 23);
            this.b_agregar.TabIndex = 1;
            this.b_agregar.Text = "&Agregar";
            this.b_agregar.UseVisualStyleBackColor = true;
            this.b_agregar.Click += new EventHandler(this.b_agregar_Click);
            this.b_modificar.Location = new Point(93, 345);
            this.b_modificar.Name = "b_modificar";
            this.b_modificar.Size = new Size(75, 23);
            this.b_modificar.TabIndex = 2;
            this.b_modificar.Text = "&Modificar";
            this.b_modificar.UseVisualStyleBackColor = true;
            this.b_modificar.Click += new EventHandler(this.b_modificar_Click);
            this.b_eliminar.Location = new Point(174, 345);
            this.b_eliminar.Name = "b_eliminar";
            this.b_eliminar.Size = new Size(75, 23);
            this.b_eliminar.TabIndex = 3;
            this.b_eliminar.Text = "&Eliminar";
            this.b_eliminar.UseVisualStyleBackColor = true;
            this.b_eliminar.Click += new EventHandler(this.b_eliminar_Click);
            this.b_salir.DialogResult = DialogResult.Cancel;
            this.b_salir.Location = new Point(457, 345);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new Size(75, 23);
            this.b_salir.TabIndex = 4;
            this.b_salir.Text = "&Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new EventHandler(this.b_salir_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.b_salir;
            base.ClientSize = new Size(544, 415);
            base.ControlBox = false;
            base.Controls.Add(this.GridTipos);
            base.Controls.Add(this.b_agregar);
            base.Controls.Add(this.b_modificar);
            base.Controls.Add(this.b_eliminar);
            base.Controls.Add(this.b_salir);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Name = "formTiposSalidas";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Tipos de salidas";
            base.Load += new EventHandler(this.formTiposSalidas_Load);
            ((ISupportInitialize)this.GridTipos).EndInit();
            base.ResumeLayout(false);
        }
    }
}
