namespace MiviTra
{
    partial class formExploradorArchivos
    {
        private System.ComponentModel.IContainer components = null;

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
            this.GridDirectorio = new System.Windows.Forms.DataGridView();
            this.icono = new System.Windows.Forms.DataGridViewImageColumn();
            this.nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.b_abrir = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.t_directorioactual = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.b_atras = new System.Windows.Forms.Button();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.pb_imagenactual = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.GridDirectorio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_imagenactual)).BeginInit();
            this.SuspendLayout();
            // 
            // GridDirectorio
            // 
            this.GridDirectorio.AllowUserToAddRows = false;
            this.GridDirectorio.AllowUserToDeleteRows = false;
            this.GridDirectorio.AllowUserToResizeColumns = false;
            this.GridDirectorio.AllowUserToResizeRows = false;
            this.GridDirectorio.BackgroundColor = System.Drawing.Color.White;
            this.GridDirectorio.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.GridDirectorio.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.GridDirectorio.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridDirectorio.ColumnHeadersVisible = false;
            this.GridDirectorio.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.icono,
            this.nombre,
            this.tipo});
            this.GridDirectorio.Location = new System.Drawing.Point(56, 51);
            this.GridDirectorio.MultiSelect = false;
            this.GridDirectorio.Name = "GridDirectorio";
            this.GridDirectorio.ReadOnly = true;
            this.GridDirectorio.RowHeadersVisible = false;
            this.GridDirectorio.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridDirectorio.Size = new System.Drawing.Size(513, 259);
            this.GridDirectorio.TabIndex = 0;
            this.GridDirectorio.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridImagenes_CellDoubleClick);
            this.GridDirectorio.Click += new System.EventHandler(this.GridImagenes_Click);
            // 
            // icono
            // 
            this.icono.HeaderText = "icono";
            this.icono.Image = global::MiviTra.Properties.Resources.imageres_dll_I001d_0409;
            this.icono.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.icono.Name = "icono";
            this.icono.ReadOnly = true;
            this.icono.Width = 30;
            // 
            // nombre
            // 
            this.nombre.HeaderText = "Nombre";
            this.nombre.Name = "nombre";
            this.nombre.ReadOnly = true;
            this.nombre.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.nombre.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.nombre.Width = 450;
            // 
            // tipo
            // 
            this.tipo.HeaderText = "tipo";
            this.tipo.Name = "tipo";
            this.tipo.ReadOnly = true;
            this.tipo.Visible = false;
            // 
            // b_abrir
            // 
            this.b_abrir.Location = new System.Drawing.Point(188, 329);
            this.b_abrir.Name = "b_abrir";
            this.b_abrir.Size = new System.Drawing.Size(75, 30);
            this.b_abrir.TabIndex = 1;
            this.b_abrir.Text = "Seleccionar";
            this.b_abrir.UseVisualStyleBackColor = true;
            this.b_abrir.Click += new System.EventHandler(this.b_carpeta_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.Location = new System.Drawing.Point(374, 329);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(75, 30);
            this.b_cancelar.TabIndex = 2;
            this.b_cancelar.Text = "Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "icono";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            // 
            // t_directorioactual
            // 
            this.t_directorioactual.Location = new System.Drawing.Point(56, 25);
            this.t_directorioactual.Name = "t_directorioactual";
            this.t_directorioactual.ReadOnly = true;
            this.t_directorioactual.Size = new System.Drawing.Size(513, 20);
            this.t_directorioactual.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(53, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Directoria Actual";
            // 
            // b_atras
            // 
            this.b_atras.Font = new System.Drawing.Font("Bauhaus 93", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_atras.ForeColor = System.Drawing.SystemColors.Desktop;
            this.b_atras.Location = new System.Drawing.Point(11, 22);
            this.b_atras.Name = "b_atras";
            this.b_atras.Size = new System.Drawing.Size(39, 23);
            this.b_atras.TabIndex = 6;
            this.b_atras.Text = "<";
            this.b_atras.UseVisualStyleBackColor = true;
            this.b_atras.Click += new System.EventHandler(this.b_atras_Click);
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.HeaderText = "icono";
            this.dataGridViewImageColumn2.Image = global::MiviTra.Properties.Resources.imageres_dll_I001d_0409;
            this.dataGridViewImageColumn2.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.Width = 30;
            // 
            // pb_imagenactual
            // 
            this.pb_imagenactual.Location = new System.Drawing.Point(575, 51);
            this.pb_imagenactual.Name = "pb_imagenactual";
            this.pb_imagenactual.Size = new System.Drawing.Size(137, 85);
            this.pb_imagenactual.TabIndex = 3;
            this.pb_imagenactual.TabStop = false;
            // 
            // formExploradorArchivos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 382);
            this.ControlBox = false;
            this.Controls.Add(this.b_atras);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.t_directorioactual);
            this.Controls.Add(this.pb_imagenactual);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_abrir);
            this.Controls.Add(this.GridDirectorio);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "formExploradorArchivos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Buscar archivo";
            this.Load += new System.EventHandler(this.formImagen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GridDirectorio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_imagenactual)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button b_abrir;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.PictureBox pb_imagenactual;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.TextBox t_directorioactual;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button b_atras;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.DataGridViewImageColumn icono;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn tipo;
        public System.Windows.Forms.DataGridView GridDirectorio;
    }
}
