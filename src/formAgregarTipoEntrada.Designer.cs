namespace MiviTra
{
    partial class formAgregarTipoEntrada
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
            this.t_tipoentrada = new System.Windows.Forms.TextBox();
            this.gb_datos = new System.Windows.Forms.GroupBox();
            this.t_descripcion = new System.Windows.Forms.TextBox();
            this.l_nombre = new System.Windows.Forms.Label();
            this.l_clave = new System.Windows.Forms.Label();
            this.gb_datos.SuspendLayout();
            this.SuspendLayout();
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Location = new System.Drawing.Point(399, 125);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(86, 23);
            this.b_cancelar.TabIndex = 3;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(234, 125);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(86, 23);
            this.b_aceptar.TabIndex = 2;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // t_tipoentrada
            // 
            this.t_tipoentrada.Location = new System.Drawing.Point(103, 12);
            this.t_tipoentrada.MaxLength = 5;
            this.t_tipoentrada.Name = "t_tipoentrada";
            this.t_tipoentrada.Size = new System.Drawing.Size(82, 20);
            this.t_tipoentrada.TabIndex = 20;
            this.t_tipoentrada.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_tipoentrada_KeyPress);
            this.t_tipoentrada.Leave += new System.EventHandler(this.t_tipoentrada_Leave);
            // 
            // gb_datos
            // 
            this.gb_datos.Controls.Add(this.t_descripcion);
            this.gb_datos.Controls.Add(this.l_nombre);
            this.gb_datos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_datos.Location = new System.Drawing.Point(21, 42);
            this.gb_datos.Name = "gb_datos";
            this.gb_datos.Size = new System.Drawing.Size(708, 63);
            this.gb_datos.TabIndex = 0;
            this.gb_datos.TabStop = false;
            // 
            // t_descripcion
            // 
            this.t_descripcion.Location = new System.Drawing.Point(100, 19);
            this.t_descripcion.MaxLength = 60;
            this.t_descripcion.Name = "t_descripcion";
            this.t_descripcion.Size = new System.Drawing.Size(592, 21);
            this.t_descripcion.TabIndex = 1;
            this.t_descripcion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_descripcion_KeyPress);
            this.t_descripcion.Leave += new System.EventHandler(this.t_descripcion_Leave);
            // 
            // l_nombre
            // 
            this.l_nombre.AutoSize = true;
            this.l_nombre.Location = new System.Drawing.Point(16, 22);
            this.l_nombre.Name = "l_nombre";
            this.l_nombre.Size = new System.Drawing.Size(75, 15);
            this.l_nombre.TabIndex = 3;
            this.l_nombre.Text = "Descripción:";
            // 
            // l_clave
            // 
            this.l_clave.AutoSize = true;
            this.l_clave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_clave.Location = new System.Drawing.Point(18, 15);
            this.l_clave.Name = "l_clave";
            this.l_clave.Size = new System.Drawing.Size(79, 15);
            this.l_clave.TabIndex = 21;
            this.l_clave.Text = "Tipo entrada:";
            // 
            // formAgregarTipoEntrada
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(753, 172);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.t_tipoentrada);
            this.Controls.Add(this.gb_datos);
            this.Controls.Add(this.l_clave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "formAgregarTipoEntrada";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Descripción de la entrada";
            this.Load += new System.EventHandler(this.formAgregarEntrada_Load);
            this.gb_datos.ResumeLayout(false);
            this.gb_datos.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.TextBox t_tipoentrada;
        private System.Windows.Forms.GroupBox gb_datos;
        private System.Windows.Forms.TextBox t_descripcion;
        private System.Windows.Forms.Label l_nombre;
        private System.Windows.Forms.Label l_clave;
    }
}
