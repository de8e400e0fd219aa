/*
 * Borderless splash window, centered on screen and kept off the taskbar, that shows two white
 * labels on a blue background. Its timer is enabled from construction, and on the first tick two
 * seconds later it stops itself and closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MiviTra
{
    public class formPresentacion : Form
    {
        private IContainer components = null;

        public formPresentacion()
        {
            InitializeComponent();
        }

        private void t_cierre_Tick(object sender, EventArgs e)
        {
            t_cierre.Stop();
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
            this.components = new System.ComponentModel.Container();
            this.l_titulo = new System.Windows.Forms.Label();
            this.l_descripcion = new System.Windows.Forms.Label();
            this.t_cierre = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // l_titulo
            // 
            this.l_titulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 28F, System.Drawing.FontStyle.Bold);
            this.l_titulo.ForeColor = System.Drawing.Color.White;
            this.l_titulo.Location = new System.Drawing.Point(0, 60);
            this.l_titulo.Name = "l_titulo";
            this.l_titulo.Size = new System.Drawing.Size(420, 50);
            this.l_titulo.Text = "MiviTra";
            this.l_titulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l_descripcion
            // 
            this.l_descripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.l_descripcion.ForeColor = System.Drawing.Color.White;
            this.l_descripcion.Location = new System.Drawing.Point(0, 120);
            this.l_descripcion.Name = "l_descripcion";
            this.l_descripcion.Size = new System.Drawing.Size(420, 25);
            this.l_descripcion.Text = "Contabilidad electrónica";
            this.l_descripcion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t_cierre
            // 
            this.t_cierre.Enabled = true;
            this.t_cierre.Interval = 2000;
            this.t_cierre.Tick += new System.EventHandler(this.t_cierre_Tick);
            // 
            // formPresentacion
            // 
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(420, 220);
            this.Controls.Add(this.l_titulo);
            this.Controls.Add(this.l_descripcion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "formPresentacion";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MiviTra";
            this.ResumeLayout(false);
        }

        private Label l_titulo;
        private Label l_descripcion;
        private System.Windows.Forms.Timer t_cierre;
    }
}
