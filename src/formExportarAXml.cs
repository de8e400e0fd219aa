/*
 * Exports one of two kinds of zip file, chosen by m_tipoarchivo being "cuentas" or "balanza", into
 * a folder the user picks. Aceptar reads the RFC from the empresa table and the year and month
 * from opciones, builds the file name from them, and asks before replacing an existing zip. It
 * then hands the folder and name to function.ExportarCuentas or function.ExportarBalanza. The form
 * closes only when that export call returns true.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace MiviTra
{
    public class formExportarAXml : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox t_ruta;
        private System.Windows.Forms.Button b_buscar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button b_salir;
        private System.Windows.Forms.Button b_aceptar;
        /// <summary>
        /// Must be set to "cuentas" or "balanza" before the form is shown; any other value leaves
        /// the file name empty and neither export runs.
        /// </summary>
        public string m_tipoarchivo = "";
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cb_tipoenvio;
        private System.ComponentModel.IContainer components = null;

        public formExportarAXml()
        {
            InitializeComponent();
        }

        private void formExportarAXml_Load(object sender, EventArgs e)
        {
            // Items are added in this order so that index 1 is the complementary option, which
            // b_aceptar maps to "C"; every other index maps to "N".
            cb_tipoenvio.Items.Add("Normal (N)");
            cb_tipoenvio.Items.Add("Complementaria (C)");
            cb_tipoenvio.SelectedIndex = 0;
            // The send type only matters for "balanza"; for "cuentas" the combo and its label stay
            // hidden and its value never enters the name.
            label2.Visible = cb_tipoenvio.Visible = m_tipoarchivo == "balanza";
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            // When the stored key equals the demo client value, the export is refused before any
            // query runs.
            if (Globales.mp_clave == Globales.m_clienteDEMO)
            {
                MessageBox.Show("La función de exportar al formato XML no está disponible en la versión DEMO.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            string m_nombrearchivo = "";
            DataTable m_empresa = (DataTable)MiviTra.function.inicia("SELECT * FROM empresa", "empresa");
            DataTable m_periodo = (DataTable)MiviTra.function.inicia("SELECT * FROM opciones", "periodo");

            if (t_ruta.Text == "")
            {
                MessageBox.Show("Debe indicar una ruta válida.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (!System.IO.Directory.Exists(t_ruta.Text))
            {
                MessageBox.Show("No se encontró la carpeta especificada.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (m_empresa != null)
                {
                    string m_rfcempresa = m_empresa.Rows[0]["rfc"].ToString();
                    // The period comes from the first row of opciones, and the month is
                    // zero-padded so the name has fixed width: month 3 gives "03", month 11 stays
                    // "11".
                    string m_anio = m_periodo.Rows[0]["anio"].ToString();
                    string m_mes;
                    if (Convert.ToInt32(m_periodo.Rows[0]["mes"]) < 10) m_mes = "0" + m_periodo.Rows[0]["mes"].ToString();
                    else m_mes = m_periodo.Rows[0]["mes"].ToString();

                    // An empty RFC or the literal "SIN RFC" counts as not registered, since the
                    // RFC starts the file name.
                    if (m_rfcempresa == "" || m_rfcempresa == "SIN RFC")
                    {
                        MessageBox.Show("No ha registrado el rfc de contribuyente.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    string m_tipoenvio = cb_tipoenvio.SelectedIndex == 1 ? "C" : "N";
                    // Names are RFC + year + two-digit month + suffix, with "CT" for cuentas and
                    // "B" plus N or C for balanza, so a complementary balanza for month 3 ends in
                    // "03BC".
                    if (m_tipoarchivo == "cuentas") m_nombrearchivo = m_rfcempresa + m_anio + m_mes + "CT";
                    if (m_tipoarchivo == "balanza") m_nombrearchivo = m_rfcempresa + m_anio + m_mes + "B" + m_tipoenvio;

                    // An existing zip with the same name is deleted only on Yes; No returns and
                    // leaves the file untouched.
                    if (System.IO.File.Exists(t_ruta.Text + "\\" + m_nombrearchivo + ".zip"))
                    {
                        if (MessageBox.Show("Ya se ha exportado un archivo en la carpeta. ¿Desea sustituir el archivo actual?",
                            Globales.mp_titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                            System.IO.File.Delete(t_ruta.Text + "\\" + m_nombrearchivo + ".zip");
                        else return;
                    }
                    // Close runs only when the export reports success, so on failure the user
                    // stays on the form with the same folder.
                    if (m_tipoarchivo == "cuentas" && function.ExportarCuentas(t_ruta.Text, m_nombrearchivo)) Close();
                    if (m_tipoarchivo == "balanza" && function.ExportarBalanza(t_ruta.Text, m_nombrearchivo, m_tipoenvio)) Close();
                }
                Cursor.Current = Cursors.Default;
            }
        }

        private void b_buscar_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialogo = new FolderBrowserDialog();
            if (dialogo.ShowDialog() == DialogResult.OK)
            {
                // Appends a backslash unless the chosen path already ends in a backslash or a
                // slash, so t_ruta ends in a separator after browsing.
                if (dialogo.SelectedPath.Substring(dialogo.SelectedPath.Length - 1, 1) == "\\" ||
                    dialogo.SelectedPath.Substring(dialogo.SelectedPath.Length - 1, 1) == "/") t_ruta.Text = dialogo.SelectedPath;
                else t_ruta.Text = dialogo.SelectedPath + "\\";
            }
        }

        private void t_ruta_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter only moves focus to Aceptar; the export starts when that button is pressed.
            if (e.KeyChar == Globales.ENTER) b_aceptar.Focus();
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
            this.t_ruta = new System.Windows.Forms.TextBox();
            this.b_buscar = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.b_salir = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_tipoenvio = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // t_ruta
            // 
            this.t_ruta.Location = new System.Drawing.Point(73, 26);
            this.t_ruta.Name = "t_ruta";
            this.t_ruta.Size = new System.Drawing.Size(276, 20);
            this.t_ruta.TabIndex = 10;
            this.t_ruta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_ruta_KeyPress);
            // 
            // b_buscar
            // 
            this.b_buscar.ForeColor = System.Drawing.Color.Black;
            this.b_buscar.Location = new System.Drawing.Point(355, 24);
            this.b_buscar.Name = "b_buscar";
            this.b_buscar.Size = new System.Drawing.Size(75, 23);
            this.b_buscar.TabIndex = 9;
            this.b_buscar.Text = "Buscar";
            this.b_buscar.UseVisualStyleBackColor = true;
            this.b_buscar.Click += new System.EventHandler(this.b_buscar_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Exportar en";
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.ForeColor = System.Drawing.Color.Black;
            this.b_salir.Location = new System.Drawing.Point(325, 122);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(75, 23);
            this.b_salir.TabIndex = 23;
            this.b_salir.Text = "&Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.ForeColor = System.Drawing.Color.Black;
            this.b_aceptar.Location = new System.Drawing.Point(116, 122);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(83, 23);
            this.b_aceptar.TabIndex = 22;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cb_tipoenvio);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.b_buscar);
            this.groupBox1.Controls.Add(this.t_ruta);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(446, 95);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Tipo de envío";
            // 
            // cb_tipoenvio
            // 
            this.cb_tipoenvio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_tipoenvio.FormattingEnabled = true;
            this.cb_tipoenvio.Location = new System.Drawing.Point(116, 59);
            this.cb_tipoenvio.Name = "cb_tipoenvio";
            this.cb_tipoenvio.Size = new System.Drawing.Size(206, 21);
            this.cb_tipoenvio.TabIndex = 11;
            // 
            // formExportarAXml
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(483, 157);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_aceptar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "formExportarAXml";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Exportar a XML";
            this.Load += new System.EventHandler(this.formExportarAXml_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
