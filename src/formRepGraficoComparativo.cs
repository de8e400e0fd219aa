/*
 * Builds a month-by-month comparison chart of income or expense totals for two chosen years. Load
 * fills both year lists and preselects income. The accept handler picks the entradas or salidas
 * table from the radio choice and builds one grouped query per year. CrearReporteOpAmbos runs both
 * queries, merges them into twelve rows keyed by month and shows them in a modal report viewer
 * with title, legend, company and folder parameters. The radio buttons are read again there to
 * choose the report texts.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace MiviTra
{
    public class formRepGraficoComparativo : Form
    {
        private IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox1;   
        private System.Windows.Forms.RadioButton rb_egresos;
        private System.Windows.Forms.RadioButton rb_ingresos;

        /// <summary>
        /// Both year lists are drop-down lists filled in Load, so their Text is always one of the
        /// listed years; it goes straight into the queries and the report titles.
        /// </summary>
        private System.Windows.Forms.ComboBox t_anio2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox t_anio1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.GroupBox groupBox2;


        public formRepGraficoComparativo()
        {
            InitializeComponent();
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            string m_sql, m_sql2;
            // Both radio buttons sit in the same group box, so at most one is checked and at most
            // one report opens per click.
            if (rb_ingresos.Checked)
            {
                // Each query returns one row per month that has records, sorted by month; the
                // merge in CrearReporteOpAmbos depends on that order.
                m_sql = "SELECT Month(fecha) as mes, sum(importe) as importemes from entradas WHERE Year(fecha)=" + t_anio1.Text + " GROUP BY Month(fecha) ORDER BY Month(fecha)";
                m_sql2 = "SELECT Month(fecha) as mes, sum(importe) as importemes from entradas WHERE Year(fecha)=" + t_anio2.Text + " GROUP BY Month(fecha) ORDER BY Month(fecha)";
                this.CrearReporteOpAmbos(m_sql, m_sql2);
            }

            if (rb_egresos.Checked)
            {
                m_sql = "SELECT Month(fecha) as mes, sum(importe) as importemes from salidas WHERE Year(fecha)=" + t_anio1.Text + " GROUP BY Month(fecha) ORDER BY Month(fecha)";
                m_sql2 = "SELECT Month(fecha) as mes, sum(importe) as importemes from salidas WHERE Year(fecha)=" + t_anio2.Text + " GROUP BY Month(fecha) ORDER BY Month(fecha)";
                this.CrearReporteOpAmbos(m_sql, m_sql2);
            }
        }

        private void CrearReporteOpAmbos(string m_sql, string m_sql2)
        {
            formVisorReporte fr_reporte = new formVisorReporte();
            fr_reporte.m_nomreporte = "rvGraficaOpAnualAmbos.rdlc";
            fr_reporte.m_datasetreporte = "DSopanualambos";

            DataTable dt_dato1 = (DataTable)(function.inicia(m_sql, "opanualambos"));
            DataTable dt_dato2 = (DataTable)(function.inicia(m_sql2, "opanualambos"));
            DSEstructuraReportes.opanualambosDataTable dt_datos = new DSEstructuraReportes.opanualambosDataTable();

            // Each counter points at the next unused row of its own result, and a row is used only
            // when its month equals the month being built.
            DataRow dr_dato;
            int m_conta1 = 0;
            int m_conta2 = 0;
            // Always yields exactly 12 rows. For example, if year one has rows for months 1 and 3:
            // at i=0 row 0 matches and m_conta1 becomes 1; at i=1 the row for month 3 does not
            // match and entradames is left unset; at i=2 it matches and m_conta1 becomes 2.
            for (int i = 0; i < 12; i++)
            {
                dr_dato = dt_datos.NewRow();
                dr_dato["mes"] = (i + 1);
                // mp_mesescorto is indexed here from 1 to 12, not from 0 to 11.
                dr_dato["nombremes"] = Globales.mp_mesescorto[i + 1];
                if (dt_dato1.Rows.Count > 0)
                    if ((m_conta1 < dt_dato1.Rows.Count))
                        if ((i + 1) == Convert.ToInt16(dt_dato1.Rows[m_conta1][0]))
                        {
                            // Year one always fills entradames and year two always fills
                            // salidames, for both income and expense reports; the legends set
                            // below label the two series.
                            dr_dato["entradames"] = dt_dato1.Rows[m_conta1][1];
                            m_conta1++;
                        }

                if (dt_dato2.Rows.Count > 0)
                    if ((m_conta2 < dt_dato2.Rows.Count))
                        if ((i + 1) == Convert.ToInt16(dt_dato2.Rows[m_conta2][0]))
                        {
                            dr_dato["salidames"] = dt_dato2.Rows[m_conta2][1];
                            m_conta2++;
                        }
                dt_datos.Rows.Add(dr_dato);
            }

            fr_reporte.TablaOrigen = dt_datos.Copy();
            // There are five slots: company, title, two legends and folder. Slots 1 to 3 are
            // filled only by the branch of whichever radio button is checked.
            fr_reporte.m_parametros = new Microsoft.Reporting.WinForms.ReportParameter[5];
            fr_reporte.m_parametros[0] = new Microsoft.Reporting.WinForms.ReportParameter("Empresa", Globales.m_nomempresa);
            if (rb_ingresos.Checked)
            {
                fr_reporte.m_parametros[1] = new Microsoft.Reporting.WinForms.ReportParameter("Reporte", "Gráfico compararitvo de ingresos de  " + t_anio1.Text + " y " + t_anio2.Text);
                fr_reporte.m_parametros[2] = new Microsoft.Reporting.WinForms.ReportParameter("Leyenda1", "entradas " + t_anio1.Text);
                fr_reporte.m_parametros[3] = new Microsoft.Reporting.WinForms.ReportParameter("Leyenda2", "entradas " + t_anio2.Text);
            }

            if (rb_egresos.Checked)
            {
                fr_reporte.m_parametros[1] = new Microsoft.Reporting.WinForms.ReportParameter("Reporte", "Gráfico compararitvo de egresos de  " + t_anio1.Text + " y " + t_anio2.Text);
                fr_reporte.m_parametros[2] = new Microsoft.Reporting.WinForms.ReportParameter("Leyenda1", "salidas " + t_anio1.Text);
                fr_reporte.m_parametros[3] = new Microsoft.Reporting.WinForms.ReportParameter("Leyenda2", "salidas " + t_anio2.Text);
            }
            fr_reporte.m_parametros[4] = new Microsoft.Reporting.WinForms.ReportParameter("Carpeta", Globales.m_paramcarpeta);
            // ShowDialog blocks until the viewer closes. A form shown modally is not disposed when
            // it closes, so it is disposed explicitly here.
            fr_reporte.ShowDialog();
            fr_reporte.Dispose();
        }

        private void formRepGraficoComparativo_Load(object sender, EventArgs e)
        {
            // Offers the current year and the nine years before it, newest first: if the current
            // year is Y, the list runs Y, Y-1, down to Y-9. Year one defaults to Y and year two to
            // Y-1, so the two selections differ by default.
            int m_totanios = 10;
            int i = 0;
            while (i < m_totanios)
            {
                t_anio1.Items.Add(DateTime.Today.Year - i);
                t_anio2.Items.Add(DateTime.Today.Year - i);
                i++;
            }
            t_anio1.SelectedIndex = 0;
            t_anio2.SelectedIndex = 1;
            rb_ingresos.Checked = true;
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void t_anio1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus from year one to year two and then to the accept button, so the
            // form can be filled from the keyboard.
            if (e.KeyChar == Globales.ENTER)
                t_anio2.Focus();
        }

        private void t_anio2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Globales.ENTER)
                b_aceptar.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not when disposing is
            // false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rb_egresos = new System.Windows.Forms.RadioButton();
            this.rb_ingresos = new System.Windows.Forms.RadioButton();
            this.t_anio2 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.t_anio1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.rb_egresos);
            this.groupBox1.Controls.Add(this.rb_ingresos);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(304, 144);
            this.groupBox1.TabIndex = 52;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Datos del reporte";
            // 
            // rb_egresos
            // 
            this.rb_egresos.AutoSize = true;
            this.rb_egresos.Location = new System.Drawing.Point(15, 76);
            this.rb_egresos.Name = "rb_egresos";
            this.rb_egresos.Size = new System.Drawing.Size(70, 19);
            this.rb_egresos.TabIndex = 41;
            this.rb_egresos.TabStop = true;
            this.rb_egresos.Text = "Egresos";
            this.rb_egresos.UseVisualStyleBackColor = true;
            // 
            // rb_ingresos
            // 
            this.rb_ingresos.AutoSize = true;
            this.rb_ingresos.Location = new System.Drawing.Point(15, 28);
            this.rb_ingresos.Name = "rb_ingresos";
            this.rb_ingresos.Size = new System.Drawing.Size(72, 19);
            this.rb_ingresos.TabIndex = 40;
            this.rb_ingresos.TabStop = true;
            this.rb_ingresos.Text = "Ingresos";
            this.rb_ingresos.UseVisualStyleBackColor = true;
            // 
            // t_anio2
            // 
            this.t_anio2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_anio2.FormattingEnabled = true;
            this.t_anio2.Location = new System.Drawing.Point(56, 79);
            this.t_anio2.Name = "t_anio2";
            this.t_anio2.Size = new System.Drawing.Size(89, 23);
            this.t_anio2.TabIndex = 39;
            this.t_anio2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_anio2_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 82);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 15);
            this.label3.TabIndex = 37;
            this.label3.Text = "Año 2:";
            // 
            // t_anio1
            // 
            this.t_anio1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_anio1.FormattingEnabled = true;
            this.t_anio1.Location = new System.Drawing.Point(56, 31);
            this.t_anio1.Name = "t_anio1";
            this.t_anio1.Size = new System.Drawing.Size(89, 23);
            this.t_anio1.TabIndex = 36;
            this.t_anio1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_anio1_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 15);
            this.label2.TabIndex = 38;
            this.label2.Text = "Año 1:";
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Location = new System.Drawing.Point(196, 172);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(75, 23);
            this.b_cancelar.TabIndex = 51;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(39, 172);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(75, 23);
            this.b_aceptar.TabIndex = 50;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.t_anio1);
            this.groupBox2.Controls.Add(this.t_anio2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(131, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(173, 144);
            this.groupBox2.TabIndex = 45;
            this.groupBox2.TabStop = false;
            // 
            // formRepGraficoComparativo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(329, 217);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "formRepGraficoComparativo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reporte gráfico comparativo";
            this.Load += new System.EventHandler(this.formRepGraficoComparativo_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
