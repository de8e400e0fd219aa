namespace MiviTra
{
    partial class formRepNombres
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
            this.t_nombrefin = new System.Windows.Forms.ComboBox();
            this.t_nombreini = new System.Windows.Forms.ComboBox();
            this.l_hasta = new System.Windows.Forms.Label();
            this.l_desde = new System.Windows.Forms.Label();
            this.rb_nombre = new System.Windows.Forms.RadioButton();
            this.rb_clave = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Location = new System.Drawing.Point(377, 138);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(75, 23);
            this.b_cancelar.TabIndex = 7;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(154, 138);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(75, 23);
            this.b_aceptar.TabIndex = 6;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.rb_nombre);
            this.groupBox1.Controls.Add(this.rb_clave);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(591, 103);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ordenar por:";
            // 
            // t_clavefin
            // 
            this.t_clavefin.Location = new System.Drawing.Point(59, 60);
            this.t_clavefin.MaxLength = 10;
            this.t_clavefin.Name = "t_clavefin";
            this.t_clavefin.Size = new System.Drawing.Size(67, 21);
            this.t_clavefin.TabIndex = 29;
            this.t_clavefin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_clavefin_KeyPress);
            this.t_clavefin.Leave += new System.EventHandler(this.t_clavefin_Leave);
            // 
            // t_claveini
            // 
            this.t_claveini.Location = new System.Drawing.Point(59, 28);
            this.t_claveini.MaxLength = 10;
            this.t_claveini.Name = "t_claveini";
            this.t_claveini.Size = new System.Drawing.Size(67, 21);
            this.t_claveini.TabIndex = 28;
            this.t_claveini.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_claveini_KeyPress);
            this.t_claveini.Leave += new System.EventHandler(this.t_claveini_Leave);
            // 
            // t_nombrefin
            // 
            this.t_nombrefin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_nombrefin.FormattingEnabled = true;
            this.t_nombrefin.Items.AddRange(new object[] {
            "selecciones"});
            this.t_nombrefin.Location = new System.Drawing.Point(132, 60);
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
            this.t_nombreini.Location = new System.Drawing.Point(132, 27);
            this.t_nombreini.Name = "t_nombreini";
            this.t_nombreini.Size = new System.Drawing.Size(316, 23);
            this.t_nombreini.TabIndex = 4;
            this.t_nombreini.SelectedIndexChanged += new System.EventHandler(this.t_nombreini_SelectedIndexChanged);
            this.t_nombreini.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_nombreini_KeyPress);
            // 
            // l_hasta
            // 
            this.l_hasta.AutoSize = true;
            this.l_hasta.Location = new System.Drawing.Point(12, 63);
            this.l_hasta.Name = "l_hasta";
            this.l_hasta.Size = new System.Drawing.Size(42, 15);
            this.l_hasta.TabIndex = 5;
            this.l_hasta.Text = "Hasta:";
            // 
            // l_desde
            // 
            this.l_desde.AutoSize = true;
            this.l_desde.Location = new System.Drawing.Point(12, 30);
            this.l_desde.Name = "l_desde";
            this.l_desde.Size = new System.Drawing.Size(46, 15);
            this.l_desde.TabIndex = 5;
            this.l_desde.Text = "Desde:";
            // 
            // rb_nombre
            // 
            this.rb_nombre.AutoSize = true;
            this.rb_nombre.Location = new System.Drawing.Point(36, 67);
            this.rb_nombre.Name = "rb_nombre";
            this.rb_nombre.Size = new System.Drawing.Size(70, 19);
            this.rb_nombre.TabIndex = 1;
            this.rb_nombre.TabStop = true;
            this.rb_nombre.Text = "Nombre";
            this.rb_nombre.UseVisualStyleBackColor = true;
            // 
            // rb_clave
            // 
            this.rb_clave.AutoSize = true;
            this.rb_clave.Location = new System.Drawing.Point(36, 30);
            this.rb_clave.Name = "rb_clave";
            this.rb_clave.Size = new System.Drawing.Size(55, 19);
            this.rb_clave.TabIndex = 0;
            this.rb_clave.TabStop = true;
            this.rb_clave.Text = "Clave";
            this.rb_clave.UseVisualStyleBackColor = true;
            this.rb_clave.CheckedChanged += new System.EventHandler(this.rb_clave_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.t_clavefin);
            this.groupBox2.Controls.Add(this.l_desde);
            this.groupBox2.Controls.Add(this.l_hasta);
            this.groupBox2.Controls.Add(this.t_claveini);
            this.groupBox2.Controls.Add(this.t_nombreini);
            this.groupBox2.Controls.Add(this.t_nombrefin);
            this.groupBox2.Location = new System.Drawing.Point(127, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(464, 103);
            this.groupBox2.TabIndex = 45;
            this.groupBox2.TabStop = false;
            // 
            // formRepNombres
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(610, 184);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formRepNombres";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reporte de <Nombres>";
            this.Load += new System.EventHandler(this.formRepNombres_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rb_nombre;
        private System.Windows.Forms.RadioButton rb_clave;
        private System.Windows.Forms.ComboBox t_nombrefin;
        private System.Windows.Forms.ComboBox t_nombreini;
        private System.Windows.Forms.Label l_hasta;
        private System.Windows.Forms.Label l_desde;
        private System.Windows.Forms.TextBox t_clavefin;
        private System.Windows.Forms.TextBox t_claveini;
        private System.Windows.Forms.GroupBox groupBox2;
    }
}
