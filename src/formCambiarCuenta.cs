/*
 * Renames an account code everywhere it is stored. It requires both codes to be non-empty, the old
 * code to exist in cuentas, the new code to be absent from it, and the user to confirm. It then
 * updates five tables inside one TransactionGlobal and commits. Pressing Enter moves focus from
 * the current code to the new code and then to Aceptar.
 */
using System;
using System.Windows.Forms;

namespace MiviTra
{
    public class formCambiarCuenta : Form
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox gb_datos;
        private Label l_cuentaactual;
        private TextBox t_cuentaactual;
        private Label l_cuentanueva;
        private TextBox t_cuentanueva;
        private Button b_aceptar;
        private Button b_salir;

        public formCambiarCuenta()
        {
            InitializeComponent();
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            string m_actual = function.formato_textbox(t_cuentaactual.Text);
            string m_nueva = function.formato_textbox(t_cuentanueva.Text);

            if (m_actual == "" || m_nueva == "")
            {
                MessageBox.Show("Error: debe especificar la cuenta actual y la cuenta nueva", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Existence is checked only in the cuentas catalog, not in the asiento or saldo
            // tables.
            if (!function.existe("SELECT cuenta FROM cuentas WHERE cuenta='" + function.FormatoCadenaSQL(m_actual) + "'"))
            {
                MessageBox.Show("Error: no existe la cuenta '" + m_actual + "'", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                t_cuentaactual.Focus();
                return;
            }
            // A new code already in the catalog is refused, so two accounts are never merged under
            // one code.
            if (function.existe("SELECT cuenta FROM cuentas WHERE cuenta='" + function.FormatoCadenaSQL(m_nueva) + "'"))
            {
                MessageBox.Show("Error: ya existe una cuenta con el valor '" + m_nueva + "'", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                t_cuentanueva.Focus();
                return;
            }
            if (MessageBox.Show("¿Está seguro que desea cambiar la cuenta '" + m_actual + "' por '" + m_nueva + "' en el catálogo, los asientos y los saldos?",
                Globales.mp_titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            // Only these tables are rewritten; any other table that stores the old code keeps it.
            string[] m_tablas = { "cuentas", "asientosdiario", "asientosingreso", "asientosegreso", "saldos" };
            TransactionGlobal m_transaccion = new TransactionGlobal();
            // If the transaction cannot start, the method returns with no message of its own.
            if (!m_transaccion.BeginTransaction()) return;
            foreach (string m_tabla in m_tablas)
            {
                // A failed update returns before CommitTransaction, so this method never commits a
                // partial rename.
                if (!m_transaccion.EjecutaCommandTransaction("UPDATE " + m_tabla + " SET cuenta='" + function.FormatoCadenaSQL(m_nueva)
                    + "' WHERE cuenta='" + function.FormatoCadenaSQL(m_actual) + "'")) return;
            }
            // If the commit fails, the form stays open with no message from this method.
            if (m_transaccion.CommitTransaction())
            {
                MessageBox.Show("La cuenta '" + m_actual + "' se cambió por '" + m_nueva + "'.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void t_cuentaactual_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Globales.ENTER) t_cuentanueva.Focus();
        }

        private void t_cuentanueva_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Globales.ENTER) b_aceptar.Focus();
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
            this.gb_datos = new System.Windows.Forms.GroupBox();
            this.l_cuentaactual = new System.Windows.Forms.Label();
            this.t_cuentaactual = new System.Windows.Forms.TextBox();
            this.l_cuentanueva = new System.Windows.Forms.Label();
            this.t_cuentanueva = new System.Windows.Forms.TextBox();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_salir = new System.Windows.Forms.Button();
            this.gb_datos.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_datos
            // 
            this.gb_datos.Controls.Add(this.l_cuentaactual);
            this.gb_datos.Controls.Add(this.t_cuentaactual);
            this.gb_datos.Controls.Add(this.l_cuentanueva);
            this.gb_datos.Controls.Add(this.t_cuentanueva);
            this.gb_datos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.gb_datos.Location = new System.Drawing.Point(12, 12);
            this.gb_datos.Name = "gb_datos";
            this.gb_datos.Size = new System.Drawing.Size(370, 100);
            this.gb_datos.TabIndex = 0;
            this.gb_datos.TabStop = false;
            // 
            // l_cuentaactual
            // 
            this.l_cuentaactual.AutoSize = true;
            this.l_cuentaactual.Location = new System.Drawing.Point(16, 27);
            this.l_cuentaactual.Name = "l_cuentaactual";
            this.l_cuentaactual.Size = new System.Drawing.Size(86, 15);
            this.l_cuentaactual.TabIndex = 0;
            this.l_cuentaactual.Text = "Cuenta actual";
            // 
            // t_cuentaactual
            // 
            this.t_cuentaactual.Location = new System.Drawing.Point(128, 24);
            this.t_cuentaactual.MaxLength = 16;
            this.t_cuentaactual.Name = "t_cuentaactual";
            this.t_cuentaactual.Size = new System.Drawing.Size(229, 21);
            this.t_cuentaactual.TabIndex = 1;
            this.t_cuentaactual.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_cuentaactual_KeyPress);
            // 
            // l_cuentanueva
            // 
            this.l_cuentanueva.AutoSize = true;
            this.l_cuentanueva.Location = new System.Drawing.Point(16, 62);
            this.l_cuentanueva.Name = "l_cuentanueva";
            this.l_cuentanueva.Size = new System.Drawing.Size(84, 15);
            this.l_cuentanueva.TabIndex = 2;
            this.l_cuentanueva.Text = "Cuenta nueva";
            // 
            // t_cuentanueva
            // 
            this.t_cuentanueva.Location = new System.Drawing.Point(128, 59);
            this.t_cuentanueva.MaxLength = 16;
            this.t_cuentanueva.Name = "t_cuentanueva";
            this.t_cuentanueva.Size = new System.Drawing.Size(229, 21);
            this.t_cuentanueva.TabIndex = 3;
            this.t_cuentanueva.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_cuentanueva_KeyPress);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(80, 127);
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
            this.b_salir.Location = new System.Drawing.Point(228, 127);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(86, 23);
            this.b_salir.TabIndex = 5;
            this.b_salir.Text = "&Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // formCambiarCuenta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(394, 165);
            this.ControlBox = false;
            this.Controls.Add(this.gb_datos);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.b_salir);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "formCambiarCuenta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cambiar cuenta";
            this.gb_datos.ResumeLayout(false);
            this.gb_datos.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
