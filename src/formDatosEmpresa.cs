/*
 * Edits the company record: on load it fills the fields from the first row of the empresa table
 * and keeps any stored certificate and key bytes in m_archivocer and m_archivokey. The two browse
 * buttons only record file paths. When Aceptar is pressed, the text fields are validated first,
 * then the chosen files are read into those byte fields, and the text values and both byte arrays
 * go to AdministradorBD.GuardarDatosEmpresa in one statement. The caller gets DialogResult.OK only
 * after a successful save.
 */
namespace MiviTra
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class formDatosEmpresa : Form
    {
        private IContainer components = null;
        private Button b_aceptar;
        private Button b_cancelar;
        private Button b_archivocer;
        private Button b_archivokey;
        private GroupBox gb_datos;
        private GroupBox gb_certificado;
        private Label l_nombre;
        private Label l_rfc;
        private Label l_nivel1;
        private Label l_nivel2;
        private Label l_archivocer;
        private Label l_archivokey;
        private Label l_guardadocer;
        private Label l_guardadokey;
        private TextBox t_nombre;
        private TextBox t_rfc;
        private TextBox t_nivel1;
        private TextBox t_nivel2;
        private TextBox t_archivocer;
        private TextBox t_archivokey;
        /// <summary>
        /// Holds the certificate bytes to be saved: loaded from the database, replaced only when a
        /// new file path is chosen, and null when neither exists, in which case null is what gets
        /// saved.
        /// </summary>
        private byte[] m_archivocer;
        /// <summary>
        /// Same rule as m_archivocer, applied to the private key file.
        /// </summary>
        private byte[] m_archivokey;

        public formDatosEmpresa()
        {
            this.InitializeComponent();
        }

        private void formDatosEmpresa_Load(object sender, EventArgs e)
        {
            // The return after Close is needed because Close does not end this handler, and the
            // query below would otherwise run without a database file.
            if (!function.ExisteBaseDatos())
            {
                MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Close();
                return;
            }
            DataTable m_empresa = (DataTable)function.inicia("SELECT * FROM empresa", "empresa");
            // With no row, the fields stay blank and both Guardado labels stay hidden.
            if (m_empresa.Rows.Count > 0)
            {
                this.t_nombre.Text = m_empresa.Rows[0]["nombre"].ToString();
                this.t_rfc.Text = m_empresa.Rows[0]["rfc"].ToString();
                this.t_nivel1.Text = m_empresa.Rows[0]["nivel1"].ToString();
                this.t_nivel2.Text = m_empresa.Rows[0]["nivel2"].ToString();
                //los archivos guardados se conservan mientras no se elija otro
                this.m_archivocer = m_empresa.Rows[0]["archivocer"] as byte[];
                // The as cast turns a DBNull column into null, and the two Visible lines below
                // rely on that to show Guardado only when bytes were stored.
                this.m_archivokey = m_empresa.Rows[0]["archivokey"] as byte[];
                this.l_guardadocer.Visible = this.m_archivocer != null;
                this.l_guardadokey.Visible = this.m_archivokey != null;
            }
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            // Both nivel fields must parse as integers, so an empty box fails here, while "04"
            // passes and is written below as 4; name and RFC count as missing when they hold only
            // spaces.
            if (this.t_nombre.Text.Trim() == "" || this.t_rfc.Text.Trim() == "" || !int.TryParse(this.t_nivel1.Text, out _) || !int.TryParse(this.t_nivel2.Text, out _))
            {
                MessageBox.Show("Error: debe especificar todos los campos", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                // A blank path means no new file was chosen, so the bytes loaded from the database
                // are kept and saved again unchanged.
                if (this.t_archivocer.Text != "")
                {
                    this.m_archivocer = File.ReadAllBytes(this.t_archivocer.Text);
                }
                if (this.t_archivokey.Text != "")
                {
                    this.m_archivokey = File.ReadAllBytes(this.t_archivokey.Text);
                }
            }
            catch (Exception ex)
            {
                // Any read error stops the save before the database is touched; if the .cer read
                // succeeded and the .key read failed, m_archivocer already holds the new bytes in
                // memory but nothing is written.
                MessageBox.Show("Error: " + ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The two ? placeholders stand for archivocer and archivokey, and the byte arrays are
            // passed to GuardarDatosEmpresa in that same order; with no WHERE clause the statement
            // applies to every row of empresa.
            string m_sql = "UPDATE empresa SET nombre='" + function.FormatoCadenaSQL(this.t_nombre.Text.Trim()) +
                           "', rfc='" + function.FormatoCadenaSQL(this.t_rfc.Text.Trim()) +
                           "', nivel1=" + Convert.ToInt32(this.t_nivel1.Text) + ", nivel2=" + Convert.ToInt32(this.t_nivel2.Text) +
                           ", archivocer=?, archivokey=?";
            // If the save returns false, the form stays open with the entered values so the user
            // can retry or cancel.
            if (AdministradorBD.GuardarDatosEmpresa(m_sql, this.m_archivocer, this.m_archivokey))
            {
                MessageBox.Show("Los datos de la empresa se guardaron con éxito.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void b_archivocer_Click(object sender, EventArgs e)
        {
            this.t_archivocer.Text = this.ElegirArchivo("Certificado (*.cer)|*.cer", this.t_archivocer.Text);
        }

        private void b_archivokey_Click(object sender, EventArgs e)
        {
            this.t_archivokey.Text = this.ElegirArchivo("Llave privada (*.key)|*.key", this.t_archivokey.Text);
        }

        /// <summary>
        /// Returns the chosen path, or the current one when the dialog is cancelled, so cancelling
        /// never clears a path already picked; the using block disposes the dialog either way.
        /// </summary>
        private string ElegirArchivo(string m_filtro, string m_actual)
        {
            using (OpenFileDialog dialogo = new OpenFileDialog())
            {
                dialogo.Filter = m_filtro;
                if (dialogo.ShowDialog() == DialogResult.OK)
                {
                    return dialogo.FileName;
                }
            }
            return m_actual;
        }

        /// <summary>
        /// Shared by both nivel boxes; together with MaxLength 2, each box holds at most two
        /// characters.
        /// </summary>
        private void t_nivel_KeyPress(object sender, KeyPressEventArgs e)
        {
            function.SoloEnteros(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// b_cancelar carries DialogResult.Cancel and is the form's CancelButton, so Esc or a click
        /// closes the dialog as Cancel without running any handler; ControlBox is off, so there is
        /// no title-bar close button, and t_rfc forces upper case with at most 13 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.b_cancelar = new Button();
            this.b_aceptar = new Button();
            this.b_archivocer = new Button();
            this.b_archivokey = new Button();
            this.gb_datos = new GroupBox();
            this.gb_certificado = new GroupBox();
            this.l_nombre = new Label();
            this.l_rfc = new Label();
            this.l_nivel1 = new Label();
            this.l_nivel2 = new Label();
            this.l_archivocer = new Label();
            this.l_archivokey = new Label();
            this.l_guardadocer = new Label();
            this.l_guardadokey = new Label();
            this.t_nombre = new TextBox();
            this.t_rfc = new TextBox();
            this.t_nivel1 = new TextBox();
            this.t_nivel2 = new TextBox();
            this.t_archivocer = new TextBox();
            this.t_archivokey = new TextBox();
            this.gb_datos.SuspendLayout();
            this.gb_certificado.SuspendLayout();
            base.SuspendLayout();
            this.l_nombre.AutoSize = true;
            this.l_nombre.Location = new Point(12, 25);
            this.l_nombre.Name = "l_nombre";
            this.l_nombre.Text = "Nombre:";
            this.t_nombre.Location = new Point(130, 22);
            this.t_nombre.MaxLength = 150;
            this.t_nombre.Name = "t_nombre";
            this.t_nombre.Size = new Size(400, 21);
            this.t_nombre.TabIndex = 0;
            this.l_rfc.AutoSize = true;
            this.l_rfc.Location = new Point(12, 55);
            this.l_rfc.Name = "l_rfc";
            this.l_rfc.Text = "RFC:";
            this.t_rfc.CharacterCasing = CharacterCasing.Upper;
            this.t_rfc.Location = new Point(130, 52);
            this.t_rfc.MaxLength = 13;
            this.t_rfc.Name = "t_rfc";
            this.t_rfc.Size = new Size(150, 21);
            this.t_rfc.TabIndex = 1;
            this.l_nivel1.AutoSize = true;
            this.l_nivel1.Location = new Point(12, 85);
            this.l_nivel1.Name = "l_nivel1";
            this.l_nivel1.Text = "Dígitos nivel 1:";
            this.t_nivel1.Location = new Point(130, 82);
            this.t_nivel1.MaxLength = 2;
            this.t_nivel1.Name = "t_nivel1";
            this.t_nivel1.Size = new Size(50, 21);
            this.t_nivel1.TabIndex = 2;
            this.t_nivel1.KeyPress += new KeyPressEventHandler(this.t_nivel_KeyPress);
            this.l_nivel2.AutoSize = true;
            this.l_nivel2.Location = new Point(200, 85);
            this.l_nivel2.Name = "l_nivel2";
            this.l_nivel2.Text = "Dígitos nivel 2:";
            this.t_nivel2.Location = new Point(300, 82);
            this.t_nivel2.MaxLength = 2;
            this.t_nivel2.Name = "t_nivel2";
            this.t_nivel2.Size = new Size(50, 21);
            this.t_nivel2.TabIndex = 3;
            this.t_nivel2.KeyPress += new KeyPressEventHandler(this.t_nivel_KeyPress);
            this.gb_datos.Controls.Add(this.l_nombre);
            this.gb_datos.Controls.Add(this.t_nombre);
            this.gb_datos.Controls.Add(this.l_rfc);
            this.gb_datos.Controls.Add(this.t_rfc);
            this.gb_datos.Controls.Add(this.l_nivel1);
            this.gb_datos.Controls.Add(this.t_nivel1);
            this.gb_datos.Controls.Add(this.l_nivel2);
            this.gb_datos.Controls.Add(this.t_nivel2);
            this.gb_datos.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.gb_datos.Location = new Point(12, 12);
            this.gb_datos.Name = "gb_datos";
            this.gb_datos.Size = new Size(550, 120);
            this.gb_datos.TabIndex = 0;
            this.gb_datos.TabStop = false;
            this.gb_datos.Text = "Contribuyente";
            this.l_archivocer.AutoSize = true;
            this.l_archivocer.Location = new Point(12, 25);
            this.l_archivocer.Name = "l_archivocer";
            this.l_archivocer.Text = "Archivo .cer:";
            this.t_archivocer.Location = new Point(130, 22);
            this.t_archivocer.Name = "t_archivocer";
            this.t_archivocer.ReadOnly = true;
            this.t_archivocer.Size = new Size(300, 21);
            this.t_archivocer.TabIndex = 0;
            this.b_archivocer.Location = new Point(435, 21);
            this.b_archivocer.Name = "b_archivocer";
            this.b_archivocer.Size = new Size(30, 23);
            this.b_archivocer.TabIndex = 1;
            this.b_archivocer.Text = "...";
            this.b_archivocer.UseVisualStyleBackColor = true;
            this.b_archivocer.Click += new EventHandler(this.b_archivocer_Click);
            this.l_guardadocer.AutoSize = true;
            this.l_guardadocer.Location = new Point(470, 25);
            this.l_guardadocer.Name = "l_guardadocer";
            this.l_guardadocer.Text = "Guardado";
            this.l_guardadocer.Visible = false;
            this.l_archivokey.AutoSize = true;
            this.l_archivokey.Location = new Point(12, 55);
            this.l_archivokey.Name = "l_archivokey";
            this.l_archivokey.Text = "Archivo .key:";
            this.t_archivokey.Location = new Point(130, 52);
            this.t_archivokey.Name = "t_archivokey";
            this.t_archivokey.ReadOnly = true;
            this.t_archivokey.Size = new Size(300, 21);
            this.t_archivokey.TabIndex = 2;
            this.b_archivokey.Location = new Point(435, 51);
            this.b_archivokey.Name = "b_archivokey";
            this.b_archivokey.Size = new Size(30, 23);
            this.b_archivokey.TabIndex = 3;
            this.b_archivokey.Text = "...";
            this.b_archivokey.UseVisualStyleBackColor = true;
            this.b_archivokey.Click += new EventHandler(this.b_archivokey_Click);
            this.l_guardadokey.AutoSize = true;
            this.l_guardadokey.Location = new Point(470, 55);
            this.l_guardadokey.Name = "l_guardadokey";
            this.l_guardadokey.Text = "Guardado";
            this.l_guardadokey.Visible = false;
            this.gb_certificado.Controls.Add(this.l_archivocer);
            this.gb_certificado.Controls.Add(this.t_archivocer);
            this.gb_certificado.Controls.Add(this.b_archivocer);
            this.gb_certificado.Controls.Add(this.l_guardadocer);
            this.gb_certificado.Controls.Add(this.l_archivokey);
            this.gb_certificado.Controls.Add(this.t_archivokey);
            this.gb_certificado.Controls.Add(this.b_archivokey);
            this.gb_certificado.Controls.Add(this.l_guardadokey);
            this.gb_certificado.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.gb_certificado.Location = new Point(12, 140);
            this.gb_certificado.Name = "gb_certificado";
            this.gb_certificado.Size = new Size(550, 90);
            this.gb_certificado.TabIndex = 1;
            this.gb_certificado.TabStop = false;
            this.gb_certificado.Text = "Certificado de sello digital";
            this.b_cancelar.DialogResult = DialogResult.Cancel;
            this.b_cancelar.Location = new Point(330, 245);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new Size(0x56, 0x17);
            this.b_cancelar.TabIndex = 3;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_aceptar.Location = new Point(160, 245);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new Size(0x56, 0x17);
            this.b_aceptar.TabIndex = 2;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new EventHandler(this.b_aceptar_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.b_cancelar;
            base.ClientSize = new Size(575, 285);
            base.ControlBox = false;
            base.Controls.Add(this.gb_datos);
            base.Controls.Add(this.gb_certificado);
            base.Controls.Add(this.b_aceptar);
            base.Controls.Add(this.b_cancelar);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Name = "formDatosEmpresa";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Datos de la empresa";
            base.Load += new EventHandler(this.formDatosEmpresa_Load);
            this.gb_datos.ResumeLayout(false);
            this.gb_datos.PerformLayout();
            this.gb_certificado.ResumeLayout(false);
            this.gb_certificado.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
