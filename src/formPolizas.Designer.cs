namespace MiviTra
{
    partial class formPolizas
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
            this.b_salir = new System.Windows.Forms.Button();
            this.b_modificar = new System.Windows.Forms.Button();
            this.b_agregar = new System.Windows.Forms.Button();
            this.b_Eliminar = new System.Windows.Forms.Button();
            this.gb_polizas = new System.Windows.Forms.GroupBox();
            this.GridPolizas = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.t_mes = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.t_anio = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gb_polizas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridPolizas)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Location = new System.Drawing.Point(664, 434);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(76, 23);
            this.b_salir.TabIndex = 12;
            this.b_salir.Text = "&Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // b_modificar
            // 
            this.b_modificar.Enabled = false;
            this.b_modificar.Location = new System.Drawing.Point(93, 434);
            this.b_modificar.Name = "b_modificar";
            this.b_modificar.Size = new System.Drawing.Size(75, 23);
            this.b_modificar.TabIndex = 10;
            this.b_modificar.Text = "&Modificar";
            this.b_modificar.UseVisualStyleBackColor = true;
            this.b_modificar.Click += new System.EventHandler(this.b_modificar_Click);
            // 
            // b_agregar
            // 
            this.b_agregar.Location = new System.Drawing.Point(12, 434);
            this.b_agregar.Name = "b_agregar";
            this.b_agregar.Size = new System.Drawing.Size(75, 23);
            this.b_agregar.TabIndex = 9;
            this.b_agregar.Text = "&Agregar";
            this.b_agregar.UseVisualStyleBackColor = true;
            this.b_agregar.Click += new System.EventHandler(this.b_agregar_Click);
            // 
            // b_Eliminar
            // 
            this.b_Eliminar.Enabled = false;
            this.b_Eliminar.Location = new System.Drawing.Point(176, 434);
            this.b_Eliminar.Name = "b_Eliminar";
            this.b_Eliminar.Size = new System.Drawing.Size(75, 23);
            this.b_Eliminar.TabIndex = 11;
            this.b_Eliminar.Text = "&Eliminar";
            this.b_Eliminar.UseVisualStyleBackColor = true;
            this.b_Eliminar.Click += new System.EventHandler(this.b_Eliminar_Click);
            // 
            // gb_polizas
            // 
            this.gb_polizas.Controls.Add(this.GridPolizas);
            this.gb_polizas.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_polizas.Location = new System.Drawing.Point(12, 100);
            this.gb_polizas.Name = "gb_polizas";
            this.gb_polizas.Size = new System.Drawing.Size(741, 317);
            this.gb_polizas.TabIndex = 13;
            this.gb_polizas.TabStop = false;
            this.gb_polizas.Text = "Pólizas registradas";
            // 
            // GridPolizas
            // 
            this.GridPolizas.AllowUserToAddRows = false;
            this.GridPolizas.AllowUserToDeleteRows = false;
            this.GridPolizas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridPolizas.Location = new System.Drawing.Point(6, 19);
            this.GridPolizas.Name = "GridPolizas";
            this.GridPolizas.ReadOnly = true;
            this.GridPolizas.Size = new System.Drawing.Size(722, 292);
            this.GridPolizas.TabIndex = 4;
            this.GridPolizas.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridPolizas_CellContentClick);
            this.GridPolizas.DoubleClick += new System.EventHandler(this.GridPolizas_DoubleClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.t_mes);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.t_anio);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(12, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(741, 64);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Período";
            // 
            // t_mes
            // 
            this.t_mes.Enabled = false;
            this.t_mes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_mes.Location = new System.Drawing.Point(235, 24);
            this.t_mes.Name = "t_mes";
            this.t_mes.Size = new System.Drawing.Size(100, 22);
            this.t_mes.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(194, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Mes:";
            // 
            // t_anio
            // 
            this.t_anio.Enabled = false;
            this.t_anio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_anio.Location = new System.Drawing.Point(58, 24);
            this.t_anio.Name = "t_anio";
            this.t_anio.Size = new System.Drawing.Size(100, 22);
            this.t_anio.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(17, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Año:";
            // 
            // formPolizas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(769, 491);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gb_polizas);
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_modificar);
            this.Controls.Add(this.b_agregar);
            this.Controls.Add(this.b_Eliminar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "formPolizas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pólizas <tipo póliza>";
            this.Load += new System.EventHandler(this.formPólizas_Load);
            this.gb_polizas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridPolizas)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button b_salir;
        private System.Windows.Forms.Button b_modificar;
        private System.Windows.Forms.Button b_agregar;
        private System.Windows.Forms.Button b_Eliminar;
        private System.Windows.Forms.GroupBox gb_polizas;
        private System.Windows.Forms.DataGridView GridPolizas;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox t_mes;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox t_anio;
        private System.Windows.Forms.Label label1;
    }
}
