/*
 * Lets the user choose the folder to work in, from the subfolders beside the executable that hold
 * mivitra.accdb. On accept it writes the folder name and full path into shared Globales fields.
 * Only after that does it rebuild AdministradorBD's connection string with function.conecta, the
 * same order formCrearCarpeta uses.
 */
namespace MiviTra
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class formActivarCarpeta : Form
    {
        private IContainer components = null;
        private Button b_aceptar;
        private Button b_cancelar;
        private Label l_carpetas;
        private ListBox lb_carpetas;

        public formActivarCarpeta()
        {
            this.InitializeComponent();
        }

        private void formActivarCarpeta_Load(object sender, EventArgs e)
        {
            //lista las carpetas junto al programa que tienen base de datos
            foreach (DirectoryInfo m_carpeta in new DirectoryInfo(Application.StartupPath).GetDirectories())
            {
                // Folders without the database file are skipped; the list box is sorted, so names
                // appear alphabetically.
                if (File.Exists(m_carpeta.FullName + "\\mivitra.accdb"))
                {
                    this.lb_carpetas.Items.Add(m_carpeta.Name);
                }
            }
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            // With nothing selected the dialog stays open and no shared state changes.
            if (this.lb_carpetas.SelectedIndex < 0)
            {
                MessageBox.Show("Error: debe seleccionar una carpeta", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Globales.CarpetaActual = this.lb_carpetas.SelectedItem.ToString();
            Globales.DirectorioActual = Application.StartupPath + "\\" + Globales.CarpetaActual;
            Globales.m_paramcarpeta = Globales.CarpetaActual;
            AdministradorBD.CadConexion = function.conecta();
            // OK tells the caller a folder was activated; Cancel or Esc closes without touching
            // Globales.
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
            this.lb_carpetas = new ListBox();
            this.l_carpetas = new Label();
            base.SuspendLayout();
            this.b_cancelar.DialogResult = DialogResult.Cancel;
            this.b_cancelar.Location = new Point(200, 250);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new Size(0x56, 0x17);
            this.b_cancelar.TabIndex = 2;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_aceptar.Location = new Point(70, 250);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new Size(0x56, 0x17);
            this.b_aceptar.TabIndex = 1;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new EventHandler(this.b_aceptar_Click);
            this.lb_carpetas.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_carpetas.FormattingEnabled = true;
            this.lb_carpetas.ItemHeight = 15;
            this.lb_carpetas.Location = new Point(15, 35);
            this.lb_carpetas.Name = "lb_carpetas";
            this.lb_carpetas.Size = new Size(325, 199);
            this.lb_carpetas.Sorted = true;
            this.lb_carpetas.TabIndex = 0;
            this.l_carpetas.AutoSize = true;
            this.l_carpetas.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.l_carpetas.Location = new Point(12, 12);
            this.l_carpetas.Name = "l_carpetas";
            this.l_carpetas.Size = new Size(150, 15);
            this.l_carpetas.TabIndex = 3;
            this.l_carpetas.Text = "Seleccione la carpeta a activar:";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.b_cancelar;
            base.ClientSize = new Size(355, 290);
            base.ControlBox = false;
            base.Controls.Add(this.b_cancelar);
            base.Controls.Add(this.b_aceptar);
            base.Controls.Add(this.lb_carpetas);
            base.Controls.Add(this.l_carpetas);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Name = "formActivarCarpeta";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Activar carpeta";
            base.Load += new EventHandler(this.formActivarCarpeta_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
