/*
 * Prints a report of the entry or exit types stored in the table named by m_tabla, ordered by type
 * or by description. Load binds both combo boxes to that table's rows ordered by tipo, and each
 * selection copies its tipo into the read-only box beside it. Accept builds a query, limited to
 * that tipo range when ordering by type, and CrearReporte shows its rows in a report viewer. The
 * caller sets m_operacion and m_tabla before showing the form.
 */
namespace MiviTra
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class formRepTipoEntSal : Form
    {
        /// <summary>
        /// Compared with Globales.m_entrada to pick the window title and the Reporte parameter; any
        /// other value means exits.
        /// </summary>
        public string m_operacion;
        public string m_tabla;
        private IContainer components = null;
        private Button b_cancelar;
        private Button b_aceptar;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private RadioButton rb_tipo;
        private RadioButton rb_descripcion;
        private Label l_desde;
        private Label l_hasta;
        private TextBox t_tipoini;
        private TextBox t_tipofin;
        private ComboBox t_descripcionini;
        private ComboBox t_descripcionfin;

        public formRepTipoEntSal()
        {
            this.InitializeComponent();
        }

        private void formRepTipoEntSal_Load(object sender, EventArgs e)
        {
            if (this.m_operacion == Globales.m_entrada)
            {
                this.Text = "Reporte de tipos de entradas";
            }
            else
            {
                this.Text = "Reporte de tipos de salidas";
            }
            // Both combos get the same query, so an index means the same tipo in either list.
            this.LlenaCmbDescripcion(ref this.t_descripcionini);
            this.LlenaCmbDescripcion(ref this.t_descripcionfin);
            // Sets the default range end to the highest tipo; an empty table gives -1, which
            // leaves nothing selected.
            this.t_descripcionfin.SelectedIndex = this.t_descripcionfin.Items.Count - 1;
            this.rb_tipo.Checked = true;
        }

        private void LlenaCmbDescripcion(ref ComboBox m_cbrecibido)
        {
            m_cbrecibido.DisplayMember = "descripcion";
            m_cbrecibido.ValueMember = "tipo";
            m_cbrecibido.DataSource = (DataTable)function.inicia("SELECT tipo,descripcion FROM " + this.m_tabla + " ORDER BY tipo", this.m_tabla);
        }

        private void rb_tipo_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons sit in groupBox1, so checking rb_descripcion clears rb_tipo, and
            // this handler then disables the range controls.
            this.l_desde.Enabled = this.l_hasta.Enabled = this.rb_tipo.Checked;
            this.t_tipoini.Enabled = this.t_tipofin.Enabled = this.rb_tipo.Checked;
            this.t_descripcionini.Enabled = this.t_descripcionfin.Enabled = this.rb_tipo.Checked;
        }

        private void t_descripcionini_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.t_descripcionini.SelectedIndex >= 0)
            {
                // ValueMember is tipo, so this copies the type code; the guard skips index -1 of
                // an empty or cleared list.
                this.t_tipoini.Text = this.t_descripcionini.SelectedValue.ToString();
            }
        }

        private void t_descripcionfin_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.t_descripcionfin.SelectedIndex >= 0)
            {
                this.t_tipofin.Text = this.t_descripcionfin.SelectedValue.ToString();
            }
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            string m_sql;
            if (this.rb_tipo.Checked)
            {
                // The lists are ordered by tipo, so their indexes compare like tipos: Desde at
                // index 3 with Hasta at index 1 is rejected and no report opens.
                if (this.t_descripcionini.SelectedIndex > this.t_descripcionfin.SelectedIndex)
                {
                    MessageBox.Show("El tipo 'Desde' debe ser menor al tipo 'Hasta'", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                m_sql = "SELECT tipo,descripcion FROM " + this.m_tabla + " ORDER BY tipo";
                // Both boxes are read-only and are filled only from the combos; when both are set
                // the range is inclusive, otherwise all rows are listed.
                if (this.t_tipoini.Text != "" && this.t_tipofin.Text != "")
                {
                    m_sql = "SELECT tipo,descripcion FROM " + this.m_tabla + " WHERE tipo>=" + this.t_tipoini.Text + " AND tipo<=" + this.t_tipofin.Text + " ORDER BY tipo";
                }
            }
            else
            {
                m_sql = "SELECT tipo,descripcion FROM " + this.m_tabla + " ORDER BY descripcion";
            }
            this.CrearReporte(m_sql);
        }

        private void CrearReporte(string m_sql)
        {
            // Opens rvTipos.rdlc on dataset DSTipos with the rows of m_sql and three parameters:
            // company name, a title chosen by m_operacion, and Globales.m_paramcarpeta.
            formVisorReporte f = new formVisorReporte();
            f.m_nomreporte = "rvTipos.rdlc";
            f.m_datasetreporte = "DSTipos";
            DataTable m_tipos = (DataTable)function.inicia(m_sql, "tipos");
            f.TablaOrigen = m_tipos.Copy();
            f.m_parametros = new Microsoft.Reporting.WinForms.ReportParameter[3];
            f.m_parametros[0] = new Microsoft.Reporting.WinForms.ReportParameter("Empresa", Globales.m_nomempresa);
            if (this.m_operacion == Globales.m_entrada)
                f.m_parametros[1] = new Microsoft.Reporting.WinForms.ReportParameter("Reporte", "Tipos de entradas");
            else
                f.m_parametros[1] = new Microsoft.Reporting.WinForms.ReportParameter("Reporte", "Tipos de salidas");
            f.m_parametros[2] = new Microsoft.Reporting.WinForms.ReportParameter("Carpeta", Globales.m_paramcarpeta);
            f.ShowDialog();
            f.Dispose();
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
            this.groupBox2 = new GroupBox();
            this.rb_tipo = new RadioButton();
            this.rb_descripcion = new RadioButton();
            this.l_desde = new Label();
            this.l_hasta = new Label();
            this.t_tipoini = new TextBox();
            this.t_tipofin = new TextBox();
            this.t_descripcionini = new ComboBox();
            this.t_descripcionfin = new ComboBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            base.SuspendLayout();
            this.b_cancelar.DialogResult = DialogResult.Cancel;
            this.b_cancelar.Location = new Point(377, 138);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new Size(75, 23);
            this.b_cancelar.TabIndex = 7;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new EventHandler(this.b_cancelar_Click);
            this.b_aceptar.Location = new Point(154, 138);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new Size(75, 23);
            this.b_aceptar.TabIndex = 6;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new EventHandler(this.b_aceptar_Click);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.rb_descripcion);
            this.groupBox1.Controls.Add(this.rb_tipo);
            this.groupBox1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(591, 103);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ordenar por:";
            this.rb_tipo.AutoSize = true;
            this.rb_tipo.Location = new Point(20, 30);
            this.rb_tipo.Name = "rb_tipo";
            this.rb_tipo.Size = new Size(50, 19);
            this.rb_tipo.TabIndex = 0;
            this.rb_tipo.TabStop = true;
            this.rb_tipo.Text = "Tipo";
            this.rb_tipo.UseVisualStyleBackColor = true;
            this.rb_tipo.CheckedChanged += new EventHandler(this.rb_tipo_CheckedChanged);
            this.rb_descripcion.AutoSize = true;
            this.rb_descripcion.Location = new Point(20, 67);
            this.rb_descripcion.Name = "rb_descripcion";
            this.rb_descripcion.Size = new Size(90, 19);
            this.rb_descripcion.TabIndex = 1;
            this.rb_descripcion.TabStop = true;
            this.rb_descripcion.Text = "Descripción";
            this.rb_descripcion.UseVisualStyleBackColor = true;
            this.groupBox2.Controls.Add(this.l_desde);
            this.groupBox2.Controls.Add(this.l_hasta);
            this.groupBox2.Controls.Add(this.t_tipoini);
            this.groupBox2.Controls.Add(this.t_tipofin);
            this.groupBox2.Controls.Add(this.t_descripcionini);
            this.groupBox2.Controls.Add(this.t_descripcionfin);
            this.groupBox2.Location = new Point(127, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(464, 103);
            this.groupBox2.TabIndex = 45;
            this.groupBox2.TabStop = false;
            this.l_desde.AutoSize = true;
            this.l_desde.Location = new Point(12, 30);
            this.l_desde.Name = "l_desde";
            this.l_desde.Size = new Size(46, 15);
            this.l_desde.TabIndex = 5;
            this.l_desde.Text = "Desde:";
            this.l_hasta.AutoSize = true;
            this.l_hasta.Location = new Point(12, 63);
            this.l_hasta.Name = "l_hasta";
            this.l_hasta.Size = new Size(42, 15);
            this.l_hasta.TabIndex = 5;
            this.l_hasta.Text = "Hasta:";
            this.t_tipoini.Location = new Point(59, 28);
            this.t_tipoini.Name = "t_tipoini";
            this.t_tipoini.ReadOnly = true;
            this.t_tipoini.Size = new Size(67, 21);
            this.t_tipoini.TabIndex = 28;
            this.t_tipofin.Location = new Point(59, 60);
            this.t_tipofin.Name = "t_tipofin";
            this.t_tipofin.ReadOnly = true;
            this.t_tipofin.Size = new Size(67, 21);
            this.t_tipofin.TabIndex = 29;
            this.t_descripcionini.DropDownStyle = ComboBoxStyle.DropDownList;
            this.t_descripcionini.FormattingEnabled = true;
            this.t_descripcionini.Location = new Point(132, 27);
            this.t_descripcionini.Name = "t_descripcionini";
            this.t_descripcionini.Size = new Size(316, 23);
            this.t_descripcionini.TabIndex = 4;
            this.t_descripcionini.SelectedIndexChanged += new EventHandler(this.t_descripcionini_SelectedIndexChanged);
            this.t_descripcionfin.DropDownStyle = ComboBoxStyle.DropDownList;
            this.t_descripcionfin.FormattingEnabled = true;
            this.t_descripcionfin.Location = new Point(132, 60);
            this.t_descripcionfin.Name = "t_descripcionfin";
            this.t_descripcionfin.Size = new Size(316, 23);
            this.t_descripcionfin.TabIndex = 6;
            this.t_descripcionfin.SelectedIndexChanged += new EventHandler(this.t_descripcionfin_SelectedIndexChanged);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.b_cancelar;
            base.ClientSize = new Size(610, 200);
            base.ControlBox = false;
            base.Controls.Add(this.b_cancelar);
            base.Controls.Add(this.b_aceptar);
            base.Controls.Add(this.groupBox1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "formRepTipoEntSal";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Reporte de tipos";
            base.Load += new EventHandler(this.formRepTipoEntSal_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
