/*
 * Year picker for a chart of monthly totals. The caller sets m_operacion to a table name before
 * showing the form. Aceptar sums importe by month for the chosen year from that table and spreads
 * the sums over a fixed twelve-row table, so months without movements still appear with zero. The
 * table goes to a modal formVisorReporte with title, legend, company and folder parameters. Load
 * fills the year list with the current year and the nine before it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace MiviTra
{
    public class formRepGrafico : Form
    {
        /// <summary>
        /// Table name placed directly into the SQL. It is also compared with Globales.m_entrada to
        /// choose between the entradas and salidas titles, and it is shown as the legend text.
        /// </summary>
        public string m_operacion;
        private IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox t_anio;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;

        public formRepGrafico()
        {
            InitializeComponent();
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            // The year is the text of a drop-down list that Load fills only with integers, so the
            // WHERE clause always receives a plain number.
            string m_sql = "SELECT Month(fecha) as mes, sum(importe) as importemes from " + m_operacion + " WHERE Year(fecha)=" + t_anio.Text + " GROUP BY Month(fecha) ORDER BY Month(fecha)";
            DataTable dt_dato = (DataTable)(function.inicia(m_sql, "opanual"));

            DataTable dt_datos = new DataTable("opanual");
            dt_datos.Columns.Add("mes", typeof(int));
            dt_datos.Columns.Add("nombremes", typeof(string));
            dt_datos.Columns.Add("importemes", typeof(decimal));
            // Rows are added for months 1 through 12 in order, so month m sits at row index m-1
            // and the loop below can address it by position. Index 0 of mp_mesescorto is never
            // read here.
            for (int i = 1; i <= 12; i++)
            {
                dt_datos.Rows.Add(i, Globales.mp_mesescorto[i], 0m);
            }
            foreach (DataRow dr_dato in dt_dato.Rows)
            {
                // For example, a query row with mes 3 and importemes 1500 replaces the zero in row
                // index 2. Months with no query row keep 0.
                dt_datos.Rows[Convert.ToInt32(dr_dato["mes"]) - 1]["importemes"] = Convert.ToDecimal(dr_dato["importemes"]);
            }

            formVisorReporte fr_reporte = new formVisorReporte();
            fr_reporte.m_nomreporte = "rvGraficaOpAnual.rdlc";
            fr_reporte.m_datasetreporte = "DSopanual";
            fr_reporte.TablaOrigen = dt_datos;
            fr_reporte.m_parametros = new Microsoft.Reporting.WinForms.ReportParameter[4];
            fr_reporte.m_parametros[0] = new Microsoft.Reporting.WinForms.ReportParameter("Empresa", Globales.m_nomempresa);
            if (m_operacion == Globales.m_entrada)
                fr_reporte.m_parametros[1] = new Microsoft.Reporting.WinForms.ReportParameter("Reporte", "Gráfico de importe anual de entradas " + t_anio.Text);
            else
                fr_reporte.m_parametros[1] = new Microsoft.Reporting.WinForms.ReportParameter("Reporte", "Gráfico de importe anual de salidas " + t_anio.Text);
            fr_reporte.m_parametros[2] = new Microsoft.Reporting.WinForms.ReportParameter("Leyenda", m_operacion + " " + t_anio.Text);
            fr_reporte.m_parametros[3] = new Microsoft.Reporting.WinForms.ReportParameter("Carpeta", Globales.m_paramcarpeta);
            fr_reporte.ShowDialog();
            fr_reporte.Dispose();
        }

        private void formRepGrafico_Load(object sender, EventArgs e)
        {
            // Ten entries, newest first, so index 0, selected below, is the current year.
            for (int i = 0; i < 10; i++)
            {
                t_anio.Items.Add(DateTime.Today.Year - i);
            }
            t_anio.SelectedIndex = 0;
        }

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

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.t_anio = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.t_anio);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 70);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Datos del reporte";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 15);
            this.label2.TabIndex = 38;
            this.label2.Text = "Año:";
            this.t_anio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_anio.FormattingEnabled = true;
            this.t_anio.Location = new System.Drawing.Point(56, 29);
            this.t_anio.Name = "t_anio";
            this.t_anio.Size = new System.Drawing.Size(89, 23);
            this.t_anio.TabIndex = 36;
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Location = new System.Drawing.Point(170, 98);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(75, 23);
            this.b_cancelar.TabIndex = 51;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            this.b_aceptar.Location = new System.Drawing.Point(39, 98);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(75, 23);
            this.b_aceptar.TabIndex = 50;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(284, 160);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "formRepGrafico";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reporte gráfico de importe anual";
            this.Load += new System.EventHandler(this.formRepGrafico_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
