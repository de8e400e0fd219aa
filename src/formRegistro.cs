/*
 * Dialog that edits registration values kept in static fields of Globales. On load it fills the
 * version, owner and key boxes from those fields. Aceptar checks that no field is blank, writes
 * the values back and closes with OK. Cancelar closes with Cancel and leaves the globals
 * untouched, so callers can read the ShowDialog result to know whether the values changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MiviTra
{
    public class formRegistro : Form
    {
        private IContainer components = null;

        public formRegistro()
        {
            InitializeComponent();
        }

        private void formRegistro_Load(object sender, EventArgs e)
        {
            // Any stored version other than exactly "Multiempresa" falls back to "Estandar", so
            // the drop-down list always starts with one of its two items selected.
            cb_version.SelectedItem = Globales.mp_version == "Multiempresa" ? "Multiempresa" : "Estandar";
            t_propietario.Text = Globales.mp_propietario;
            // The four series boxes are not filled here, so they start empty and must be typed
            // again each time before Aceptar accepts the form.
            t_clave.Text = Globales.mp_clave;
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            // Whitespace-only entries count as empty. The version box is not checked because its
            // drop-down list already has a selection from load.
            if (t_propietario.Text.Trim() == "" || t_clave.Text.Trim() == "" || t_serie1.Text.Trim() == "" ||
                t_serie2.Text.Trim() == "" || t_serie3.Text.Trim() == "" || t_serie4.Text.Trim() == "")
            {
                MessageBox.Show("Ningún campo debe ser un campo vacio.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The version is stored as shown in the list, while every text box value is trimmed
            // before it reaches the globals.
            Globales.mp_version = cb_version.Text;
            Globales.mp_propietario = t_propietario.Text.Trim();
            Globales.mp_clave = t_clave.Text.Trim();
            Globales.mp_serie1 = t_serie1.Text.Trim();
            Globales.mp_serie2 = t_serie2.Text.Trim();
            Globales.mp_serie3 = t_serie3.Text.Trim();
            Globales.mp_serie4 = t_serie4.Text.Trim();
            DialogResult = DialogResult.OK;
            Close();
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
            this.l_version = new System.Windows.Forms.Label();
            this.cb_version = new System.Windows.Forms.ComboBox();
            this.l_propietario = new System.Windows.Forms.Label();
            this.t_propietario = new System.Windows.Forms.TextBox();
            this.l_clave = new System.Windows.Forms.Label();
            this.t_clave = new System.Windows.Forms.TextBox();
            this.l_series = new System.Windows.Forms.Label();
            this.t_serie1 = new System.Windows.Forms.TextBox();
            this.t_serie2 = new System.Windows.Forms.TextBox();
            this.t_serie3 = new System.Windows.Forms.TextBox();
            this.t_serie4 = new System.Windows.Forms.TextBox();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // l_version
            // 
            this.l_version.AutoSize = true;
            this.l_version.Location = new System.Drawing.Point(20, 20);
            this.l_version.Name = "l_version";
            this.l_version.Text = "Versión";
            // 
            // cb_version
            // 
            this.cb_version.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_version.Items.AddRange(new object[] { "Estandar", "Multiempresa" });
            this.cb_version.Location = new System.Drawing.Point(110, 17);
            this.cb_version.Name = "cb_version";
            this.cb_version.Size = new System.Drawing.Size(150, 21);
            this.cb_version.TabIndex = 0;
            // 
            // l_propietario
            // 
            this.l_propietario.AutoSize = true;
            this.l_propietario.Location = new System.Drawing.Point(20, 52);
            this.l_propietario.Name = "l_propietario";
            this.l_propietario.Text = "Propietario";
            // 
            // t_propietario
            // 
            this.t_propietario.Location = new System.Drawing.Point(110, 49);
            this.t_propietario.MaxLength = 100;
            this.t_propietario.Name = "t_propietario";
            this.t_propietario.Size = new System.Drawing.Size(260, 20);
            this.t_propietario.TabIndex = 1;
            // 
            // l_clave
            // 
            this.l_clave.AutoSize = true;
            this.l_clave.Location = new System.Drawing.Point(20, 84);
            this.l_clave.Name = "l_clave";
            this.l_clave.Text = "Clave";
            // 
            // t_clave
            // 
            this.t_clave.Location = new System.Drawing.Point(110, 81);
            this.t_clave.MaxLength = 20;
            this.t_clave.Name = "t_clave";
            this.t_clave.Size = new System.Drawing.Size(150, 20);
            this.t_clave.TabIndex = 2;
            // 
            // l_series
            // 
            this.l_series.AutoSize = true;
            this.l_series.Location = new System.Drawing.Point(20, 116);
            this.l_series.Name = "l_series";
            this.l_series.Text = "Serie";
            // 
            // t_serie1 a t_serie4
            // 
            this.t_serie1.Location = new System.Drawing.Point(110, 113);
            this.t_serie1.MaxLength = 5;
            this.t_serie1.Name = "t_serie1";
            this.t_serie1.Size = new System.Drawing.Size(60, 20);
            this.t_serie1.TabIndex = 3;
            this.t_serie2.Location = new System.Drawing.Point(177, 113);
            this.t_serie2.MaxLength = 5;
            this.t_serie2.Name = "t_serie2";
            this.t_serie2.Size = new System.Drawing.Size(60, 20);
            this.t_serie2.TabIndex = 4;
            this.t_serie3.Location = new System.Drawing.Point(244, 113);
            this.t_serie3.MaxLength = 5;
            this.t_serie3.Name = "t_serie3";
            this.t_serie3.Size = new System.Drawing.Size(60, 20);
            this.t_serie3.TabIndex = 5;
            this.t_serie4.Location = new System.Drawing.Point(311, 113);
            this.t_serie4.MaxLength = 5;
            this.t_serie4.Name = "t_serie4";
            this.t_serie4.Size = new System.Drawing.Size(60, 20);
            this.t_serie4.TabIndex = 6;
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(110, 155);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(75, 23);
            this.b_aceptar.TabIndex = 7;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.Location = new System.Drawing.Point(210, 155);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(75, 23);
            this.b_cancelar.TabIndex = 8;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // formRegistro
            // 
            this.AcceptButton = this.b_aceptar;
            this.ClientSize = new System.Drawing.Size(395, 195);
            this.Controls.Add(this.l_version);
            this.Controls.Add(this.cb_version);
            this.Controls.Add(this.l_propietario);
            this.Controls.Add(this.t_propietario);
            this.Controls.Add(this.l_clave);
            this.Controls.Add(this.t_clave);
            this.Controls.Add(this.l_series);
            this.Controls.Add(this.t_serie1);
            this.Controls.Add(this.t_serie2);
            this.Controls.Add(this.t_serie3);
            this.Controls.Add(this.t_serie4);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.b_cancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formRegistro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Registro de MiviTra";
            this.Load += new System.EventHandler(this.formRegistro_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label l_version;
        private ComboBox cb_version;
        private Label l_propietario;
        private TextBox t_propietario;
        private Label l_clave;
        private TextBox t_clave;
        private Label l_series;
        private TextBox t_serie1;
        private TextBox t_serie2;
        private TextBox t_serie3;
        private TextBox t_serie4;
        private Button b_aceptar;
        private Button b_cancelar;
    }
}
