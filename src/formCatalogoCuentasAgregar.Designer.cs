namespace MiviTra
{
    partial class formCatalogoCuentasAgregar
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
            this.gb_datos = new System.Windows.Forms.GroupBox();
            this.t_naturaleza = new System.Windows.Forms.ComboBox();
            this.t_coddescripcion = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.t_codigoagrupador = new System.Windows.Forms.TextBox();
            this.t_descripcion = new System.Windows.Forms.TextBox();
            this.l_descripcion = new System.Windows.Forms.Label();
            this.l_naturaleza = new System.Windows.Forms.Label();
            this.t_cuenta = new System.Windows.Forms.TextBox();
            this.l_cuenta = new System.Windows.Forms.Label();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_buscar = new System.Windows.Forms.Button();
            this.gb_datos.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_datos
            // 
            this.gb_datos.Controls.Add(this.b_buscar);
            this.gb_datos.Controls.Add(this.t_naturaleza);
            this.gb_datos.Controls.Add(this.t_coddescripcion);
            this.gb_datos.Controls.Add(this.label4);
            this.gb_datos.Controls.Add(this.t_codigoagrupador);
            this.gb_datos.Controls.Add(this.t_descripcion);
            this.gb_datos.Controls.Add(this.l_descripcion);
            this.gb_datos.Controls.Add(this.l_naturaleza);
            this.gb_datos.Controls.Add(this.t_cuenta);
            this.gb_datos.Controls.Add(this.l_cuenta);
            this.gb_datos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.gb_datos.Location = new System.Drawing.Point(12, 12);
            this.gb_datos.Name = "gb_datos";
            this.gb_datos.Size = new System.Drawing.Size(673, 178);
            this.gb_datos.TabIndex = 1;
            this.gb_datos.TabStop = false;
            this.gb_datos.Enter += new System.EventHandler(this.gb_datos_Enter);
            // 
            // t_naturaleza
            // 
            this.t_naturaleza.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_naturaleza.FormattingEnabled = true;
            this.t_naturaleza.Items.AddRange(new object[] {
            "Acreedor",
            "Deudor"});
            this.t_naturaleza.Location = new System.Drawing.Point(128, 86);
            this.t_naturaleza.Name = "t_naturaleza";
            this.t_naturaleza.Size = new System.Drawing.Size(133, 23);
            this.t_naturaleza.TabIndex = 3;
            this.t_naturaleza.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_naturaleza_KeyPress);
            // 
            // t_coddescripcion
            // 
            this.t_coddescripcion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_coddescripcion.FormattingEnabled = true;
            this.t_coddescripcion.Items.AddRange(new object[] {
            "A",
            "D"});
            this.t_coddescripcion.Location = new System.Drawing.Point(233, 124);
            this.t_coddescripcion.Name = "t_coddescripcion";
            this.t_coddescripcion.Size = new System.Drawing.Size(395, 23);
            this.t_coddescripcion.TabIndex = 5;
            this.t_coddescripcion.SelectedIndexChanged += new System.EventHandler(this.t_coddescripcion_SelectedIndexChanged);
            this.t_coddescripcion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_coddescripcion_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(16, 127);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(106, 15);
            this.label4.TabIndex = 21;
            this.label4.Text = "Código agrupador";
            // 
            // t_codigoagrupador
            // 
            this.t_codigoagrupador.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.t_codigoagrupador.Location = new System.Drawing.Point(128, 125);
            this.t_codigoagrupador.MaxLength = 10;
            this.t_codigoagrupador.Name = "t_codigoagrupador";
            this.t_codigoagrupador.Size = new System.Drawing.Size(89, 21);
            this.t_codigoagrupador.TabIndex = 4;
            this.t_codigoagrupador.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_codigoagrupador_KeyPress);
            this.t_codigoagrupador.Leave += new System.EventHandler(this.t_codigoagrupador_Leave);
            // 
            // t_descripcion
            // 
            this.t_descripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.t_descripcion.Location = new System.Drawing.Point(128, 52);
            this.t_descripcion.MaxLength = 60;
            this.t_descripcion.Name = "t_descripcion";
            this.t_descripcion.Size = new System.Drawing.Size(536, 21);
            this.t_descripcion.TabIndex = 2;
            this.t_descripcion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_descripcion_KeyPress);
            this.t_descripcion.Leave += new System.EventHandler(this.t_descripcion_Leave);
            // 
            // l_descripcion
            // 
            this.l_descripcion.AutoSize = true;
            this.l_descripcion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.l_descripcion.Location = new System.Drawing.Point(16, 55);
            this.l_descripcion.Name = "l_descripcion";
            this.l_descripcion.Size = new System.Drawing.Size(72, 15);
            this.l_descripcion.TabIndex = 14;
            this.l_descripcion.Text = "Descripción";
            // 
            // l_naturaleza
            // 
            this.l_naturaleza.AutoSize = true;
            this.l_naturaleza.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.l_naturaleza.Location = new System.Drawing.Point(16, 89);
            this.l_naturaleza.Name = "l_naturaleza";
            this.l_naturaleza.Size = new System.Drawing.Size(67, 15);
            this.l_naturaleza.TabIndex = 8;
            this.l_naturaleza.Text = "Naturaleza";
            // 
            // t_cuenta
            // 
            this.t_cuenta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.t_cuenta.Location = new System.Drawing.Point(128, 22);
            this.t_cuenta.MaxLength = 16;
            this.t_cuenta.Name = "t_cuenta";
            this.t_cuenta.Size = new System.Drawing.Size(229, 21);
            this.t_cuenta.TabIndex = 1;
            this.t_cuenta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_cuenta_KeyPress);
            this.t_cuenta.Leave += new System.EventHandler(this.t_cuenta_Leave);
            // 
            // l_cuenta
            // 
            this.l_cuenta.AutoSize = true;
            this.l_cuenta.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.l_cuenta.Location = new System.Drawing.Point(16, 22);
            this.l_cuenta.Name = "l_cuenta";
            this.l_cuenta.Size = new System.Drawing.Size(46, 15);
            this.l_cuenta.TabIndex = 3;
            this.l_cuenta.Text = "Cuenta";
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.b_cancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.b_cancelar.Location = new System.Drawing.Point(437, 215);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(86, 23);
            this.b_cancelar.TabIndex = 7;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.b_aceptar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.b_aceptar.Location = new System.Drawing.Point(166, 215);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(86, 23);
            this.b_aceptar.TabIndex = 6;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // b_buscar
            // 
            this.b_buscar.Location = new System.Drawing.Point(634, 124);
            this.b_buscar.Name = "b_buscar";
            this.b_buscar.Size = new System.Drawing.Size(30, 23);
            this.b_buscar.TabIndex = 8;
            this.b_buscar.Text = "&?";
            this.b_buscar.UseVisualStyleBackColor = true;
            this.b_buscar.Click += new System.EventHandler(this.b_buscar_Click);
            // 
            // formCatalogoCuentasAgregar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(697, 266);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.gb_datos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "formCatalogoCuentasAgregar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Datos de la cuenta";
            this.Load += new System.EventHandler(this.formAgregarCuenta_Load);
            this.gb_datos.ResumeLayout(false);
            this.gb_datos.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gb_datos;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox t_codigoagrupador;
        private System.Windows.Forms.TextBox t_descripcion;
        private System.Windows.Forms.Label l_descripcion;
        private System.Windows.Forms.Label l_naturaleza;
        private System.Windows.Forms.TextBox t_cuenta;
        private System.Windows.Forms.Label l_cuenta;
        private System.Windows.Forms.ComboBox t_naturaleza;
        private System.Windows.Forms.ComboBox t_coddescripcion;
        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.Button b_buscar;
    }
}
