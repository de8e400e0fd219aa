/*
 * Restores a backup by letting the user choose a .zip file and extracting the entry named
 * mivitra.accdb over the database file in Globales.DirectorioActual. The browse button only fills
 * the path box; the accept handler does the work. It checks that the file exists, asks the user to
 * confirm replacing the data of Globales.CarpetaActual, and then reads every entry in the archive.
 * The form closes with DialogResult.OK only when that entry was found and written. A missing file,
 * a "No" answer, an exception or an archive without the entry shows a message or simply returns,
 * and the form stays open.
 */
namespace MiviTra
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using ICSharpCode.SharpZipLib.Zip;

    public class formRestauracion : Form
    {
        private IContainer components = null;
        private Button b_aceptar;
        private Button b_buscar;
        private Button b_cancelar;
        private Label l_archivo;
        private TextBox t_archivo;

        public formRestauracion()
        {
            this.InitializeComponent();
        }

        private void b_buscar_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialogo = new OpenFileDialog();
            dialogo.Filter = "Respaldos de MiviTra (*.zip)|*.zip";
            if (dialogo.ShowDialog() == DialogResult.OK)
            {
                this.t_archivo.Text = dialogo.FileName;
            }
        }

        /// <summary>
        /// The only check on the path is File.Exists, so a path typed by hand is accepted the same
        /// way as one chosen with the dialog.
        /// </summary>
        private void b_aceptar_Click(object sender, EventArgs e)
        {
            if (!File.Exists(this.t_archivo.Text))
            {
                MessageBox.Show("Error: debe seleccionar el archivo de respaldo", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (MessageBox.Show("Los datos actuales de la carpeta '" + Globales.CarpetaActual + "' serán reemplazados por los del respaldo.\n¿Está seguro que desea restaurar el respaldo?",
                Globales.mp_titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
            {
                return;
            }
            // Set only once the matching entry has been written; an archive holding other entries
            // only leaves it false, which produces the "no contiene un respaldo" error below.
            bool m_restaurado = false;
            ZipInputStream s = null;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                s = new ZipInputStream(File.OpenRead(this.t_archivo.Text));
                ZipEntry entry;
                while ((entry = s.GetNextEntry()) != null)
                {
                    // The comparison is exact and case-sensitive, so an entry inside a folder or
                    // with other casing is skipped; if several entries match, each overwrites the
                    // file and the last one wins.
                    if (entry.Name == "mivitra.accdb")
                    {
                        //se descomprime completo antes de reemplazar la base de datos actual
                        MemoryStream ms = new MemoryStream();
                        s.CopyTo(ms);
                        File.WriteAllBytes(Globales.DirectorioActual + "\\mivitra.accdb", ms.ToArray());
                        m_restaurado = true;
                    }
                }
                s.Close();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Repeated here because the reset inside the try is skipped when an exception
                // jumps out of it.
                Cursor.Current = Cursors.Default;
                if (s != null)
                    s.Close();
                MessageBox.Show("Error: " + ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (!m_restaurado)
            {
                MessageBox.Show("Error: el archivo no contiene un respaldo de MiviTra", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            MessageBox.Show("El respaldo se restauró con éxito.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.DialogResult = DialogResult.OK;
            Close();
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
            this.t_archivo = new TextBox();
            this.l_archivo = new Label();
            base.SuspendLayout();
            this.l_archivo.AutoSize = true;
            this.l_archivo.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.l_archivo.Location = new Point(12, 15);
            this.l_archivo.Name = "l_archivo";
            this.l_archivo.Size = new Size(200, 15);
            this.l_archivo.TabIndex = 4;
            this.l_archivo.Text = "Archivo de respaldo a restaurar:";
            this.t_archivo.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.t_archivo.Location = new Point(15, 38);
            this.t_archivo.Name = "t_archivo";
            this.t_archivo.Size = new Size(400, 21);
            this.t_archivo.TabIndex = 0;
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
            base.Controls.Add(this.l_archivo);
            base.Controls.Add(this.t_archivo);
            base.Controls.Add(this.b_buscar);
            base.Controls.Add(this.b_aceptar);
            base.Controls.Add(this.b_cancelar);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Name = "formRestauracion";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Restauración de respaldos";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
