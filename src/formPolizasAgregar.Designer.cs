namespace MiviTra
{
    partial class formPolizasAgregar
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
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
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
            this.groupBox1.Size = new System.Drawing.Size(533, 146);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Datos de la póliza";
            // 
            // t_fecha
            // 
            this.t_fecha.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.t_fecha.Location = new System.Drawing.Point(390, 69);
            this.t_fecha.Name = "t_fecha";
            this.t_fecha.Size = new System.Drawing.Size(121, 21);
            this.t_fecha.TabIndex = 9;
            this.t_fecha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fecha_KeyPress);
            this.t_fecha.Leave += new System.EventHandler(this.t_fecha_Leave);
            // 
            // t_conceptopoliza
            // 
            this.t_conceptopoliza.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_conceptopoliza.Location = new System.Drawing.Point(86, 106);
            this.t_conceptopoliza.MaxLength = 100;
            this.t_conceptopoliza.Name = "t_conceptopoliza";
            this.t_conceptopoliza.Size = new System.Drawing.Size(425, 22);
            this.t_conceptopoliza.TabIndex = 10;
            this.t_conceptopoliza.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_conceptopoliza_KeyPress);
            this.t_conceptopoliza.Leave += new System.EventHandler(this.t_conceptopoliza_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(340, 71);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 15);
            this.label5.TabIndex = 7;
            this.label5.Text = "Fecha:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(18, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "Concepto:";
            // 
            // t_folio
            // 
            this.t_folio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_folio.Location = new System.Drawing.Point(86, 71);
            this.t_folio.MaxLength = 10;
            this.t_folio.Name = "t_folio";
            this.t_folio.Size = new System.Drawing.Size(213, 22);
            this.t_folio.TabIndex = 5;
            this.t_folio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_folio_KeyPress);
            this.t_folio.Leave += new System.EventHandler(this.t_folio_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(18, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "Folio:";
            // 
            // t_mes
            // 
            this.t_mes.Enabled = false;
            this.t_mes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_mes.Location = new System.Drawing.Point(267, 32);
            this.t_mes.Name = "t_mes";
            this.t_mes.Size = new System.Drawing.Size(100, 22);
            this.t_mes.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(226, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "Mes:";
            // 
            // t_anio
            // 
            this.t_anio.Enabled = false;
            this.t_anio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_anio.Location = new System.Drawing.Point(86, 32);
            this.t_anio.Name = "t_anio";
            this.t_anio.Size = new System.Drawing.Size(100, 22);
            this.t_anio.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(18, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Año:";
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.b_cancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.b_cancelar.Location = new System.Drawing.Point(362, 174);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(86, 23);
            this.b_cancelar.TabIndex = 23;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.b_aceptar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.b_aceptar.Location = new System.Drawing.Point(110, 174);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(86, 23);
            this.b_aceptar.TabIndex = 22;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // formPolizasAgregar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(558, 227);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "formPolizasAgregar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Agregar póliza <tipo>";
            this.Load += new System.EventHandler(this.formAgregarPoliza_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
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
        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
    }
}
