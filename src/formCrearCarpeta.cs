/*
 * Creates a new working folder beside the executable by copying the template file mivitra.001 into
 * it as mivitra.accdb. It then sets that copy's period to the current year and month. To run that
 * update against the new database it briefly points Globales.DirectorioActual and the connection
 * string at the new folder. A finally block puts both back, so the active folder after the dialog
 * is the same as before.
 */
namespace MiviTra
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class formCrearCarpeta : Form
    {
        private IContainer components = null;
        private Button b_aceptar;
        private Button b_cancelar;
        private Label l_nombre;
        private TextBox t_nombre;

        public formCrearCarpeta()
        {
            this.InitializeComponent();
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            string m_nombre = this.t_nombre.Text.Trim();
            // Checks run in order: empty name, name rejected by function.NombreCarpetaValida,
            // folder already present; each shows an error and keeps the dialog open.
            if (m_nombre == "")
            {
                MessageBox.Show("Error: debe especificar el nombre de la carpeta", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (!function.NombreCarpetaValida(m_nombre))
            {
                MessageBox.Show("Error: el nombre de la carpeta no es válido", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            string m_ruta = Application.StartupPath + "\\" + m_nombre;
            if (Directory.Exists(m_ruta))
            {
                MessageBox.Show("Error: ya existe una carpeta con el nombre indicado", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The active folder and connection are saved here so the finally block can restore
            // them.
            string m_directorio = Globales.DirectorioActual;
            string m_conexion = AdministradorBD.CadConexion;
            try
            {
                Directory.CreateDirectory(m_ruta);
                File.Copy(Application.StartupPath + "\\mivitra.001", m_ruta + "\\mivitra.accdb");
                //el periodo de la carpeta nueva es el mes actual, como al crear la base de datos en el arranque
                Globales.DirectorioActual = m_ruta;
                // The connection is rebuilt after DirectorioActual changes, matching
                // formActivarCarpeta's order.
                AdministradorBD.CadConexion = function.conecta();
                // In month 7 this stores mes 7, with the year likewise taken from today.
                AdministradorBD.EjecutarSql("update opciones set anio='" + DateTime.Today.Year + "',mes='" + DateTime.Today.Month + "'");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // The finally block still runs after this return, restoring the saved folder and
                // connection.
                return;
            }
            finally
            {
                Globales.DirectorioActual = m_directorio;
                AdministradorBD.CadConexion = m_conexion;
            }
            MessageBox.Show("La carpeta '" + m_nombre + "' se creó con éxito.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // OK is reported only after the folder, copy and period update all succeeded.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void t_nombre_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Globales.ENTER)
            {
                // Enter moves focus to Aceptar without pressing it.
                this.b_aceptar.Focus();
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
            this.t_nombre = new TextBox();
            this.l_nombre = new Label();
            base.SuspendLayout();
            this.b_cancelar.DialogResult = DialogResult.Cancel;
            this.b_cancelar.Location = new Point(230, 60);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new Size(0x56, 0x17);
            this.b_cancelar.TabIndex = 2;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_aceptar.Location = new Point(100, 60);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new Size(0x56, 0x17);
            this.b_aceptar.TabIndex = 1;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new EventHandler(this.b_aceptar_Click);
            this.t_nombre.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.t_nombre.Location = new Point(140, 20);
            this.t_nombre.MaxLength = 50;
            this.t_nombre.Name = "t_nombre";
            this.t_nombre.Size = new Size(250, 21);
            this.t_nombre.TabIndex = 0;
            this.t_nombre.KeyPress += new KeyPressEventHandler(this.t_nombre_KeyPress);
            this.l_nombre.AutoSize = true;
            this.l_nombre.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.l_nombre.Location = new Point(12, 23);
            this.l_nombre.Name = "l_nombre";
            this.l_nombre.Size = new Size(120, 15);
            this.l_nombre.TabIndex = 3;
            this.l_nombre.Text = "Nombre de la carpeta:";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.b_cancelar;
            base.ClientSize = new Size(410, 100);
            base.ControlBox = false;
            base.Controls.Add(this.b_cancelar);
            base.Controls.Add(this.b_aceptar);
            base.Controls.Add(this.t_nombre);
            base.Controls.Add(this.l_nombre);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Name = "formCrearCarpeta";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Crear carpeta";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
