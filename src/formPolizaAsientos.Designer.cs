namespace MiviTra
{
    partial class formPolizaAsientos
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.t_fecha = new System.Windows.Forms.DateTimePicker();
            this.t_conceptopoliza = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.t_folio = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.t_mes = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.t_anio = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gb_asientos = new System.Windows.Forms.GroupBox();
            this.b_imprimir = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.t_totalcargos = new System.Windows.Forms.TextBox();
            this.t_totalabonos = new System.Windows.Forms.TextBox();
            this.GridAsientosPoliza = new System.Windows.Forms.DataGridView();
            this.b_agregar = new System.Windows.Forms.Button();
            this.b_Eliminar = new System.Windows.Forms.Button();
            this.b_modificar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.gb_asientos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridAsientosPoliza)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.t_fecha);
            this.groupBox1.Controls.Add(this.t_conceptopoliza);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.t_folio);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.t_mes);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.t_anio);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(831, 103);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Datos de la póliza";
            // 
            // t_fecha
            // 
            this.t_fecha.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.t_fecha.Location = new System.Drawing.Point(455, 27);
            this.t_fecha.Name = "t_fecha";
            this.t_fecha.Size = new System.Drawing.Size(121, 21);
            this.t_fecha.TabIndex = 2;
            this.t_fecha.ValueChanged += new System.EventHandler(this.t_fecha_ValueChanged);
            this.t_fecha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fecha_KeyPress);
            this.t_fecha.Leave += new System.EventHandler(this.t_fecha_Leave);
            // 
            // t_conceptopoliza
            // 
            this.t_conceptopoliza.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_conceptopoliza.Location = new System.Drawing.Point(83, 64);
            this.t_conceptopoliza.Name = "t_conceptopoliza";
            this.t_conceptopoliza.Size = new System.Drawing.Size(495, 22);
            this.t_conceptopoliza.TabIndex = 3;
            this.t_conceptopoliza.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_conceptopoliza_KeyPress);
            this.t_conceptopoliza.Leave += new System.EventHandler(this.t_conceptopoliza_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(405, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 15);
            this.label5.TabIndex = 7;
            this.label5.Text = "Fecha:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(15, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "Concepto:";
            // 
            // t_folio
            // 
            this.t_folio.Enabled = false;
            this.t_folio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_folio.Location = new System.Drawing.Point(83, 29);
            this.t_folio.Name = "t_folio";
            this.t_folio.Size = new System.Drawing.Size(213, 22);
            this.t_folio.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(15, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "Folio:";
            // 
            // t_mes
            // 
            this.t_mes.Enabled = false;
            this.t_mes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_mes.Location = new System.Drawing.Point(683, 61);
            this.t_mes.Name = "t_mes";
            this.t_mes.Size = new System.Drawing.Size(100, 22);
            this.t_mes.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(642, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "Mes:";
            // 
            // t_anio
            // 
            this.t_anio.Enabled = false;
            this.t_anio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_anio.Location = new System.Drawing.Point(683, 26);
            this.t_anio.Name = "t_anio";
            this.t_anio.Size = new System.Drawing.Size(100, 22);
            this.t_anio.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(642, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Año:";
            // 
            // gb_asientos
            // 
            this.gb_asientos.Controls.Add(this.b_imprimir);
            this.gb_asientos.Controls.Add(this.label7);
            this.gb_asientos.Controls.Add(this.t_totalcargos);
            this.gb_asientos.Controls.Add(this.t_totalabonos);
            this.gb_asientos.Controls.Add(this.GridAsientosPoliza);
            this.gb_asientos.Controls.Add(this.b_agregar);
            this.gb_asientos.Controls.Add(this.b_Eliminar);
            this.gb_asientos.Controls.Add(this.b_modificar);
            this.gb_asientos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_asientos.Location = new System.Drawing.Point(12, 136);
            this.gb_asientos.Name = "gb_asientos";
            this.gb_asientos.Size = new System.Drawing.Size(831, 293);
            this.gb_asientos.TabIndex = 19;
            this.gb_asientos.TabStop = false;
            this.gb_asientos.Text = "Asientos en la póliza actual";
            // 
            // b_imprimir
            // 
            this.b_imprimir.Location = new System.Drawing.Point(291, 246);
            this.b_imprimir.Name = "b_imprimir";
            this.b_imprimir.Size = new System.Drawing.Size(86, 23);
            this.b_imprimir.TabIndex = 24;
            this.b_imprimir.Text = "&Imprimir";
            this.b_imprimir.UseVisualStyleBackColor = true;
            this.b_imprimir.Click += new System.EventHandler(this.b_imprimir_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(452, 241);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 15);
            this.label7.TabIndex = 21;
            this.label7.Text = "Totales:";
            // 
            // t_totalcargos
            // 
            this.t_totalcargos.BackColor = System.Drawing.SystemColors.HighlightText;
            this.t_totalcargos.Enabled = false;
            this.t_totalcargos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_totalcargos.Location = new System.Drawing.Point(510, 238);
            this.t_totalcargos.Margin = new System.Windows.Forms.Padding(0);
            this.t_totalcargos.Name = "t_totalcargos";
            this.t_totalcargos.Size = new System.Drawing.Size(100, 21);
            this.t_totalcargos.TabIndex = 22;
            this.t_totalcargos.Text = "0.00";
            this.t_totalcargos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.t_totalcargos.TextChanged += new System.EventHandler(this.t_totalcargos_TextChanged);
            // 
            // t_totalabonos
            // 
            this.t_totalabonos.BackColor = System.Drawing.SystemColors.HighlightText;
            this.t_totalabonos.Enabled = false;
            this.t_totalabonos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_totalabonos.Location = new System.Drawing.Point(616, 238);
            this.t_totalabonos.Margin = new System.Windows.Forms.Padding(0);
            this.t_totalabonos.Name = "t_totalabonos";
            this.t_totalabonos.Size = new System.Drawing.Size(100, 21);
            this.t_totalabonos.TabIndex = 23;
            this.t_totalabonos.Text = "0.00";
            this.t_totalabonos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.t_totalabonos.TextChanged += new System.EventHandler(this.t_totalabonos_TextChanged);
            // 
            // GridAsientosPoliza
            // 
            this.GridAsientosPoliza.AllowUserToAddRows = false;
            this.GridAsientosPoliza.AllowUserToDeleteRows = false;
            this.GridAsientosPoliza.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridAsientosPoliza.Location = new System.Drawing.Point(6, 19);
            this.GridAsientosPoliza.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.GridAsientosPoliza.Name = "GridAsientosPoliza";
            this.GridAsientosPoliza.ReadOnly = true;
            this.GridAsientosPoliza.Size = new System.Drawing.Size(819, 211);
            this.GridAsientosPoliza.TabIndex = 8;
            this.GridAsientosPoliza.DoubleClick += new System.EventHandler(this.GridAsientosPoliza_DoubleClick);
            // 
            // b_agregar
            // 
            this.b_agregar.Location = new System.Drawing.Point(11, 246);
            this.b_agregar.Name = "b_agregar";
            this.b_agregar.Size = new System.Drawing.Size(75, 23);
            this.b_agregar.TabIndex = 4;
            this.b_agregar.Text = "&Agregar";
            this.b_agregar.UseVisualStyleBackColor = true;
            this.b_agregar.Click += new System.EventHandler(this.b_agregar_Click);
            // 
            // b_Eliminar
            // 
            this.b_Eliminar.Enabled = false;
            this.b_Eliminar.Location = new System.Drawing.Point(175, 246);
            this.b_Eliminar.Name = "b_Eliminar";
            this.b_Eliminar.Size = new System.Drawing.Size(75, 23);
            this.b_Eliminar.TabIndex = 6;
            this.b_Eliminar.Text = "&Eliminar";
            this.b_Eliminar.UseVisualStyleBackColor = true;
            this.b_Eliminar.Click += new System.EventHandler(this.b_Eliminar_Click);
            // 
            // b_modificar
            // 
            this.b_modificar.Enabled = false;
            this.b_modificar.Location = new System.Drawing.Point(92, 246);
            this.b_modificar.Name = "b_modificar";
            this.b_modificar.Size = new System.Drawing.Size(75, 23);
            this.b_modificar.TabIndex = 5;
            this.b_modificar.Text = "&Modificar";
            this.b_modificar.UseVisualStyleBackColor = true;
            this.b_modificar.Click += new System.EventHandler(this.b_modificar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.b_aceptar.Location = new System.Drawing.Point(375, 486);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(86, 23);
            this.b_aceptar.TabIndex = 7;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // formPolizaAsientos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(855, 534);
            this.ControlBox = false;
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gb_asientos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "formPolizaAsientos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Asientos de polizas <tipo>";
            this.Load += new System.EventHandler(this.formAsientosPoliza_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gb_asientos.ResumeLayout(false);
            this.gb_asientos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridAsientosPoliza)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DateTimePicker t_fecha;
        private System.Windows.Forms.TextBox t_conceptopoliza;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox t_folio;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox t_mes;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox t_anio;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gb_asientos;
        private System.Windows.Forms.DataGridView GridAsientosPoliza;
        private System.Windows.Forms.Button b_modificar;
        private System.Windows.Forms.Button b_agregar;
        private System.Windows.Forms.Button b_Eliminar;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox t_totalcargos;
        private System.Windows.Forms.TextBox t_totalabonos;
        private System.Windows.Forms.Button b_imprimir;
    }
}
