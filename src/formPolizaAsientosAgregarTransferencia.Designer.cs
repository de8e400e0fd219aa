namespace MiviTra
{
    partial class formPolizaAsientosAgregarTransferencia
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.t_cuentaorigen = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.t_bancoorigenext = new System.Windows.Forms.TextBox();
            this.l_bancoorigenextranjero = new System.Windows.Forms.Label();
            this.cb_bancoorigennal = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.t_fecha = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.t_beneficiario = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.t_rfc = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.t_monto = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.t_tipocambio = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.t_bancodestinoext = new System.Windows.Forms.TextBox();
            this.l_bancodestinoextranjero = new System.Windows.Forms.Label();
            this.cb_bancodestinonal = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.t_cuentadestino = new System.Windows.Forms.TextBox();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.t_moneda = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // t_cuentaorigen
            // 
            this.t_cuentaorigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.t_cuentaorigen.Location = new System.Drawing.Point(126, 21);
            this.t_cuentaorigen.MaxLength = 50;
            this.t_cuentaorigen.Name = "t_cuentaorigen";
            this.t_cuentaorigen.Size = new System.Drawing.Size(345, 21);
            this.t_cuentaorigen.TabIndex = 2;
            this.t_cuentaorigen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_cuentaorigen_KeyPress);
            this.t_cuentaorigen.Leave += new System.EventHandler(this.t_cuentaorigen_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(16, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 20;
            this.label3.Text = "Cuenta ";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.t_bancoorigenext);
            this.groupBox1.Controls.Add(this.l_bancoorigenextranjero);
            this.groupBox1.Controls.Add(this.cb_bancoorigennal);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.t_cuentaorigen);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(498, 109);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Origen";
            // 
            // t_bancoorigenext
            // 
            this.t_bancoorigenext.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.t_bancoorigenext.Location = new System.Drawing.Point(126, 74);
            this.t_bancoorigenext.MaxLength = 150;
            this.t_bancoorigenext.Name = "t_bancoorigenext";
            this.t_bancoorigenext.Size = new System.Drawing.Size(345, 21);
            this.t_bancoorigenext.TabIndex = 6;
            this.t_bancoorigenext.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_bancoorigenext_KeyPress);
            this.t_bancoorigenext.Leave += new System.EventHandler(this.t_bancoorigenext_Leave);
            // 
            // l_bancoorigenextranjero
            // 
            this.l_bancoorigenextranjero.AutoSize = true;
            this.l_bancoorigenextranjero.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_bancoorigenextranjero.Location = new System.Drawing.Point(16, 79);
            this.l_bancoorigenextranjero.Name = "l_bancoorigenextranjero";
            this.l_bancoorigenextranjero.Size = new System.Drawing.Size(88, 13);
            this.l_bancoorigenextranjero.TabIndex = 35;
            this.l_bancoorigenextranjero.Text = "Banco Extranjero";
            // 
            // cb_bancoorigennal
            // 
            this.cb_bancoorigennal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_bancoorigennal.FormattingEnabled = true;
            this.cb_bancoorigennal.Location = new System.Drawing.Point(126, 47);
            this.cb_bancoorigennal.Name = "cb_bancoorigennal";
            this.cb_bancoorigennal.Size = new System.Drawing.Size(253, 21);
            this.cb_bancoorigennal.TabIndex = 4;
            this.cb_bancoorigennal.SelectedIndexChanged += new System.EventHandler(this.cb_bancoorigennal_SelectedIndexChanged);
            this.cb_bancoorigennal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_bancoorigennal_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(16, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 33;
            this.label1.Text = "Banco";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(28, 251);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 13);
            this.label7.TabIndex = 39;
            this.label7.Text = "Fecha";
            // 
            // t_fecha
            // 
            this.t_fecha.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.t_fecha.Location = new System.Drawing.Point(121, 246);
            this.t_fecha.MaxLength = 20;
            this.t_fecha.Name = "t_fecha";
            this.t_fecha.Size = new System.Drawing.Size(123, 21);
            this.t_fecha.TabIndex = 16;
            this.t_fecha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fecha_KeyPress);
            this.t_fecha.Leave += new System.EventHandler(this.t_fecha_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label8.Location = new System.Drawing.Point(28, 280);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(62, 13);
            this.label8.TabIndex = 41;
            this.label8.Text = "Beneficiario";
            // 
            // t_beneficiario
            // 
            this.t_beneficiario.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.t_beneficiario.Location = new System.Drawing.Point(121, 275);
            this.t_beneficiario.MaxLength = 300;
            this.t_beneficiario.Name = "t_beneficiario";
            this.t_beneficiario.Size = new System.Drawing.Size(375, 21);
            this.t_beneficiario.TabIndex = 18;
            this.t_beneficiario.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_beneficiario_KeyPress);
            this.t_beneficiario.Leave += new System.EventHandler(this.t_beneficiario_Leave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label9.Location = new System.Drawing.Point(28, 307);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(28, 13);
            this.label9.TabIndex = 43;
            this.label9.Text = "RFC";
            // 
            // t_rfc
            // 
            this.t_rfc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.t_rfc.Location = new System.Drawing.Point(121, 302);
            this.t_rfc.MaxLength = 13;
            this.t_rfc.Name = "t_rfc";
            this.t_rfc.Size = new System.Drawing.Size(157, 21);
            this.t_rfc.TabIndex = 20;
            this.t_rfc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_rfc_KeyPress);
            this.t_rfc.Leave += new System.EventHandler(this.t_rfc_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label10.Location = new System.Drawing.Point(28, 336);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(37, 13);
            this.label10.TabIndex = 45;
            this.label10.Text = "Monto";
            // 
            // t_monto
            // 
            this.t_monto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.t_monto.Location = new System.Drawing.Point(121, 331);
            this.t_monto.MaxLength = 15;
            this.t_monto.Name = "t_monto";
            this.t_monto.Size = new System.Drawing.Size(123, 21);
            this.t_monto.TabIndex = 22;
            this.t_monto.Text = "0.00";
            this.t_monto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.t_monto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_monto_KeyPress);
            this.t_monto.Leave += new System.EventHandler(this.t_monto_Leave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label11.Location = new System.Drawing.Point(307, 336);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(46, 13);
            this.label11.TabIndex = 47;
            this.label11.Text = "Moneda";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label12.Location = new System.Drawing.Point(28, 363);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(66, 13);
            this.label12.TabIndex = 49;
            this.label12.Text = "Tipo Cambio";
            // 
            // t_tipocambio
            // 
            this.t_tipocambio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.t_tipocambio.Location = new System.Drawing.Point(121, 358);
            this.t_tipocambio.MaxLength = 15;
            this.t_tipocambio.Name = "t_tipocambio";
            this.t_tipocambio.Size = new System.Drawing.Size(123, 21);
            this.t_tipocambio.TabIndex = 26;
            this.t_tipocambio.Text = "0.00";
            this.t_tipocambio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.t_tipocambio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_tipocambio_KeyPress);
            this.t_tipocambio.Leave += new System.EventHandler(this.t_tipocambio_Leave);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.t_bancodestinoext);
            this.groupBox2.Controls.Add(this.l_bancodestinoextranjero);
            this.groupBox2.Controls.Add(this.cb_bancodestinonal);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.t_cuentadestino);
            this.groupBox2.Location = new System.Drawing.Point(12, 127);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(498, 109);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Destino";
            // 
            // t_bancodestinoext
            // 
            this.t_bancodestinoext.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.t_bancodestinoext.Location = new System.Drawing.Point(126, 74);
            this.t_bancodestinoext.MaxLength = 150;
            this.t_bancodestinoext.Name = "t_bancodestinoext";
            this.t_bancodestinoext.Size = new System.Drawing.Size(345, 21);
            this.t_bancodestinoext.TabIndex = 14;
            this.t_bancodestinoext.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_bancodestinoext_KeyPress);
            this.t_bancodestinoext.Leave += new System.EventHandler(this.t_bancodestinoext_Leave);
            // 
            // l_bancodestinoextranjero
            // 
            this.l_bancodestinoextranjero.AutoSize = true;
            this.l_bancodestinoextranjero.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_bancodestinoextranjero.Location = new System.Drawing.Point(16, 79);
            this.l_bancodestinoextranjero.Name = "l_bancodestinoextranjero";
            this.l_bancodestinoextranjero.Size = new System.Drawing.Size(88, 13);
            this.l_bancodestinoextranjero.TabIndex = 35;
            this.l_bancodestinoextranjero.Text = "Banco Extranjero";
            // 
            // cb_bancodestinonal
            // 
            this.cb_bancodestinonal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_bancodestinonal.FormattingEnabled = true;
            this.cb_bancodestinonal.Location = new System.Drawing.Point(126, 47);
            this.cb_bancodestinonal.Name = "cb_bancodestinonal";
            this.cb_bancodestinonal.Size = new System.Drawing.Size(253, 21);
            this.cb_bancodestinonal.TabIndex = 12;
            this.cb_bancodestinonal.SelectedIndexChanged += new System.EventHandler(this.cb_bancodestinonal_SelectedIndexChanged);
            this.cb_bancodestinonal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_bancodestinonal_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(16, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 13);
            this.label5.TabIndex = 33;
            this.label5.Text = "Banco";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(16, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(44, 13);
            this.label6.TabIndex = 20;
            this.label6.Text = "Cuenta ";
            // 
            // t_cuentadestino
            // 
            this.t_cuentadestino.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.t_cuentadestino.Location = new System.Drawing.Point(126, 21);
            this.t_cuentadestino.MaxLength = 50;
            this.t_cuentadestino.Name = "t_cuentadestino";
            this.t_cuentadestino.Size = new System.Drawing.Size(345, 21);
            this.t_cuentadestino.TabIndex = 10;
            this.t_cuentadestino.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_cuentadestino_KeyPress);
            this.t_cuentadestino.Leave += new System.EventHandler(this.t_cuentadestino_Leave);
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.b_cancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.b_cancelar.Location = new System.Drawing.Point(343, 408);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(86, 23);
            this.b_cancelar.TabIndex = 30;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.b_aceptar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.b_aceptar.Location = new System.Drawing.Point(108, 408);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(86, 23);
            this.b_aceptar.TabIndex = 28;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label13.Location = new System.Drawing.Point(101, 336);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(13, 13);
            this.label13.TabIndex = 50;
            this.label13.Text = "$";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label14.Location = new System.Drawing.Point(100, 363);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(13, 13);
            this.label14.TabIndex = 51;
            this.label14.Text = "$";
            // 
            // t_moneda
            // 
            this.t_moneda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_moneda.FormattingEnabled = true;
            this.t_moneda.Items.AddRange(new object[] {
            "MXN",
            "USD",
            "EUR"});
            this.t_moneda.Location = new System.Drawing.Point(368, 333);
            this.t_moneda.Name = "t_moneda";
            this.t_moneda.Size = new System.Drawing.Size(92, 21);
            this.t_moneda.TabIndex = 52;
            this.t_moneda.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_moneda_KeyPress);
            // 
            // formPolizaAsientosAgregarTransferencia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(525, 451);
            this.ControlBox = false;
            this.Controls.Add(this.t_moneda);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.t_tipocambio);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.t_monto);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.t_rfc);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.t_beneficiario);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.t_fecha);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "formAgregarTransferencia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datos de la Transferencia";
            this.Load += new System.EventHandler(this.formAgregarTransferencia_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox t_cuentaorigen;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox t_bancoorigenext;
        private System.Windows.Forms.Label l_bancoorigenextranjero;
        private System.Windows.Forms.ComboBox cb_bancoorigennal;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox t_fecha;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox t_beneficiario;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox t_rfc;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox t_monto;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox t_tipocambio;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox t_bancodestinoext;
        private System.Windows.Forms.Label l_bancodestinoextranjero;
        private System.Windows.Forms.ComboBox cb_bancodestinonal;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox t_cuentadestino;
        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox t_moneda;
    }
}
