namespace MiviTra
{
    partial class formRepOperacionNombre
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
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.t_clavefin = new System.Windows.Forms.TextBox();
            this.t_claveini = new System.Windows.Forms.TextBox();
            this.l_nombre = new System.Windows.Forms.Label();
            this.t_aniofin = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.t_anioini = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.t_mesfin = new System.Windows.Forms.ComboBox();
            this.t_mesini = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.t_nombrefin = new System.Windows.Forms.ComboBox();
            this.t_nombreini = new System.Windows.Forms.ComboBox();
            this.l_hasta = new System.Windows.Forms.Label();
            this.l_desde = new System.Windows.Forms.Label();
            this.rb_concentrado = new System.Windows.Forms.RadioButton();
            this.rb_detallado = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Location = new System.Drawing.Point(415, 232);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(75, 23);
            this.b_cancelar.TabIndex = 12;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(168, 232);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(75, 23);
            this.b_aceptar.TabIndex = 11;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.rb_concentrado);
            this.groupBox1.Controls.Add(this.rb_detallado);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(662, 189);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tipo de reporte:";
            // 
            // t_clavefin
            // 
            this.t_clavefin.Location = new System.Drawing.Point(121, 63);
            this.t_clavefin.MaxLength = 10;
            this.t_clavefin.Name = "t_clavefin";
            this.t_clavefin.Size = new System.Drawing.Size(67, 21);
            this.t_clavefin.TabIndex = 31;
            this.t_clavefin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_clavefin_KeyPress);
            this.t_clavefin.Leave += new System.EventHandler(this.t_clavefin_Leave);
            // 
            // t_claveini
            // 
            this.t_claveini.Location = new System.Drawing.Point(121, 30);
            this.t_claveini.MaxLength = 10;
            this.t_claveini.Name = "t_claveini";
            this.t_claveini.Size = new System.Drawing.Size(67, 21);
            this.t_claveini.TabIndex = 30;
            this.t_claveini.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_claveini_KeyPress);
            this.t_claveini.Leave += new System.EventHandler(this.t_claveini_Leave);
            // 
            // l_nombre
            // 
            this.l_nombre.AutoSize = true;
            this.l_nombre.Location = new System.Drawing.Point(49, 33);
            this.l_nombre.Name = "l_nombre";
            this.l_nombre.Size = new System.Drawing.Size(55, 15);
            this.l_nombre.TabIndex = 20;
            this.l_nombre.Text = "Nombre:";
            this.l_nombre.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t_aniofin
            // 
            this.t_aniofin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_aniofin.FormattingEnabled = true;
            this.t_aniofin.Location = new System.Drawing.Point(293, 138);
            this.t_aniofin.Name = "t_aniofin";
            this.t_aniofin.Size = new System.Drawing.Size(89, 23);
            this.t_aniofin.TabIndex = 10;
            this.t_aniofin.SelectedIndexChanged += new System.EventHandler(this.t_aniofin_SelectedIndexChanged);
            this.t_aniofin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_aniofin_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(252, 141);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 15);
            this.label3.TabIndex = 18;
            this.label3.Text = "Año:";
            // 
            // t_anioini
            // 
            this.t_anioini.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_anioini.FormattingEnabled = true;
            this.t_anioini.Location = new System.Drawing.Point(292, 105);
            this.t_anioini.Name = "t_anioini";
            this.t_anioini.Size = new System.Drawing.Size(89, 23);
            this.t_anioini.TabIndex = 8;
            this.t_anioini.SelectedIndexChanged += new System.EventHandler(this.t_anioini_SelectedIndexChanged);
            this.t_anioini.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_anioini_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(251, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 15);
            this.label2.TabIndex = 18;
            this.label2.Text = "Año:";
            // 
            // t_mesfin
            // 
            this.t_mesfin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_mesfin.FormattingEnabled = true;
            this.t_mesfin.Location = new System.Drawing.Point(122, 138);
            this.t_mesfin.Name = "t_mesfin";
            this.t_mesfin.Size = new System.Drawing.Size(110, 23);
            this.t_mesfin.TabIndex = 9;
            this.t_mesfin.SelectedIndexChanged += new System.EventHandler(this.t_mesfin_SelectedIndexChanged);
            this.t_mesfin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_mesfin_KeyPress);
            // 
            // t_mesini
            // 
            this.t_mesini.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_mesini.FormattingEnabled = true;
            this.t_mesini.Location = new System.Drawing.Point(121, 105);
            this.t_mesini.Name = "t_mesini";
            this.t_mesini.Size = new System.Drawing.Size(110, 23);
            this.t_mesini.TabIndex = 7;
            this.t_mesini.SelectedIndexChanged += new System.EventHandler(this.t_mesini_SelectedIndexChanged);
            this.t_mesini.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_mesini_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(50, 141);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 15);
            this.label4.TabIndex = 15;
            this.label4.Text = "Mes final:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(49, 108);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 15);
            this.label1.TabIndex = 14;
            this.label1.Text = "Mes inicial:";
            // 
            // t_nombrefin
            // 
            this.t_nombrefin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_nombrefin.FormattingEnabled = true;
            this.t_nombrefin.Items.AddRange(new object[] {
            "selecciones"});
            this.t_nombrefin.Location = new System.Drawing.Point(194, 63);
            this.t_nombrefin.Name = "t_nombrefin";
            this.t_nombrefin.Size = new System.Drawing.Size(316, 23);
            this.t_nombrefin.TabIndex = 6;
            this.t_nombrefin.SelectedIndexChanged += new System.EventHandler(this.t_nombrefin_SelectedIndexChanged);
            this.t_nombrefin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_nombrefin_KeyPress);
            // 
            // t_nombreini
            // 
            this.t_nombreini.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_nombreini.FormattingEnabled = true;
            this.t_nombreini.Items.AddRange(new object[] {
            "selecciones"});
            this.t_nombreini.Location = new System.Drawing.Point(194, 30);
            this.t_nombreini.Name = "t_nombreini";
            this.t_nombreini.Size = new System.Drawing.Size(316, 23);
            this.t_nombreini.TabIndex = 4;
            this.t_nombreini.SelectedIndexChanged += new System.EventHandler(this.t_nombreini_SelectedIndexChanged);
            this.t_nombreini.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_nombreini_KeyPress);
            // 
            // l_hasta
            // 
            this.l_hasta.AutoSize = true;
            this.l_hasta.Location = new System.Drawing.Point(16, 63);
            this.l_hasta.Name = "l_hasta";
            this.l_hasta.Size = new System.Drawing.Size(100, 15);
            this.l_hasta.TabIndex = 5;
            this.l_hasta.Text = "Hasta proveedor:";
            this.l_hasta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l_desde
            // 
            this.l_desde.AutoSize = true;
            this.l_desde.Location = new System.Drawing.Point(16, 32);
            this.l_desde.Name = "l_desde";
            this.l_desde.Size = new System.Drawing.Size(104, 15);
            this.l_desde.TabIndex = 5;
            this.l_desde.Text = "Desde proveedor:";
            this.l_desde.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rb_concentrado
            // 
            this.rb_concentrado.AutoSize = true;
            this.rb_concentrado.Location = new System.Drawing.Point(36, 78);
            this.rb_concentrado.Name = "rb_concentrado";
            this.rb_concentrado.Size = new System.Drawing.Size(95, 19);
            this.rb_concentrado.TabIndex = 1;
            this.rb_concentrado.TabStop = true;
            this.rb_concentrado.Text = "Concentrado";
            this.rb_concentrado.UseVisualStyleBackColor = true;
            this.rb_concentrado.CheckedChanged += new System.EventHandler(this.rb_concentrado_CheckedChanged);
            // 
            // rb_detallado
            // 
            this.rb_detallado.AutoSize = true;
            this.rb_detallado.Location = new System.Drawing.Point(36, 30);
            this.rb_detallado.Name = "rb_detallado";
            this.rb_detallado.Size = new System.Drawing.Size(78, 19);
            this.rb_detallado.TabIndex = 0;
            this.rb_detallado.TabStop = true;
            this.rb_detallado.Text = "Detallado";
            this.rb_detallado.UseVisualStyleBackColor = true;
            this.rb_detallado.CheckedChanged += new System.EventHandler(this.rb_detallado_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.t_clavefin);
            this.groupBox2.Controls.Add(this.l_desde);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.t_claveini);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.t_mesini);
            this.groupBox2.Controls.Add(this.l_nombre);
            this.groupBox2.Controls.Add(this.t_nombrefin);
            this.groupBox2.Controls.Add(this.t_aniofin);
            this.groupBox2.Controls.Add(this.t_mesfin);
            this.groupBox2.Controls.Add(this.t_nombreini);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.l_hasta);
            this.groupBox2.Controls.Add(this.t_anioini);
            this.groupBox2.Location = new System.Drawing.Point(137, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(525, 189);
            this.groupBox2.TabIndex = 45;
            this.groupBox2.TabStop = false;
            // 
            // formRepOperacionNombre
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(681, 277);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formRepOperacionNombre";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reporte de <operacion>";
            this.Load += new System.EventHandler(this.formOpNombreDetallado_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox t_nombrefin;
        private System.Windows.Forms.ComboBox t_nombreini;
        private System.Windows.Forms.Label l_hasta;
        private System.Windows.Forms.Label l_desde;
        private System.Windows.Forms.RadioButton rb_concentrado;
        private System.Windows.Forms.RadioButton rb_detallado;
        private System.Windows.Forms.ComboBox t_mesfin;
        private System.Windows.Forms.ComboBox t_mesini;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label l_nombre;
        private System.Windows.Forms.ComboBox t_aniofin;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox t_anioini;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox t_clavefin;
        private System.Windows.Forms.TextBox t_claveini;
        private System.Windows.Forms.GroupBox groupBox2;
    }
}
