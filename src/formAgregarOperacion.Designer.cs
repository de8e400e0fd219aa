namespace MiviTra
{
    partial class formAgregarOperacion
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
            this.t_id = new System.Windows.Forms.TextBox();
            this.gb_datos = new System.Windows.Forms.GroupBox();
            this.t_tipo = new System.Windows.Forms.TextBox();
            this.t_clave = new System.Windows.Forms.TextBox();
            this.tp_fechaoperacion = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.l_total = new System.Windows.Forms.Label();
            this.t_descripcion = new System.Windows.Forms.ComboBox();
            this.t_nombre = new System.Windows.Forms.ComboBox();
            this.l_tipo = new System.Windows.Forms.Label();
            this.t_total = new System.Windows.Forms.TextBox();
            this.t_iva = new System.Windows.Forms.TextBox();
            this.l_iva = new System.Windows.Forms.Label();
            this.t_importe = new System.Windows.Forms.TextBox();
            this.l_importe = new System.Windows.Forms.Label();
            this.t_factura = new System.Windows.Forms.TextBox();
            this.l_factura = new System.Windows.Forms.Label();
            this.l_descripcion = new System.Windows.Forms.Label();
            this.l_clientprov = new System.Windows.Forms.Label();
            this.l_clave = new System.Windows.Forms.Label();
            this.l_id = new System.Windows.Forms.Label();
            this.gb_datos.SuspendLayout();
            this.SuspendLayout();
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Location = new System.Drawing.Point(436, 309);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(86, 23);
            this.b_cancelar.TabIndex = 12;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(172, 309);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(86, 23);
            this.b_aceptar.TabIndex = 11;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // t_id
            // 
            this.t_id.Enabled = false;
            this.t_id.Location = new System.Drawing.Point(102, 15);
            this.t_id.MaxLength = 20;
            this.t_id.Name = "t_id";
            this.t_id.Size = new System.Drawing.Size(82, 20);
            this.t_id.TabIndex = 1;
            // 
            // gb_datos
            // 
            this.gb_datos.Controls.Add(this.t_tipo);
            this.gb_datos.Controls.Add(this.t_clave);
            this.gb_datos.Controls.Add(this.tp_fechaoperacion);
            this.gb_datos.Controls.Add(this.label3);
            this.gb_datos.Controls.Add(this.l_total);
            this.gb_datos.Controls.Add(this.t_descripcion);
            this.gb_datos.Controls.Add(this.t_nombre);
            this.gb_datos.Controls.Add(this.l_tipo);
            this.gb_datos.Controls.Add(this.t_total);
            this.gb_datos.Controls.Add(this.t_iva);
            this.gb_datos.Controls.Add(this.l_iva);
            this.gb_datos.Controls.Add(this.t_importe);
            this.gb_datos.Controls.Add(this.l_importe);
            this.gb_datos.Controls.Add(this.t_factura);
            this.gb_datos.Controls.Add(this.l_factura);
            this.gb_datos.Controls.Add(this.l_descripcion);
            this.gb_datos.Controls.Add(this.l_clientprov);
            this.gb_datos.Controls.Add(this.l_clave);
            this.gb_datos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_datos.Location = new System.Drawing.Point(15, 51);
            this.gb_datos.Name = "gb_datos";
            this.gb_datos.Size = new System.Drawing.Size(641, 240);
            this.gb_datos.TabIndex = 22;
            this.gb_datos.TabStop = false;
            // 
            // t_tipo
            // 
            this.t_tipo.Location = new System.Drawing.Point(95, 46);
            this.t_tipo.MaxLength = 5;
            this.t_tipo.Name = "t_tipo";
            this.t_tipo.Size = new System.Drawing.Size(74, 21);
            this.t_tipo.TabIndex = 28;
            this.t_tipo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_tipo_KeyPress);
            this.t_tipo.Leave += new System.EventHandler(this.t_tipo_Leave);
            // 
            // t_clave
            // 
            this.t_clave.Location = new System.Drawing.Point(95, 13);
            this.t_clave.MaxLength = 10;
            this.t_clave.Name = "t_clave";
            this.t_clave.Size = new System.Drawing.Size(74, 21);
            this.t_clave.TabIndex = 27;
            this.t_clave.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_clave_KeyPress);
            this.t_clave.Leave += new System.EventHandler(this.t_clave_Leave);
            // 
            // tp_fechaoperacion
            // 
            this.tp_fechaoperacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tp_fechaoperacion.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.tp_fechaoperacion.Location = new System.Drawing.Point(385, 101);
            this.tp_fechaoperacion.Name = "tp_fechaoperacion";
            this.tp_fechaoperacion.Size = new System.Drawing.Size(176, 21);
            this.tp_fechaoperacion.TabIndex = 7;
            this.tp_fechaoperacion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tp_fechaoperacion_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(335, 103);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 15);
            this.label3.TabIndex = 26;
            this.label3.Text = "Fecha:";
            // 
            // l_total
            // 
            this.l_total.AutoSize = true;
            this.l_total.Location = new System.Drawing.Point(6, 189);
            this.l_total.Name = "l_total";
            this.l_total.Size = new System.Drawing.Size(34, 15);
            this.l_total.TabIndex = 24;
            this.l_total.Text = "Total";
            // 
            // t_descripcion
            // 
            this.t_descripcion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_descripcion.FormattingEnabled = true;
            this.t_descripcion.Items.AddRange(new object[] {
            "seleccione"});
            this.t_descripcion.Location = new System.Drawing.Point(266, 46);
            this.t_descripcion.Name = "t_descripcion";
            this.t_descripcion.Size = new System.Drawing.Size(356, 23);
            this.t_descripcion.TabIndex = 5;
            this.t_descripcion.SelectedIndexChanged += new System.EventHandler(this.t_descripcion_SelectedIndexChanged);
            this.t_descripcion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_descripcion_KeyPress);
            // 
            // t_nombre
            // 
            this.t_nombre.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_nombre.FormattingEnabled = true;
            this.t_nombre.Items.AddRange(new object[] {
            "seleccione"});
            this.t_nombre.Location = new System.Drawing.Point(266, 13);
            this.t_nombre.Name = "t_nombre";
            this.t_nombre.Size = new System.Drawing.Size(356, 23);
            this.t_nombre.TabIndex = 3;
            this.t_nombre.SelectedIndexChanged += new System.EventHandler(this.t_nombre_SelectedIndexChanged);
            this.t_nombre.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_nombre_KeyPress);
            // 
            // l_tipo
            // 
            this.l_tipo.AutoSize = true;
            this.l_tipo.Location = new System.Drawing.Point(6, 49);
            this.l_tipo.Name = "l_tipo";
            this.l_tipo.Size = new System.Drawing.Size(31, 15);
            this.l_tipo.TabIndex = 14;
            this.l_tipo.Text = "Tipo";
            // 
            // t_total
            // 
            this.t_total.Enabled = false;
            this.t_total.Location = new System.Drawing.Point(95, 186);
            this.t_total.MaxLength = 20;
            this.t_total.Name = "t_total";
            this.t_total.Size = new System.Drawing.Size(114, 21);
            this.t_total.TabIndex = 10;
            this.t_total.Text = "0.00";
            this.t_total.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.t_total.TextChanged += new System.EventHandler(this.t_total_TextChanged);
            // 
            // t_iva
            // 
            this.t_iva.Location = new System.Drawing.Point(95, 160);
            this.t_iva.MaxLength = 20;
            this.t_iva.Name = "t_iva";
            this.t_iva.Size = new System.Drawing.Size(114, 21);
            this.t_iva.TabIndex = 9;
            this.t_iva.Text = "0.00";
            this.t_iva.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.t_iva.TextChanged += new System.EventHandler(this.t_iva_TextChanged);
            this.t_iva.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_iva_KeyPress);
            this.t_iva.Leave += new System.EventHandler(this.t_iva_Leave);
            // 
            // l_iva
            // 
            this.l_iva.AutoSize = true;
            this.l_iva.Location = new System.Drawing.Point(6, 163);
            this.l_iva.Name = "l_iva";
            this.l_iva.Size = new System.Drawing.Size(24, 15);
            this.l_iva.TabIndex = 10;
            this.l_iva.Text = "IVA";
            // 
            // t_importe
            // 
            this.t_importe.Location = new System.Drawing.Point(95, 134);
            this.t_importe.MaxLength = 20;
            this.t_importe.Name = "t_importe";
            this.t_importe.Size = new System.Drawing.Size(114, 21);
            this.t_importe.TabIndex = 8;
            this.t_importe.Text = "0.00";
            this.t_importe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.t_importe.TextChanged += new System.EventHandler(this.t_importe_TextChanged);
            this.t_importe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_importe_KeyPress);
            this.t_importe.Leave += new System.EventHandler(this.t_importe_Leave);
            // 
            // l_importe
            // 
            this.l_importe.AutoSize = true;
            this.l_importe.Location = new System.Drawing.Point(6, 137);
            this.l_importe.Name = "l_importe";
            this.l_importe.Size = new System.Drawing.Size(49, 15);
            this.l_importe.TabIndex = 8;
            this.l_importe.Text = "Importe";
            // 
            // t_factura
            // 
            this.t_factura.Location = new System.Drawing.Point(95, 103);
            this.t_factura.MaxLength = 10;
            this.t_factura.Name = "t_factura";
            this.t_factura.Size = new System.Drawing.Size(176, 21);
            this.t_factura.TabIndex = 6;
            this.t_factura.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_factura_KeyPress);
            // 
            // l_factura
            // 
            this.l_factura.AutoSize = true;
            this.l_factura.Location = new System.Drawing.Point(6, 106);
            this.l_factura.Name = "l_factura";
            this.l_factura.Size = new System.Drawing.Size(87, 15);
            this.l_factura.TabIndex = 6;
            this.l_factura.Text = "No. de Factura";
            // 
            // l_descripcion
            // 
            this.l_descripcion.AutoSize = true;
            this.l_descripcion.Location = new System.Drawing.Point(191, 49);
            this.l_descripcion.Name = "l_descripcion";
            this.l_descripcion.Size = new System.Drawing.Size(72, 15);
            this.l_descripcion.TabIndex = 3;
            this.l_descripcion.Text = "Descripción";
            // 
            // l_clientprov
            // 
            this.l_clientprov.AutoSize = true;
            this.l_clientprov.Location = new System.Drawing.Point(191, 16);
            this.l_clientprov.Name = "l_clientprov";
            this.l_clientprov.Size = new System.Drawing.Size(52, 15);
            this.l_clientprov.TabIndex = 3;
            this.l_clientprov.Text = "Nombre";
            // 
            // l_clave
            // 
            this.l_clave.AutoSize = true;
            this.l_clave.Location = new System.Drawing.Point(6, 16);
            this.l_clave.Name = "l_clave";
            this.l_clave.Size = new System.Drawing.Size(71, 15);
            this.l_clave.TabIndex = 3;
            this.l_clave.Text = "Cliente/prov";
            // 
            // l_id
            // 
            this.l_id.AutoSize = true;
            this.l_id.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_id.Location = new System.Drawing.Point(12, 18);
            this.l_id.Name = "l_id";
            this.l_id.Size = new System.Drawing.Size(75, 15);
            this.l_id.TabIndex = 21;
            this.l_id.Text = "Id operación";
            // 
            // formAgregarOperacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(669, 365);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.t_id);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.gb_datos);
            this.Controls.Add(this.l_id);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "formAgregarOperacion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datos de la <operacion>";
            this.Load += new System.EventHandler(this.formAgregarEntrada_Load);
            this.gb_datos.ResumeLayout(false);
            this.gb_datos.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.TextBox t_id;
        private System.Windows.Forms.GroupBox gb_datos;
        private System.Windows.Forms.Label l_total;
        private System.Windows.Forms.ComboBox t_descripcion;
        private System.Windows.Forms.ComboBox t_nombre;
        private System.Windows.Forms.Label l_tipo;
        private System.Windows.Forms.TextBox t_total;
        private System.Windows.Forms.TextBox t_iva;
        private System.Windows.Forms.Label l_iva;
        private System.Windows.Forms.TextBox t_importe;
        private System.Windows.Forms.Label l_importe;
        private System.Windows.Forms.TextBox t_factura;
        private System.Windows.Forms.Label l_factura;
        private System.Windows.Forms.Label l_descripcion;
        private System.Windows.Forms.Label l_clientprov;
        private System.Windows.Forms.Label l_clave;
        private System.Windows.Forms.Label l_id;
        private System.Windows.Forms.DateTimePicker tp_fechaoperacion;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox t_tipo;
        private System.Windows.Forms.TextBox t_clave;
    }
}
