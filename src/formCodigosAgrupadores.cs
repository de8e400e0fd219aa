/*
 * Lookup dialog that lists the rows of codigoagrupador in a read-only grid and hands the chosen
 * code back to its caller. The grid's columns are built once on load and bound to the table by
 * column name. Typing in the description box replaces the grid's data with a LIKE search, and
 * clearing the box restores the full ordered list. Double-click, Enter in the grid and the
 * Seleccionar button all go through one handler, which stores the code in m_codigoseleccionado and
 * closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MiviTra
{
    public class formCodigosAgrupadores : Form
    {
        /// <summary>
        /// Holds the chosen code after the dialog closes with OK; it stays empty when the user
        /// leaves with Salir.
        /// </summary>
        public String m_codigoseleccionado = "";
        private System.ComponentModel.IContainer components = null;
        public formCodigosAgrupadores()
        {
            InitializeComponent();
        }

        private void formCodigosAgrupadores_Load(object sender, EventArgs e)
        {
            // Columns must exist before DataSource is set, so that their DataPropertyName values
            // map the codigoagrupador and descripcion fields onto them.
            crea_columnas();
            GridCodigosAgrupadores.DataSource = (DataTable)function.inicia("SELECT * from codigoagrupador ORDER BY codigoagrupador", "codigoagrupador");
        }     

        #region Funciones

        private void crea_columnas()
        {
            GridCodigosAgrupadores.RowHeadersVisible = false;

            DataGridViewTextBoxColumn codigoagrupador = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn descripcion = new DataGridViewTextBoxColumn();

            codigoagrupador.Name = "codigoagrupador";
            codigoagrupador.DataPropertyName = "codigoagrupador";
            codigoagrupador.HeaderText = "Código agrupador";
            codigoagrupador.Width = 150;
            codigoagrupador.SortMode = DataGridViewColumnSortMode.NotSortable;

            descripcion.Name = "descripcion";
            descripcion.DataPropertyName = "descripcion";
            descripcion.HeaderText = "Descripción";
            descripcion.Width = 600;
            descripcion.SortMode = DataGridViewColumnSortMode.NotSortable;

            GridCodigosAgrupadores.Columns.AddRange(codigoagrupador, descripcion);
        }

        #endregion

        #region Control de eventos

        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();
        }
               
        private void b_seleccionar_Click(object sender, EventArgs e)
        {
            // With no rows there is no current row to read, so the dialog stays open and nothing
            // is returned.
            if (GridCodigosAgrupadores.Rows.Count > 0)
            {
                // The value is read from the highlighted row by column name, which works because
                // the grid allows only one full-row selection.
                m_codigoseleccionado = GridCodigosAgrupadores.CurrentRow.Cells["codigoagrupador"].Value.ToString();
                DialogResult = DialogResult.OK;
                Close();
            }
        }
        
        private void GridCodigosAgrupadores_DoubleClick(object sender, EventArgs e)
        {
            b_seleccionar_Click(sender, e);
        }       

        private void t_descripcion_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void t_descripcion_TextChanged(object sender, EventArgs e)
        {
            if (t_descripcion.Text.Trim() != "")
            {
                
                // Matches the typed text anywhere in the description, with quotes doubled; typing
                // caja searches for '%caja%'.
                String sql = "SELECT * from codigoagrupador where descripcion LIKE '%" + t_descripcion.Text.Trim().Replace("'", "''") + "%'";
                DataTable dt = (DataTable)function.inicia(sql, "codigoagrupador");
                // When the query result is null, the grid keeps the rows it already shows.
                if(dt!=null)
                    GridCodigosAgrupadores.DataSource = dt;

            }
            else
                GridCodigosAgrupadores.DataSource = (DataTable)function.inicia("SELECT * from codigoagrupador ORDER BY codigoagrupador", "codigoagrupador");
        }

        private void GridCodigosAgrupadores_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.b_seleccionar_Click(sender, e);
            }
        }

        private void t_descripcion_KeyDown(object sender, KeyEventArgs e)
        {
           // Enter or the Down arrow hands focus to the grid, where the arrow keys pick a row and
           // Enter selects it.
           if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
           {
               GridCodigosAgrupadores.Focus();
           }          
        }
        #endregion

        #region Designer generated code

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
            this.b_salir = new System.Windows.Forms.Button();
            this.b_seleccionar = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.GridCodigosAgrupadores = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.t_descripcion = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridCodigosAgrupadores)).BeginInit();
            this.SuspendLayout();
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.b_salir.Location = new System.Drawing.Point(538, 355);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(86, 23);
            this.b_salir.TabIndex = 3;
            this.b_salir.Text = "&Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // b_seleccionar
            // 
            this.b_seleccionar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.b_seleccionar.Location = new System.Drawing.Point(190, 355);
            this.b_seleccionar.Name = "b_seleccionar";
            this.b_seleccionar.Size = new System.Drawing.Size(92, 23);
            this.b_seleccionar.TabIndex = 2;
            this.b_seleccionar.Text = "&Seleccionar";
            this.b_seleccionar.UseVisualStyleBackColor = true;
            this.b_seleccionar.Click += new System.EventHandler(this.b_seleccionar_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.GridCodigosAgrupadores);
            this.groupBox1.Location = new System.Drawing.Point(13, 51);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(754, 292);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            // 
            // GridCodigosAgrupadores
            // 
            this.GridCodigosAgrupadores.AllowUserToAddRows = false;
            this.GridCodigosAgrupadores.AllowUserToDeleteRows = false;
            this.GridCodigosAgrupadores.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridCodigosAgrupadores.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnF2;
            this.GridCodigosAgrupadores.Location = new System.Drawing.Point(6, 12);
            this.GridCodigosAgrupadores.MultiSelect = false;
            this.GridCodigosAgrupadores.Name = "GridCodigosAgrupadores";
            this.GridCodigosAgrupadores.ReadOnly = true;
            this.GridCodigosAgrupadores.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridCodigosAgrupadores.Size = new System.Drawing.Size(742, 274);
            this.GridCodigosAgrupadores.TabIndex = 1;
            this.GridCodigosAgrupadores.DoubleClick += new System.EventHandler(this.GridCodigosAgrupadores_DoubleClick);
            this.GridCodigosAgrupadores.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridCodigosAgrupadores_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Descripción";
            // 
            // t_descripcion
            // 
            this.t_descripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_descripcion.Location = new System.Drawing.Point(94, 24);
            this.t_descripcion.Name = "t_descripcion";
            this.t_descripcion.Size = new System.Drawing.Size(520, 21);
            this.t_descripcion.TabIndex = 0;
            this.t_descripcion.TextChanged += new System.EventHandler(this.t_descripcion_TextChanged);
            this.t_descripcion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_descripcion_KeyDown);
            this.t_descripcion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_descripcion_KeyPress);
            // 
            // formCodigosAgrupadores
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 405);
            this.ControlBox = false;
            this.Controls.Add(this.t_descripcion);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_seleccionar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "formCodigosAgrupadores";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Códigos Agrupadores";
            this.Load += new System.EventHandler(this.formCodigosAgrupadores_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridCodigosAgrupadores)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Button b_salir;
        private Button b_seleccionar;
        private GroupBox groupBox1;
        private DataGridView GridCodigosAgrupadores;
        private Label label1;
        private TextBox t_descripcion;

        #endregion

    }
}
