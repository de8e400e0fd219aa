/*
 * Modal options dialog for the chart-of-accounts report. The user picks a sort order with two
 * radio buttons, and Aceptar builds the query, loads it through function.inicia and passes a copy
 * of the table, with company-name and folder parameters, to a formVisorReporte shown modally. The
 * dialog stays open after the viewer closes, so the report can be run again. Only Cancelar, or
 * Escape through CancelButton, closes it.
 */
namespace MiviTra
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class formRepCuentas : Form
    {
        private IContainer components = null;
        private Button b_aceptar;
        private Button b_cancelar;
        private GroupBox gb_ordenar;
        private RadioButton rb_cuenta;
        private RadioButton rb_descripcion;

        public formRepCuentas()
        {
            this.InitializeComponent();
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            string m_sql = "SELECT cuenta,descripcion,naturaleza,codigoagrupador,nivel FROM cuentas ORDER BY cuenta";
            // Only the ORDER BY column differs. rb_cuenta is checked by default, so account order
            // applies unless the description option is chosen.
            if (this.rb_descripcion.Checked)
            {
                m_sql = "SELECT cuenta,descripcion,naturaleza,codigoagrupador,nivel FROM cuentas ORDER BY descripcion";
            }
            formVisorReporte f = new formVisorReporte();
            f.m_nomreporte = "rvCuentas.rdlc";
            f.m_datasetreporte = "DSCuentas";
            DataTable m_tabla = (DataTable)function.inicia(m_sql, "cuentas");
            f.TablaOrigen = m_tabla.Copy();
            f.m_parametros = new Microsoft.Reporting.WinForms.ReportParameter[2];
            f.m_parametros[0] = new Microsoft.Reporting.WinForms.ReportParameter("Empresa", Globales.m_nomempresa);
            f.m_parametros[1] = new Microsoft.Reporting.WinForms.ReportParameter("Carpeta", Globales.m_paramcarpeta);
            f.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so the viewer is
            // released here once it returns.
            f.Dispose();
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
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
            this.gb_ordenar = new GroupBox();
            this.rb_cuenta = new RadioButton();
            this.rb_descripcion = new RadioButton();
            this.gb_ordenar.SuspendLayout();
            base.SuspendLayout();
            this.rb_cuenta.AutoSize = true;
            this.rb_cuenta.Checked = true;
            this.rb_cuenta.Location = new Point(36, 28);
            this.rb_cuenta.Name = "rb_cuenta";
            this.rb_cuenta.TabIndex = 0;
            this.rb_cuenta.TabStop = true;
            this.rb_cuenta.Text = "Cuenta";
            this.rb_cuenta.UseVisualStyleBackColor = true;
            this.rb_descripcion.AutoSize = true;
            this.rb_descripcion.Location = new Point(170, 28);
            this.rb_descripcion.Name = "rb_descripcion";
            this.rb_descripcion.TabIndex = 1;
            this.rb_descripcion.Text = "Descripción";
            this.rb_descripcion.UseVisualStyleBackColor = true;
            this.gb_ordenar.Controls.Add(this.rb_cuenta);
            this.gb_ordenar.Controls.Add(this.rb_descripcion);
            this.gb_ordenar.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.gb_ordenar.Location = new Point(12, 12);
            this.gb_ordenar.Name = "gb_ordenar";
            this.gb_ordenar.Size = new Size(330, 65);
            this.gb_ordenar.TabIndex = 0;
            this.gb_ordenar.TabStop = false;
            this.gb_ordenar.Text = "Ordenar por:";
            this.b_aceptar.Location = new Point(70, 92);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new Size(75, 23);
            this.b_aceptar.TabIndex = 1;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new EventHandler(this.b_aceptar_Click);
            this.b_cancelar.DialogResult = DialogResult.Cancel;
            this.b_cancelar.Location = new Point(200, 92);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new Size(75, 23);
            this.b_cancelar.TabIndex = 2;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new EventHandler(this.b_cancelar_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.b_cancelar;
            base.ClientSize = new Size(355, 130);
            base.ControlBox = false;
            base.Controls.Add(this.gb_ordenar);
            base.Controls.Add(this.b_aceptar);
            base.Controls.Add(this.b_cancelar);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "formRepCuentas";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Reporte del catálogo de cuentas";
            this.gb_ordenar.ResumeLayout(false);
            this.gb_ordenar.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
