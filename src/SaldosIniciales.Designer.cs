namespace MiviTra
{
    partial class formSaldosIniciales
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.b_imprimir = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.t_mes = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.t_anio = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gb_polizas = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.GridSaldosIniciales = new System.Windows.Forms.DataGridView();
            this.label7 = new System.Windows.Forms.Label();
            this.b_agregar = new System.Windows.Forms.Button();
            this.t_totalacreedor = new System.Windows.Forms.TextBox();
            this.b_Eliminar = new System.Windows.Forms.Button();
            this.t_totaldeudor = new System.Windows.Forms.TextBox();
            this.b_modificar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.gb_polizas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridSaldosIniciales)).BeginInit();
            this.SuspendLayout();
            // 
            // b_imprimir
            // 
            this.b_imprimir.Location = new System.Drawing.Point(302, 323);
            this.b_imprimir.Name = "b_imprimir";
            this.b_imprimir.Size = new System.Drawing.Size(85, 23);
            this.b_imprimir.TabIndex = 28;
            this.b_imprimir.Text = "Imprimir";
            this.b_imprimir.UseVisualStyleBackColor = true;
            this.b_imprimir.Click += new System.EventHandler(this.b_imprimir_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.t_mes);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.t_anio);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(776, 64);
            this.groupBox1.TabIndex = 27;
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
            // gb_polizas
            // 
            this.gb_polizas.Controls.Add(this.label3);
            this.gb_polizas.Controls.Add(this.GridSaldosIniciales);
            this.gb_polizas.Controls.Add(this.label7);
            this.gb_polizas.Controls.Add(this.b_agregar);
            this.gb_polizas.Controls.Add(this.t_totalacreedor);
            this.gb_polizas.Controls.Add(this.b_Eliminar);
            this.gb_polizas.Controls.Add(this.t_totaldeudor);
            this.gb_polizas.Controls.Add(this.b_modificar);
            this.gb_polizas.Controls.Add(this.b_imprimir);
            this.gb_polizas.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_polizas.Location = new System.Drawing.Point(12, 94);
            this.gb_polizas.Name = "gb_polizas";
            this.gb_polizas.Size = new System.Drawing.Size(776, 388);
            this.gb_polizas.TabIndex = 26;
            this.gb_polizas.TabStop = false;
            this.gb_polizas.Text = "Saldos iniciales";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(526, 356);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(117, 15);
            this.label3.TabIndex = 32;
            this.label3.Text = "Total saldos Deudor";
            // 
            // GridSaldosIniciales
            // 
            this.GridSaldosIniciales.AllowUserToAddRows = false;
            this.GridSaldosIniciales.AllowUserToDeleteRows = false;
            this.GridSaldosIniciales.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridSaldosIniciales.Location = new System.Drawing.Point(6, 19);
            this.GridSaldosIniciales.Name = "GridSaldosIniciales";
            this.GridSaldosIniciales.ReadOnly = true;
            this.GridSaldosIniciales.Size = new System.Drawing.Size(764, 292);
            this.GridSaldosIniciales.TabIndex = 4;
            this.GridSaldosIniciales.DoubleClick += new System.EventHandler(this.GridSaldosIniciales_DoubleClick);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(526, 323);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(125, 15);
            this.label7.TabIndex = 29;
            this.label7.Text = "Total saldos Acreedor";
            // 
            // b_agregar
            // 
            this.b_agregar.Location = new System.Drawing.Point(6, 323);
            this.b_agregar.Name = "b_agregar";
            this.b_agregar.Size = new System.Drawing.Size(75, 23);
            this.b_agregar.TabIndex = 22;
            this.b_agregar.Text = "&Agregar";
            this.b_agregar.UseVisualStyleBackColor = true;
            this.b_agregar.Click += new System.EventHandler(this.b_agregar_Click);
            // 
            // t_totalacreedor
            // 
            this.t_totalacreedor.BackColor = System.Drawing.SystemColors.HighlightText;
            this.t_totalacreedor.Enabled = false;
            this.t_totalacreedor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_totalacreedor.Location = new System.Drawing.Point(668, 320);
            this.t_totalacreedor.Margin = new System.Windows.Forms.Padding(0);
            this.t_totalacreedor.Name = "t_totalacreedor";
            this.t_totalacreedor.Size = new System.Drawing.Size(100, 21);
            this.t_totalacreedor.TabIndex = 30;
            this.t_totalacreedor.Text = "0.00";
            this.t_totalacreedor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.t_totalacreedor.TextChanged += new System.EventHandler(this.t_totalacreedor_TextChanged);
            // 
            // b_Eliminar
            // 
            this.b_Eliminar.Enabled = false;
            this.b_Eliminar.Location = new System.Drawing.Point(170, 323);
            this.b_Eliminar.Name = "b_Eliminar";
            this.b_Eliminar.Size = new System.Drawing.Size(75, 23);
            this.b_Eliminar.TabIndex = 24;
            this.b_Eliminar.Text = "&Eliminar";
            this.b_Eliminar.UseVisualStyleBackColor = true;
            this.b_Eliminar.Click += new System.EventHandler(this.b_Eliminar_Click);
            // 
            // t_totaldeudor
            // 
            this.t_totaldeudor.BackColor = System.Drawing.SystemColors.HighlightText;
            this.t_totaldeudor.Enabled = false;
            this.t_totaldeudor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_totaldeudor.Location = new System.Drawing.Point(668, 353);
            this.t_totaldeudor.Margin = new System.Windows.Forms.Padding(0);
            this.t_totaldeudor.Name = "t_totaldeudor";
            this.t_totaldeudor.Size = new System.Drawing.Size(100, 21);
            this.t_totaldeudor.TabIndex = 31;
            this.t_totaldeudor.Text = "0.00";
            this.t_totaldeudor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.t_totaldeudor.TextChanged += new System.EventHandler(this.t_totaldeudor_TextChanged);
            // 
            // b_modificar
            // 
            this.b_modificar.Enabled = false;
            this.b_modificar.Location = new System.Drawing.Point(87, 323);
            this.b_modificar.Name = "b_modificar";
            this.b_modificar.Size = new System.Drawing.Size(75, 23);
            this.b_modificar.TabIndex = 23;
            this.b_modificar.Text = "&Modificar";
            this.b_modificar.UseVisualStyleBackColor = true;
            this.b_modificar.Click += new System.EventHandler(this.b_modificar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(354, 509);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(85, 23);
            this.b_aceptar.TabIndex = 25;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // formSaldosIniciales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 555);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gb_polizas);
            this.Controls.Add(this.b_aceptar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "formSaldosIniciales";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Saldos Iniciales";
            this.Load += new System.EventHandler(this.formSaldosIniciales_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gb_polizas.ResumeLayout(false);
            this.gb_polizas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridSaldosIniciales)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button b_imprimir;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox t_mes;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox t_anio;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gb_polizas;
        private System.Windows.Forms.DataGridView GridSaldosIniciales;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.Button b_modificar;
        private System.Windows.Forms.Button b_agregar;
        private System.Windows.Forms.Button b_Eliminar;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox t_totalacreedor;
        private System.Windows.Forms.TextBox t_totaldeudor;
        private System.Windows.Forms.Label label3;
    }
}
