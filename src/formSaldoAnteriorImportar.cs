/*
 * Copies the closing balances of the previous year, either from December or from the
 * Globales.m_mestrece period, into the opening balances of the current period. On load it reads
 * the year and month from the first row of the opciones table and labels both choices with that
 * year minus one. Accepting passes the year, the month and the chosen option to
 * function.CargarSaldosIniciales2, and the dialog closes with OK only when that call returns true.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace MiviTra
{
    public class formSaldoAnteriorImportar : Form
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private RadioButton rb_diciembre;
        private RadioButton rb_mestrece;
        private Button b_aceptar;
        private Button b_cancelar;
        /// <summary>
        /// These stay empty when opciones has no rows, and accepting then still calls the loader
        /// with empty strings.
        /// </summary>
        private string m_anio = "";
        private string m_mes = "";

        public formSaldoAnteriorImportar()
        {
            InitializeComponent();
        }

        private void formSaldoAnteriorImportar_Load(object sender, EventArgs e)
        {
            DataTable t_opciones = (DataTable)function.inicia("SELECT * FROM opciones", "opciones");
            if (t_opciones.Rows.Count > 0)
            {
                m_anio = t_opciones.Rows[0]["anio"].ToString();
                m_mes = t_opciones.Rows[0]["mes"].ToString();
                // Example: anio "2025" labels both options with 2024; an anio that is not numeric
                // makes Convert.ToInt32 throw during load.
                rb_diciembre.Text = function.letras_mes(12) + " de " + (Convert.ToInt32(m_anio) - 1);
                rb_mestrece.Text = Globales.m_mestrece + " de " + (Convert.ToInt32(m_anio) - 1);
            }
            else
                MessageBox.Show("Error: no se ha configurado ningún período.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            // The checked state of rb_mestrece is the only choice sent; on false nothing is shown
            // here and the dialog stays open.
            if (function.CargarSaldosIniciales2(m_anio, m_mes, rb_mestrece.Checked))
            {
                MessageBox.Show("Los saldos de las cuentas de " + (rb_mestrece.Checked ? rb_mestrece.Text : rb_diciembre.Text) +
                    " se cargaron como saldo inicial de las cuentas del período actual.", Globales.mp_titulo,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
                Close();
            }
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
            this.rb_diciembre = new System.Windows.Forms.RadioButton();
            this.rb_mestrece = new System.Windows.Forms.RadioButton();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rb_diciembre);
            this.groupBox1.Controls.Add(this.rb_mestrece);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(340, 90);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Cargar los saldos finales de";
            // 
            // rb_diciembre
            // 
            this.rb_diciembre.AutoSize = true;
            this.rb_diciembre.Checked = true;
            this.rb_diciembre.Location = new System.Drawing.Point(20, 27);
            this.rb_diciembre.Name = "rb_diciembre";
            this.rb_diciembre.Size = new System.Drawing.Size(150, 19);
            this.rb_diciembre.TabIndex = 1;
            this.rb_diciembre.TabStop = true;
            this.rb_diciembre.Text = "Diciembre";
            this.rb_diciembre.UseVisualStyleBackColor = true;
            // 
            // rb_mestrece
            // 
            this.rb_mestrece.AutoSize = true;
            this.rb_mestrece.Location = new System.Drawing.Point(20, 57);
            this.rb_mestrece.Name = "rb_mestrece";
            this.rb_mestrece.Size = new System.Drawing.Size(150, 19);
            this.rb_mestrece.TabIndex = 2;
            this.rb_mestrece.Text = "Mes 13";
            this.rb_mestrece.UseVisualStyleBackColor = true;
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(70, 117);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(86, 23);
            this.b_aceptar.TabIndex = 3;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Location = new System.Drawing.Point(208, 117);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(86, 23);
            this.b_cancelar.TabIndex = 4;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // formSaldoAnteriorImportar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(364, 155);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.b_cancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "formSaldoAnteriorImportar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cargar saldos iniciales del período anterior";
            this.Load += new System.EventHandler(this.formSaldoAnteriorImportar_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
