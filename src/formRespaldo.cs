/*
 * Backs up the mivitra.accdb database from Globales.DirectorioActual into a zip file in a folder
 * the user picks. The folder can be typed or chosen with b_buscar. Accept checks that it exists,
 * reads the whole database into memory and writes it as the single entry of the new zip. On
 * success the form closes with DialogResult.OK; on any error it shows the message and stays open.
 */
namespace MiviTra
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using ICSharpCode.SharpZipLib.Zip;

    public class formRespaldo : Form
    {
        private IContainer components = null;
        private Button b_aceptar;
        private Button b_buscar;
        private Button b_cancelar;
        private Label l_ruta;
        private TextBox t_ruta;

        public formRespaldo()
        {
            this.InitializeComponent();
        }

        private void b_buscar_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialogo = new FolderBrowserDialog();
            if (dialogo.ShowDialog() == DialogResult.OK)
            {
                this.t_ruta.Text = dialogo.SelectedPath;
            }
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            // Directory.Exists is false for empty text, so this also catches the case where no
            // folder was chosen.
            if (!Directory.Exists(this.t_ruta.Text))
            {
                MessageBox.Show("Error: debe seleccionar la carpeta donde se guardará el respaldo", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            //el respaldo lleva el nombre de la carpeta y la fecha y hora en que se hizo
            string m_archivo = this.t_ruta.Text + "\\" + Globales.CarpetaActual + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".zip";
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                FileInfo fi = new FileInfo(Globales.DirectorioActual + "\\mivitra.accdb");
                // The file is read before the zip is created, so a read failure leaves no zip
                // behind.
                byte[] buffer = File.ReadAllBytes(fi.FullName);
                using (ZipOutputStream s = new ZipOutputStream(File.Create(m_archivo)))
                {
                    // The entry is named by fi.Name only, so the zip holds the file without its
                    // folder path.
                    ZipEntry entry = new ZipEntry(fi.Name);
                    entry.DateTime = fi.LastWriteTime;
                    entry.Size = buffer.Length;
                    s.PutNextEntry(entry);
                    s.Write(buffer, 0, buffer.Length);
                    // Finish completes the archive; the using block then closes the output file.
                    s.Finish();
                }
                Cursor.Current = Cursors.Default;
                MessageBox.Show("El respaldo se guardó con éxito en: " + m_archivo, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // The cursor must be reset here too, since the reset above is skipped when an
                // exception occurs.
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Error: " + ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.b_cancelar = new Button();
            this.b_aceptar = new Button();
            this.b_buscar = new Button();
            this.t_ruta = new TextBox();
            this.l_ruta = new Label();
            base.SuspendLayout();
            this.l_ruta.AutoSize = true;
            this.l_ruta.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.l_ruta.Location = new Point(12, 15);
            this.l_ruta.Name = "l_ruta";
            this.l_ruta.Size = new Size(200, 15);
            this.l_ruta.TabIndex = 4;
            this.l_ruta.Text = "Carpeta donde se guardará el respaldo:";
            this.t_ruta.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.t_ruta.Location = new Point(15, 38);
            this.t_ruta.Name = "t_ruta";
            this.t_ruta.Size = new Size(400, 21);
            this.t_ruta.TabIndex = 0;
            this.b_buscar.Location = new Point(420, 37);
            this.b_buscar.Name = "b_buscar";
            this.b_buscar.Size = new Size(30, 23);
            this.b_buscar.TabIndex = 1;
            this.b_buscar.Text = "...";
            this.b_buscar.UseVisualStyleBackColor = true;
            this.b_buscar.Click += new EventHandler(this.b_buscar_Click);
            this.b_aceptar.Location = new Point(120, 80);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new Size(0x56, 0x17);
            this.b_aceptar.TabIndex = 2;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new EventHandler(this.b_aceptar_Click);
            this.b_cancelar.DialogResult = DialogResult.Cancel;
            this.b_cancelar.Location = new Point(250, 80);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new Size(0x56, 0x17);
            this.b_cancelar.TabIndex = 3;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.b_cancelar;
            base.ClientSize = new Size(465, 120);
            base.ControlBox = false;
            base.Controls.Add(this.l_ruta);
            base.Controls.Add(this.t_ruta);
            base.Controls.Add(this.b_buscar);
            base.Controls.Add(this.b_aceptar);
            base.Controls.Add(this.b_cancelar);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Name = "formRespaldo";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Respaldo de datos";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
