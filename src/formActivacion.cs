/*
 * Dialog that shows an installation code and takes an activation code. The caller sets
 * mp_instalacion before showing it, and Load copies it into the read-only box. Aceptar rejects a
 * blank entry, then passes both codes and a composite string to function.guarda_activacion. On a
 * true result it sets Globales.mp_activado and closes with OK; otherwise it shows an error and
 * stays open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MiviTra
{
    public class formActivacion : Form
    {
        /// <summary>
        /// Must be assigned before the dialog loads; later changes are not shown.
        /// </summary>
        public string mp_instalacion = "";
        private IContainer components = null;

        public formActivacion()
        {
            InitializeComponent();
        }

        private void formActivacion_Load(object sender, EventArgs e)
        {
            t_instalacion.Text = mp_instalacion;
            t_activacion.Focus();
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty, so the dialog stays open.
            if (t_activacion.Text.Trim().Length == 0)
            {
                MessageBox.Show("Ingrese el código de activación.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The pieces are concatenated with no separators, in this fixed order, with the
            // installation code reversed.
            string m_cadena = Globales.nombre_producto + Globales.mp_version + "20" + function.invierte_cadena(mp_instalacion) + function.obtener_serial() +
                              Globales.mp_clave + Globales.mp_propietario + Globales.mp_cadenaserie1 + Globales.mp_cadenaserie2;
            if (function.guarda_activacion(mp_instalacion, t_activacion.Text.Trim(), m_cadena))
            {
                Globales.mp_activado = true;
                MessageBox.Show("MiviTra se activó correctamente.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Setting DialogResult tells the ShowDialog caller that activation succeeded.
                DialogResult = DialogResult.OK;
                Close();
            }
            else
                MessageBox.Show("El código de activación no es válido.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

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
            this.l_instalacion = new System.Windows.Forms.Label();
            this.t_instalacion = new System.Windows.Forms.TextBox();
            this.l_activacion = new System.Windows.Forms.Label();
            this.t_activacion = new System.Windows.Forms.TextBox();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // l_instalacion
            // 
            this.l_instalacion.AutoSize = true;
            this.l_instalacion.Location = new System.Drawing.Point(20, 24);
            this.l_instalacion.Name = "l_instalacion";
            this.l_instalacion.Text = "Código de instalación";
            // 
            // t_instalacion
            // 
            this.t_instalacion.Location = new System.Drawing.Point(150, 21);
            this.t_instalacion.Name = "t_instalacion";
            this.t_instalacion.ReadOnly = true;
            this.t_instalacion.Size = new System.Drawing.Size(200, 20);
            this.t_instalacion.TabIndex = 0;
            // 
            // l_activacion
            // 
            this.l_activacion.AutoSize = true;
            this.l_activacion.Location = new System.Drawing.Point(20, 58);
            this.l_activacion.Name = "l_activacion";
            this.l_activacion.Text = "Código de activación";
            // 
            // t_activacion
            // 
            this.t_activacion.Location = new System.Drawing.Point(150, 55);
            this.t_activacion.MaxLength = 16;
            this.t_activacion.Name = "t_activacion";
            this.t_activacion.Size = new System.Drawing.Size(200, 20);
            this.t_activacion.TabIndex = 1;
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(100, 95);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(75, 23);
            this.b_aceptar.TabIndex = 2;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.Location = new System.Drawing.Point(200, 95);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(75, 23);
            this.b_cancelar.TabIndex = 3;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // formActivacion
            // 
            this.AcceptButton = this.b_aceptar;
            this.ClientSize = new System.Drawing.Size(380, 135);
            this.Controls.Add(this.l_instalacion);
            this.Controls.Add(this.t_instalacion);
            this.Controls.Add(this.l_activacion);
            this.Controls.Add(this.t_activacion);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.b_cancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formActivacion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Activación de MiviTra";
            this.Load += new System.EventHandler(this.formActivacion_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label l_instalacion;
        private TextBox t_instalacion;
        private Label l_activacion;
        private TextBox t_activacion;
        private Button b_aceptar;
        private Button b_cancelar;
    }
}
