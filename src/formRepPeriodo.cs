namespace MiviTra
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class formRepPeriodo : Form
    {
        /// <summary>
        /// Movement table name. It is placed into the detail query and compared with
        /// Globales.m_entrada to choose the window title and report captions.
        /// </summary>
        public string m_operacion;
        /// <summary>
        /// Table joined on tipo to supply the description column of the detail query.
        /// </summary>
        public string m_tablatipo;
        /// <summary>
        /// Table joined on clave to supply the name column of the detail query.
        /// </summary>
        public string m_tablanombre;
        /// <summary>
        /// When this equals Globales.m_entmenossal, the results report is built instead of the
        /// detail listing.
        /// </summary>
        public string m_funcion;
        private IContainer components = null;
        private Button b_cancelar;
        private Button b_aceptar;
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private ComboBox t_mesini;
        private ComboBox t_anioini;
        private ComboBox t_mesfin;
        private ComboBox t_aniofin;

        public formRepPeriodo()
        {
            this.InitializeComponent();
        }

        private void formRepPeriodo_Load(object sender, EventArgs e)
        {
            if (this.m_funcion == Globales.m_entmenossal)
            {
                this.Text = "Reporte de resultados";
            }
            else if (this.m_operacion == Globales.m_entrada)
            {
                this.Text = "Reporte de entradas por período";
            }
            else
            {
                this.Text = "Reporte de salidas por período";
            }
            this.t_mesini.Items.Add("TODOS");
            this.t_mesfin.Items.Add("TODOS");
            for (short i = 1; i <= 12; i++)
            {
                this.t_mesini.Items.Add(function.letras_mes(i));
                this.t_mesfin.Items.Add(function.letras_mes(i));
            }
            this.t_anioini.Items.Add("TODOS");
            this.t_aniofin.Items.Add("TODOS");
            for (int i = 0; i < 10; i++)
            {
                this.t_anioini.Items.Add(DateTime.Today.Year - i);
                this.t_aniofin.Items.Add(DateTime.Today.Year - i);
            }
            this.t_mesini.SelectedIndex = this.t_mesfin.SelectedIndex = DateTime.Today.Month;
            this.t_anioini.SelectedIndex = this.t_aniofin.SelectedIndex = 1;
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            if (!this.ValidarPeriodo())
            {
                return;
            }
            if (this.m_funcion == Globales.m_entmenossal)
            {
                this.CrearReporteResultados();
                return;
            }
            // The joins add the name from m_tablanombre and the description from m_tablatipo. The
            // clave and tipo columns are qualified with m_operacion because they exist in more
            // than one joined table.
            string m_sql = "SELECT fecha, " + this.m_operacion + ".clave, nombre, " + this.m_operacion + ".tipo, descripcion, factura, importe, iva, total FROM (" +
                this.m_operacion + " INNER JOIN " + this.m_tablanombre + " ON " + this.m_operacion + ".clave = " + this.m_tablanombre + ".clave) INNER JOIN " +
                this.m_tablatipo + " ON " + this.m_operacion + ".tipo = " + this.m_tablatipo + ".tipo";
            // The month filter is applied first and the year filter wraps it. ORDER BY goes on the
            // outermost SELECT.
            this.CrearReporte(this.CadenaSqlAnios(this.CadenaSqlMeses(m_sql)) + " ORDER BY fecha");
        }

        /// <summary>
        /// Wraps the query in a month filter taken from SelectedIndex values. When both months and
        /// both years are concrete, it compares Year*12+Month so the range can cross a year
        /// boundary. For example, November of year Y through February of Y+1 keeps values from
        /// Y*12+11 up to (Y+1)*12+2.
        /// </summary>
        private string CadenaSqlMeses(string m_subsql)
        {
            if (this.t_mesini.Text == "TODOS" && this.t_mesfin.Text == "TODOS")
            {
                return m_subsql;
            }
            if (this.t_mesini.Text == "TODOS")
            {
                return "SELECT * FROM (" + m_subsql + ") WHERE Month(fecha)<=" + this.t_mesfin.SelectedIndex.ToString();
            }
            if (this.t_mesfin.Text == "TODOS")
            {
                return "SELECT * FROM (" + m_subsql + ") WHERE Month(fecha)>=" + this.t_mesini.SelectedIndex.ToString();
            }
            if (this.t_anioini.Text != "TODOS" && this.t_aniofin.Text != "TODOS")
            {
                return "SELECT * FROM (" + m_subsql + ") WHERE Year(fecha)*12+Month(fecha)>=" + (Convert.ToInt32(this.t_anioini.Text) * 12 + this.t_mesini.SelectedIndex).ToString() +
                    " AND Year(fecha)*12+Month(fecha)<=" + (Convert.ToInt32(this.t_aniofin.Text) * 12 + this.t_mesfin.SelectedIndex).ToString();
            }
            return "SELECT * FROM (" + m_subsql + ") WHERE Month(fecha)>=" + this.t_mesini.SelectedIndex.ToString() + " AND Month(fecha)<=" + this.t_mesfin.SelectedIndex.ToString();
        }

        /// <summary>
        /// Adds the year bounds as another wrapping SELECT, using the combo-box text, which Load
        /// fills with integers. After CadenaSqlMeses has applied the combined Year*12+Month range,
        /// these bounds repeat limits that the range already implies.
        /// </summary>
        private string CadenaSqlAnios(string m_subsql)
        {
            if (this.t_anioini.Text == "TODOS" && this.t_aniofin.Text == "TODOS")
            {
                return m_subsql;
            }
            if (this.t_anioini.Text == "TODOS")
            {
                return "SELECT * FROM (" + m_subsql + ") WHERE Year(fecha)<=" + this.t_aniofin.Text;
            }
            if (this.t_aniofin.Text == "TODOS")
            {
                return "SELECT * FROM (" + m_subsql + ") WHERE Year(fecha)>=" + this.t_anioini.Text;
            }
            return "SELECT * FROM (" + m_subsql + ") WHERE Year(fecha)>=" + this.t_anioini.Text + " AND Year(fecha)<=" + this.t_aniofin.Text;
        }

        /// <summary>
        /// The year lists run newest first, so a start index lower than the end index means a later
        /// start year. For example, a start at index 1 (current year) with an end at index 3 is
        /// rejected. Months are compared only when the years are equal. Across different years, a
        /// start month after the end month is allowed.
        /// </summary>
        private bool ValidarPeriodo()
        {
            if (this.t_anioini.SelectedIndex < this.t_aniofin.SelectedIndex)
            {
                MessageBox.Show("El año inicial no puede ser mayor al año final", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            if (this.t_anioini.SelectedIndex == this.t_aniofin.SelectedIndex && this.t_mesini.SelectedIndex > this.t_mesfin.SelectedIndex)
            {
                MessageBox.Show("El mes inicial no puede ser mayor al mes final", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        private void CrearReporte(string m_sql)
        {
            formVisorReporte report = new formVisorReporte();
            report.m_nomreporte = "rvOpPeriodo.rdlc";
            report.m_datasetreporte = "DSopperiodo";
            DataTable table = (DataTable)function.inicia(m_sql, "opperiodo");
            report.TablaOrigen = table.Copy();
            report.m_parametros = new Microsoft.Reporting.WinForms.ReportParameter[6];
            report.m_parametros[0] = new Microsoft.Reporting.WinForms.ReportParameter("Empresa", Globales.m_nomempresa);
            if (this.m_operacion == Globales.m_entrada)
            {
                report.m_parametros[1] = new Microsoft.Reporting.WinForms.ReportParameter("Reporte", "Entradas por período");
                report.m_parametros[2] = new Microsoft.Reporting.WinForms.ReportParameter("Nombre", "Cliente");
            }
            else
            {
                report.m_parametros[1] = new Microsoft.Reporting.WinForms.ReportParameter("Reporte", "Salidas por período");
                report.m_parametros[2] = new Microsoft.Reporting.WinForms.ReportParameter("Nombre", "Proveedor");
            }
            report.m_parametros[3] = new Microsoft.Reporting.WinForms.ReportParameter("MesInicial", this.t_mesini.Text + " / " + this.t_anioini.Text);
            report.m_parametros[4] = new Microsoft.Reporting.WinForms.ReportParameter("MesFinal", this.t_mesfin.Text + " / " + this.t_aniofin.Text);
            report.m_parametros[5] = new Microsoft.Reporting.WinForms.ReportParameter("Carpeta", Globales.m_paramcarpeta);
            report.ShowDialog();
            report.Dispose();
        }

        /// <summary>
        /// Builds one row per year and month that has entries or outputs. The rows are keyed by
        /// (anio, mes) so the two SumarMeses passes merge into the same row. Months with neither
        /// kind of movement get no row.
        /// </summary>
        private void CrearReporteResultados()
        {
            DataTable m_resultados = new DataTable("resultados");
            m_resultados.Columns.Add("anio", typeof(int));
            m_resultados.Columns.Add("mes", typeof(int));
            m_resultados.Columns.Add("nombremes", typeof(string));
            // NewRow applies these defaults, so a month that has only one kind of movement still
            // has a decimal to subtract. For example, entradas 800 with no salidas gives
            // diferencia 800.
            m_resultados.Columns.Add("entradas", typeof(decimal)).DefaultValue = 0m;
            m_resultados.Columns.Add("salidas", typeof(decimal)).DefaultValue = 0m;
            m_resultados.Columns.Add("diferencia", typeof(decimal));
            m_resultados.PrimaryKey = new DataColumn[] { m_resultados.Columns["anio"], m_resultados.Columns["mes"] };
            this.SumarMeses(m_resultados, Globales.m_entrada, "entradas");
            this.SumarMeses(m_resultados, Globales.m_salida, "salidas");
            foreach (DataRow m_renglon in m_resultados.Rows)
            {
                m_renglon["diferencia"] = (decimal)m_renglon["entradas"] - (decimal)m_renglon["salidas"];
            }
            // Rows arrive in query order from two separate passes. Sorting the view by anio, mes
            // and copying it with ToTable gives the report its rows in chronological order.
            m_resultados.DefaultView.Sort = "anio, mes";

            formVisorReporte report = new formVisorReporte();
            report.m_nomreporte = "rvResultados.rdlc";
            report.m_datasetreporte = "DSresultados";
            report.TablaOrigen = m_resultados.DefaultView.ToTable();
            report.m_parametros = new Microsoft.Reporting.WinForms.ReportParameter[5];
            report.m_parametros[0] = new Microsoft.Reporting.WinForms.ReportParameter("Empresa", Globales.m_nomempresa);
            report.m_parametros[1] = new Microsoft.Reporting.WinForms.ReportParameter("Reporte", "Resultados: entradas menos salidas");
            report.m_parametros[2] = new Microsoft.Reporting.WinForms.ReportParameter("MesInicial", this.t_mesini.Text + " / " + this.t_anioini.Text);
            report.m_parametros[3] = new Microsoft.Reporting.WinForms.ReportParameter("MesFinal", this.t_mesfin.Text + " / " + this.t_aniofin.Text);
            report.m_parametros[4] = new Microsoft.Reporting.WinForms.ReportParameter("Carpeta", Globales.m_paramcarpeta);
            report.ShowDialog();
            report.Dispose();
        }

        /// <summary>
        /// Groups one movement table by year and month under the same period filters as the detail
        /// report. Each sum is written into the named column of the matching row. When no row
        /// exists, one is created and labelled with the mp_mesescorto entry for the month followed
        /// by the year.
        /// </summary>
        private void SumarMeses(DataTable m_resultados, string m_tabla, string m_columna)
        {
            // The filter wrappers refer to a column named fecha, so the inner query selects fecha
            // and importe, and the grouping happens outside the wrappers.
            string m_sql = "SELECT Year(fecha) AS anio, Month(fecha) AS mes, SUM(importe) AS importemes FROM (" +
                this.CadenaSqlAnios(this.CadenaSqlMeses("SELECT fecha, importe FROM " + m_tabla)) + ") GROUP BY Year(fecha), Month(fecha)";
            foreach (DataRow m_suma in ((DataTable)function.inicia(m_sql, m_tabla)).Rows)
            {
                int m_anio = Convert.ToInt32(m_suma["anio"]);
                int m_mes = Convert.ToInt32(m_suma["mes"]);
                DataRow m_renglon = m_resultados.Rows.Find(new object[] { m_anio, m_mes });
                if (m_renglon == null)
                {
                    m_renglon = m_resultados.NewRow();
                    m_renglon["anio"] = m_anio;
                    m_renglon["mes"] = m_mes;
                    m_renglon["nombremes"] = Globales.mp_mesescorto[m_mes] + " " + m_anio.ToString();
                    m_resultados.Rows.Add(m_renglon);
                }
                // Each value is assigned, not added. GROUP BY yields each (year, month) once per
                // table, so each pass sets a cell at most once.
                m_renglon[m_columna] = Convert.ToDecimal(m_suma["importemes"]);
            }
        }

        private void t_mesini_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.t_mesini.Text == "TODOS")
            {
                this.t_mesfin.Text = "TODOS";
            }
            else if (this.t_mesfin.Text == "TODOS")
            {
                this.t_mesfin.SelectedIndex = this.t_mesini.SelectedIndex;
            }
        }

        private void t_mesfin_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.t_mesfin.Text == "TODOS")
            {
                this.t_mesini.Text = "TODOS";
            }
            else if (this.t_mesini.Text == "TODOS")
            {
                this.t_mesini.SelectedIndex = this.t_mesfin.SelectedIndex;
            }
        }

        /// <summary>
        /// Applies the same pairing to the years. Copying the index works because both year lists
        /// hold identical items in the same order.
        /// </summary>
        private void t_anioini_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.t_anioini.Text == "TODOS")
            {
                this.t_aniofin.Text = "TODOS";
            }
            else if (this.t_aniofin.Text == "TODOS")
            {
                this.t_aniofin.SelectedIndex = this.t_anioini.SelectedIndex;
            }
        }

        private void t_aniofin_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.t_aniofin.Text == "TODOS")
            {
                this.t_anioini.Text = "TODOS";
            }
            else if (this.t_anioini.Text == "TODOS")
            {
                this.t_anioini.SelectedIndex = this.t_aniofin.SelectedIndex;
            }
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            this.Close();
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
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.t_mesini = new ComboBox();
            this.t_anioini = new ComboBox();
            this.t_mesfin = new ComboBox();
            this.t_aniofin = new ComboBox();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.b_cancelar.DialogResult = DialogResult.Cancel;
            this.b_cancelar.Location = new Point(250, 120);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new Size(75, 23);
            this.b_cancelar.TabIndex = 6;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new EventHandler(this.b_cancelar_Click);
            this.b_aceptar.Location = new Point(70, 120);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new Size(75, 23);
            this.b_aceptar.TabIndex = 5;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new EventHandler(this.b_aceptar_Click);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.t_mesini);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.t_anioini);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.t_mesfin);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.t_aniofin);
            this.groupBox1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(370, 92);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Período:";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(15, 28);
            this.label1.Name = "label1";
            this.label1.Size = new Size(69, 15);
            this.label1.Text = "Mes inicial:";
            this.t_mesini.DropDownStyle = ComboBoxStyle.DropDownList;
            this.t_mesini.FormattingEnabled = true;
            this.t_mesini.Location = new Point(95, 25);
            this.t_mesini.Name = "t_mesini";
            this.t_mesini.Size = new Size(110, 23);
            this.t_mesini.TabIndex = 1;
            this.t_mesini.SelectedIndexChanged += new EventHandler(this.t_mesini_SelectedIndexChanged);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(220, 28);
            this.label2.Name = "label2";
            this.label2.Size = new Size(31, 15);
            this.label2.Text = "Año:";
            this.t_anioini.DropDownStyle = ComboBoxStyle.DropDownList;
            this.t_anioini.FormattingEnabled = true;
            this.t_anioini.Location = new Point(260, 25);
            this.t_anioini.Name = "t_anioini";
            this.t_anioini.Size = new Size(89, 23);
            this.t_anioini.TabIndex = 2;
            this.t_anioini.SelectedIndexChanged += new EventHandler(this.t_anioini_SelectedIndexChanged);
            this.label4.AutoSize = true;
            this.label4.Location = new Point(15, 60);
            this.label4.Name = "label4";
            this.label4.Size = new Size(60, 15);
            this.label4.Text = "Mes final:";
            this.t_mesfin.DropDownStyle = ComboBoxStyle.DropDownList;
            this.t_mesfin.FormattingEnabled = true;
            this.t_mesfin.Location = new Point(95, 57);
            this.t_mesfin.Name = "t_mesfin";
            this.t_mesfin.Size = new Size(110, 23);
            this.t_mesfin.TabIndex = 3;
            this.t_mesfin.SelectedIndexChanged += new EventHandler(this.t_mesfin_SelectedIndexChanged);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(220, 60);
            this.label3.Name = "label3";
            this.label3.Size = new Size(31, 15);
            this.label3.Text = "Año:";
            this.t_aniofin.DropDownStyle = ComboBoxStyle.DropDownList;
            this.t_aniofin.FormattingEnabled = true;
            this.t_aniofin.Location = new Point(260, 57);
            this.t_aniofin.Name = "t_aniofin";
            this.t_aniofin.Size = new Size(89, 23);
            this.t_aniofin.TabIndex = 4;
            this.t_aniofin.SelectedIndexChanged += new EventHandler(this.t_aniofin_SelectedIndexChanged);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.b_cancelar;
            base.ClientSize = new Size(394, 180);
            base.ControlBox = false;
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.b_cancelar);
            base.Controls.Add(this.b_aceptar);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "formRepPeriodo";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Reporte por período";
            base.Load += new EventHandler(this.formRepPeriodo_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
