/*
 * Lets the user enter license data, made up of start and end dates, a number of computers and four
 * serial parts, and saves it only if function.ValidaSeries accepts the serials for that data. On
 * load the fields are filled from the propietario table. On a valid save the row is updated and
 * the same values are copied into Globales, so the running program uses them at once.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MiviTra
{
    public class formLicencia : Form
    {
        private IContainer components = null;

        public formLicencia()
        {
            InitializeComponent();
        }

        private void formLicencia_Load(object sender, EventArgs e)
        {
            // A date picker is set only when its column holds a value; DBNull leaves the picker at
            // its default.
            DataTable mp = (DataTable)function.inicia2("SELECT * FROM propietario", "propietario");
            if (mp.Rows.Count > 0)
            {
                if (mp.Rows[0]["licenciafecha1"] != DBNull.Value) dtp_fecha1.Value = Convert.ToDateTime(mp.Rows[0]["licenciafecha1"]);
                if (mp.Rows[0]["licenciafecha2"] != DBNull.Value) dtp_fecha2.Value = Convert.ToDateTime(mp.Rows[0]["licenciafecha2"]);
                t_computadoras.Text = mp.Rows[0]["numcomputadoras"].ToString();
                t_serie1.Text = mp.Rows[0]["licenciaserie1"].ToString();
                t_serie2.Text = mp.Rows[0]["licenciaserie2"].ToString();
                t_serie3.Text = mp.Rows[0]["licenciaserie3"].ToString();
                t_serie4.Text = mp.Rows[0]["licenciaserie4"].ToString();
            }
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            //las series de la licencia se validan con la version, las fechas y el numero de computadoras: 201801012018123101
            string m_versionfechas = Globales.mp_version + dtp_fecha1.Value.ToString("yyyyMMdd") + dtp_fecha2.Value.ToString("yyyyMMdd") +
                                     (function.isInt(t_computadoras.Text) ? string.Format("{0:00}", Convert.ToInt32(t_computadoras.Text)) : "");
            // The isInt test comes first, so ValidaSeries never runs with an invalid count, and
            // the ternary above uses the same test so building the string cannot throw; the count
            // is formatted to two digits, so "5" becomes "05".
            if (!function.isInt(t_computadoras.Text) || !function.ValidaSeries(m_versionfechas, Globales.mp_propietario, Globales.mp_clave,
                t_serie1.Text.Trim(), t_serie2.Text.Trim(), t_serie3.Text.Trim(), t_serie4.Text.Trim()))
            {
                MessageBox.Show("Datos de licencia no válidos.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Writes the same trimmed serial text that ValidaSeries accepted, with dates formatted
            // by Globales.mp_formatofechaaccess.
            function.ejecuta2("UPDATE propietario SET licenciafecha1 = '" + dtp_fecha1.Value.ToString(Globales.mp_formatofechaaccess) +
                              "', licenciafecha2 = '" + dtp_fecha2.Value.ToString(Globales.mp_formatofechaaccess) +
                              "', numcomputadoras = " + Convert.ToInt32(t_computadoras.Text) +
                              ", licenciaserie1 = '" + t_serie1.Text.Trim() + "', licenciaserie2 = '" + t_serie2.Text.Trim() +
                              "', licenciaserie3 = '" + t_serie3.Text.Trim() + "', licenciaserie4 = '" + t_serie4.Text.Trim() + "'");
            // .Date drops the time of day that DateTimePicker.Value carries.
            Globales.mp_licenciafecha1 = dtp_fecha1.Value.Date;
            Globales.mp_licenciafecha2 = dtp_fecha2.Value.Date;
            Globales.mp_computadoras = Convert.ToInt32(t_computadoras.Text);
            MessageBox.Show("La licencia se guardó con éxito.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Closes without setting DialogResult, so a caller checking for OK sees a saved license
        /// only through b_aceptar.
        /// </summary>
        private void b_cancelar_Click(object sender, EventArgs e)
        {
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

        /// <summary>
        /// The count box's KeyPress goes straight to function.SoloEnteros, and MaxLength 2 keeps it
        /// to two characters, matching the two-digit format used in validation; each serial box
        /// takes at most 5 characters, and AcceptButton makes Enter run b_aceptar_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.l_fecha1 = new System.Windows.Forms.Label();
            this.dtp_fecha1 = new System.Windows.Forms.DateTimePicker();
            this.l_fecha2 = new System.Windows.Forms.Label();
            this.dtp_fecha2 = new System.Windows.Forms.DateTimePicker();
            this.l_computadoras = new System.Windows.Forms.Label();
            this.t_computadoras = new System.Windows.Forms.TextBox();
            this.l_series = new System.Windows.Forms.Label();
            this.t_serie1 = new System.Windows.Forms.TextBox();
            this.t_serie2 = new System.Windows.Forms.TextBox();
            this.t_serie3 = new System.Windows.Forms.TextBox();
            this.t_serie4 = new System.Windows.Forms.TextBox();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // l_fecha1
            // 
            this.l_fecha1.AutoSize = true;
            this.l_fecha1.Location = new System.Drawing.Point(20, 20);
            this.l_fecha1.Name = "l_fecha1";
            this.l_fecha1.Text = "Fecha inicial";
            // 
            // dtp_fecha1
            // 
            this.dtp_fecha1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_fecha1.Location = new System.Drawing.Point(140, 17);
            this.dtp_fecha1.Name = "dtp_fecha1";
            this.dtp_fecha1.Size = new System.Drawing.Size(110, 20);
            this.dtp_fecha1.TabIndex = 0;
            // 
            // l_fecha2
            // 
            this.l_fecha2.AutoSize = true;
            this.l_fecha2.Location = new System.Drawing.Point(20, 52);
            this.l_fecha2.Name = "l_fecha2";
            this.l_fecha2.Text = "Fecha final";
            // 
            // dtp_fecha2
            // 
            this.dtp_fecha2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_fecha2.Location = new System.Drawing.Point(140, 49);
            this.dtp_fecha2.Name = "dtp_fecha2";
            this.dtp_fecha2.Size = new System.Drawing.Size(110, 20);
            this.dtp_fecha2.TabIndex = 1;
            // 
            // l_computadoras
            // 
            this.l_computadoras.AutoSize = true;
            this.l_computadoras.Location = new System.Drawing.Point(20, 84);
            this.l_computadoras.Name = "l_computadoras";
            this.l_computadoras.Text = "Computadoras";
            // 
            // t_computadoras
            // 
            this.t_computadoras.Location = new System.Drawing.Point(140, 81);
            this.t_computadoras.MaxLength = 2;
            this.t_computadoras.Name = "t_computadoras";
            this.t_computadoras.Size = new System.Drawing.Size(40, 20);
            this.t_computadoras.TabIndex = 2;
            this.t_computadoras.KeyPress += new System.Windows.Forms.KeyPressEventHandler(function.SoloEnteros);
            // 
            // l_series
            // 
            this.l_series.AutoSize = true;
            this.l_series.Location = new System.Drawing.Point(20, 116);
            this.l_series.Name = "l_series";
            this.l_series.Text = "Serie de licencia";
            // 
            // t_serie1 a t_serie4
            // 
            this.t_serie1.Location = new System.Drawing.Point(140, 113);
            this.t_serie1.MaxLength = 5;
            this.t_serie1.Name = "t_serie1";
            this.t_serie1.Size = new System.Drawing.Size(60, 20);
            this.t_serie1.TabIndex = 3;
            this.t_serie2.Location = new System.Drawing.Point(207, 113);
            this.t_serie2.MaxLength = 5;
            this.t_serie2.Name = "t_serie2";
            this.t_serie2.Size = new System.Drawing.Size(60, 20);
            this.t_serie2.TabIndex = 4;
            this.t_serie3.Location = new System.Drawing.Point(274, 113);
            this.t_serie3.MaxLength = 5;
            this.t_serie3.Name = "t_serie3";
            this.t_serie3.Size = new System.Drawing.Size(60, 20);
            this.t_serie3.TabIndex = 5;
            this.t_serie4.Location = new System.Drawing.Point(341, 113);
            this.t_serie4.MaxLength = 5;
            this.t_serie4.Name = "t_serie4";
            this.t_serie4.Size = new System.Drawing.Size(60, 20);
            this.t_serie4.TabIndex = 6;
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(130, 155);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(75, 23);
            this.b_aceptar.TabIndex = 7;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.Location = new System.Drawing.Point(230, 155);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(75, 23);
            this.b_cancelar.TabIndex = 8;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // formLicencia
            // 
            this.AcceptButton = this.b_aceptar;
            this.ClientSize = new System.Drawing.Size(425, 195);
            this.Controls.Add(this.l_fecha1);
            this.Controls.Add(this.dtp_fecha1);
            this.Controls.Add(this.l_fecha2);
            this.Controls.Add(this.dtp_fecha2);
            this.Controls.Add(this.l_computadoras);
            this.Controls.Add(this.t_computadoras);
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
            this.Name = "formLicencia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Licencia de MiviTra";
            this.Load += new System.EventHandler(this.formLicencia_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// These controls are created in InitializeComponent, and their contents are what
        /// b_aceptar_Click validates and saves.
        /// </summary>
        private Label l_fecha1;
        private DateTimePicker dtp_fecha1;
        private Label l_fecha2;
        private DateTimePicker dtp_fecha2;
        private Label l_computadoras;
        private TextBox t_computadoras;
        private Label l_series;
        private TextBox t_serie1;
        private TextBox t_serie2;
        private TextBox t_serie3;
        private TextBox t_serie4;
        private Button b_aceptar;
        private Button b_cancelar;
    }
}
