/*
 * Shows and edits the working year and month stored in the opciones table. Loading fills the month
 * list with twelve month names plus one extra entry, Globales.m_mestrece, and selects the stored
 * mes minus one. Accepting writes the selected index plus one back, so both directions share that
 * offset.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace MiviTra
{
    public class formConfigurarPeriodo : Form
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1;
        private TextBox t_anio;
        private Label label2;
        private ComboBox cb_mes;
        private Button b_aceptar;
        private Button b_salir;

        public formConfigurarPeriodo()
        {
            InitializeComponent();
        }

        private void formConfigurarPeriodo_Load(object sender, EventArgs e)
        {
            // Items go in month order, so each month's index is its number minus one.
            for (int m_mes = 1; m_mes <= 12; m_mes++) cb_mes.Items.Add(function.letras_mes(m_mes));
            cb_mes.Items.Add(Globales.m_mestrece);

            DataTable t_opciones = (DataTable)function.inicia("SELECT * FROM opciones", "opciones");
            if (t_opciones.Rows.Count > 0)
            {
                t_anio.Text = t_opciones.Rows[0]["anio"].ToString();
                // Example: mes 3 selects index 2, the third month name; mes 13 selects index 12,
                // the extra entry. Only the first row is read.
                cb_mes.SelectedIndex = Convert.ToInt32(t_opciones.Rows[0]["mes"]) - 1;
            }
            else
                MessageBox.Show("Error: no se ha configurado ningún período.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            // The trimmed year must be exactly four characters and pass function.isInt, that is, a
            // four-digit number.
            if (t_anio.Text.Trim().Length != 4 || !function.isInt(t_anio.Text.Trim()))
            {
                MessageBox.Show("Error: debe especificar un año válido", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                t_anio.Focus();
                return;
            }
            if (cb_mes.SelectedIndex < 0)
            {
                MessageBox.Show("Error: debe especificar el mes", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                cb_mes.Focus();
                return;
            }
            // The UPDATE has no WHERE clause, so it sets every row of opciones; the dialog closes
            // only when EjecutarSql returns true.
            if (AdministradorBD.EjecutarSql("UPDATE opciones SET anio=" + t_anio.Text.Trim() + ",mes=" + (cb_mes.SelectedIndex + 1)))
                Close();
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void t_anio_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves to the month list instead of reaching the text box.
            if (e.KeyChar == Globales.ENTER) cb_mes.Focus();
            else function.SoloEnteros(sender, e);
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
            this.label1 = new System.Windows.Forms.Label();
            this.t_anio = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_mes = new System.Windows.Forms.ComboBox();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_salir = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.t_anio);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cb_mes);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(370, 64);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Período";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Año:";
            // 
            // t_anio
            // 
            this.t_anio.Location = new System.Drawing.Point(58, 24);
            this.t_anio.MaxLength = 4;
            this.t_anio.Name = "t_anio";
            this.t_anio.Size = new System.Drawing.Size(100, 22);
            this.t_anio.TabIndex = 1;
            this.t_anio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_anio_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(194, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Mes:";
            // 
            // cb_mes
            // 
            this.cb_mes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_mes.Location = new System.Drawing.Point(235, 23);
            this.cb_mes.Name = "cb_mes";
            this.cb_mes.Size = new System.Drawing.Size(120, 24);
            this.cb_mes.TabIndex = 3;
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(80, 91);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(86, 23);
            this.b_aceptar.TabIndex = 4;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Location = new System.Drawing.Point(228, 91);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(86, 23);
            this.b_salir.TabIndex = 5;
            this.b_salir.Text = "&Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // formConfigurarPeriodo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(394, 128);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.b_salir);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "formConfigurarPeriodo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configurar período";
            this.Load += new System.EventHandler(this.formConfigurarPeriodo_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
