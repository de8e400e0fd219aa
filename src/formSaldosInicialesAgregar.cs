/*
 * A Windows Forms dialog that adds or edits one opening-balance row in the saldos table for one
 * year, month and account. The caller sets m_funcion, m_anio and m_mes, and for edits also
 * m_cuenta, m_descripcion and m_saldo, before the form loads. Load fills the account combo from
 * the cuentas table, and the code textbox and description combo are then kept in step through the
 * cached table m_tbcuentas. Accept checks for a conflicting row, runs an INSERT or UPDATE, and
 * closes with DialogResult.OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MiviTra
{
    public class formSaldosInicialesAgregar : Form
    {
        /// <summary>
        /// Compared with Globales.m_agregar and Globales.m_modificar; any other value makes Aceptar
        /// do nothing.
        /// </summary>
        public string       m_funcion;
        public string       m_mes;
        public string       m_anio;
        /// <summary>
        /// Original account of the row being edited; the UPDATE locates the row by it, and the
        /// duplicate check excludes it.
        /// </summary>
        public string       m_cuenta;
        public string       m_descripcion;
        public string       m_saldo;
        /// <summary>
        /// Bound as the combo's DataSource; the combo's SelectedIndex is used directly as a row
        /// index into this table.
        /// </summary>
        private DataTable    m_tbcuentas;
        private GroupBox gb_datos;
        private Label label1;
        private ComboBox t_descripcioncuenta;
        private TextBox t_saldoinicial;
        private TextBox t_cuenta;
        private Label l_cuenta;
        private TextBox t_mes;
        private Label label2;
        private TextBox t_anio;
        private Label label3;
        private Button b_cancelar;
        private Button b_aceptar;
        private System.ComponentModel.IContainer components = null;
        
        public formSaldosInicialesAgregar()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void formAgregarSaldoInicial_Load(object sender, EventArgs e)
        {
            // Must run before the fields are filled, so that setting the combo's Text in modify
            // mode can match a loaded item.
            LlenaCmbCuentas();
            t_anio.Text = m_anio;
            // m_mes must be numeric; it is converted to Int16 before being turned into the month
            // shown.
            t_mes.Text = function.letras_mes(Convert.ToInt16(m_mes));
            if (m_funcion == Globales.m_agregar)
            {
                this.Text = "Agregar saldo inicial";
            }
            if (m_funcion == Globales.m_modificar)
            {
                this.Text = "Modificar saldo inicial";
                t_cuenta.Text = m_cuenta;
                t_descripcioncuenta.Text = m_descripcion;
                t_saldoinicial.Text = m_saldo;
                // Reformats the stored amount, e.g. 1234.5 becomes "1,234.50" under a culture
                // whose group separator is a comma.
                t_saldoinicial.Text = Convert.ToDouble(t_saldoinicial.Text).ToString("########,0.00");
                // Realigns the combo selection with the account code that was just written into
                // t_cuenta.
                BuscarCuenta();
            }
        }

        private void LlenaCmbCuentas()
        {
            t_descripcioncuenta.DisplayMember = "descripcion";
            try
            {
                t_descripcioncuenta.ValueMember = "cuenta";
                // Only accounts with nivel above 1 whose codigoagrupador starts with 1, 2 or 3 are
                // offered.
                m_tbcuentas = (DataTable) function.inicia("SELECT cuenta,descripcion FROM cuentas WHERE nivel>1 AND (codigoagrupador LIKE '1%' OR codigoagrupador LIKE '2%' OR codigoagrupador LIKE '3%') ORDER BY cuenta", "cuentas");
                t_descripcioncuenta.DataSource = m_tbcuentas;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }
        }

        private void t_cuenta_Leave(object sender, EventArgs e)
        {
            t_cuenta.Text = function.formato_textbox(t_cuenta.Text);
            if (m_tbcuentas.Rows.Count > 0)
            {
                // Setting SelectedIndex to -1 and back forces SelectedIndexChanged to fire, which
                // rewrites t_cuenta from the selected row.
                if (t_descripcioncuenta.Text == "")
                {
                    int indice = t_descripcioncuenta.SelectedIndex;
                    t_descripcioncuenta.SelectedIndex = -1;
                    t_descripcioncuenta.SelectedIndex = indice;
                }
                else
                    BuscarCuenta();
            }

        }

        /// <summary>
        /// A matching code sets the combo text, which selects the item and writes the code back
        /// through SelectedIndexChanged. With no match, the user is warned (only if a code was
        /// typed), the previous selection is reapplied, and focus returns to the code box.
        /// </summary>
        private void BuscarCuenta()
        {
            if (t_descripcioncuenta.Items.Count > 0)
            {
                DataRow[] rw;

                // Doubling quotes keeps the filter literal valid, e.g. O'X becomes 'O''X'.
                rw = m_tbcuentas.Select("cuenta='" + EscaparComillas(t_cuenta.Text) + "'");
                if (rw.Length > 0)
                {
                    t_descripcioncuenta.Text = rw[0]["descripcion"].ToString();
                }
                else
                {
                    if (t_descripcioncuenta.Text != "")
                    {
                        if (t_cuenta.Text != "")
                            MessageBox.Show("Error: no existe un registro con la cuenta indicada", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        int indice = t_descripcioncuenta.SelectedIndex;
                        t_descripcioncuenta.SelectedIndex = -1;
                        t_descripcioncuenta.SelectedIndex = indice;
                        t_cuenta.Focus();
                    }
                }
            }
        }


        private void t_cuenta_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Moving focus also raises t_cuenta's Leave event, so the lookup runs.
            if (e.KeyChar == Globales.ENTER | e.KeyChar == Globales.FLECHA_DER)
                t_descripcioncuenta.Focus();
        }

        private void t_descripcioncuenta_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 occurs during the forced reselection and is ignored.
            if (t_descripcioncuenta.SelectedIndex >= 0)
                t_cuenta.Text = m_tbcuentas.Rows[t_descripcioncuenta.SelectedIndex]["cuenta"].ToString();
        }

        private void t_descripcioncuenta_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Globales.ENTER)
                t_saldoinicial.Focus();
        }
        
        /// <summary>
        /// Empty, non-numeric or out-of-range input becomes "0"; valid input is reformatted, e.g.
        /// "2500" becomes "2,500.00".
        /// </summary>
        private void t_saldoinicial_Leave(object sender, EventArgs e)
        {
            if (t_saldoinicial.Text == "")
                t_saldoinicial.Text = "0";
            if (function.isDecimal(t_saldoinicial.Text))
            {
                if (Convert.ToDecimal(t_saldoinicial.Text) < Globales.m_MinMoneda | Convert.ToDecimal(t_saldoinicial.Text) > Globales.m_MaxMoneda)
                    t_saldoinicial.Text = "0";
                else
                    t_saldoinicial.Text = Convert.ToDecimal(t_saldoinicial.Text).ToString("########,0.00");
            }
            else
                t_saldoinicial.Text = "0";
        }
        
        private void t_saldoinicial_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Globales.ENTER)
                b_aceptar.Focus();
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            string sql;

            // CamposValidos shows its own message when it fails, and the dialog stays open.
            if (m_funcion == Globales.m_agregar && CamposValidos())
            {
                if (ExisteSaldoInicial())
                {
                    MessageBox.Show("Ya existe un registro con todos los valores indicados", "Agregar saldo inicial", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // The amount is inserted as the formatted text, quoted; year and month come
                    // from the caller's fields.
                    sql = "INSERT INTO saldos (anio,mes,cuenta,inicial) VALUES ('" + m_anio + "','" + m_mes + "','" + EscaparComillas(t_cuenta.Text) + "','" + EscaparComillas(t_saldoinicial.Text) + "')";
                    AdministradorBD.EjecutarSql(sql);
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
            }

            if (m_funcion == Globales.m_modificar && CamposValidos())
            {
                if (ExisteSaldoInicial())
                {
                    MessageBox.Show("Ya existe un registro con todos los valores indicados", "Modificar saldo inicial", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // The row is found by the original account, so changing the account moves the
                    // balance to the new code; the amount is converted to a number here.
                    sql = "UPDATE saldos SET cuenta='" + EscaparComillas(t_cuenta.Text) + "',inicial=" +
                            Convert.ToDouble(t_saldoinicial.Text) + " WHERE anio=" + m_anio + " AND mes=" + 
                            m_mes + " AND cuenta='" + EscaparComillas(m_cuenta) + "'";
                    AdministradorBD.EjecutarSql(sql);
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// The only check is that a description is shown, which is empty when no accounts were
        /// loaded.
        /// </summary>
        private Boolean CamposValidos()
        {
            Boolean band=true;

            if (t_descripcioncuenta.Text == "")
            {
                MessageBox.Show("Debe registrar cuentas en el catálogo de cuentas.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                band = false;
            }
            
            return band;
        }
        

        /// <summary>
        /// Add mode finds any row with the same year, month and account. Modify mode also requires
        /// the account to differ from m_cuenta, so saving without changing the account is not a
        /// conflict; e.g. changing 1101 to 1102 conflicts only if 1102 already has a row for that
        /// period.
        /// </summary>
        private Boolean ExisteSaldoInicial()
        {
            Boolean band=false;
            DataTable tb;

            if (CamposValidos() && m_funcion == Globales.m_agregar)
            {
                tb = (DataTable)function.inicia("SELECT * FROM saldos WHERE anio=" + m_anio + " AND mes=" + m_mes + " AND cuenta='" + EscaparComillas(t_cuenta.Text) + "'", "saldos");
                if (tb.Rows.Count != 0)
                    band = true;
                else
                    band = false;
            }
            if (CamposValidos() && m_funcion == Globales.m_modificar)
            {
                tb = (DataTable)function.inicia("SELECT * FROM saldos WHERE cuenta<>'" + EscaparComillas(m_cuenta) + "' AND anio=" + m_anio +
                        " AND mes=" + m_mes + " AND cuenta='" + EscaparComillas(t_cuenta.Text) + "'", "saldos");
                if (tb.Rows.Count != 0)
                    band = true;
                else
                    band = false;
            }
            return band;
        }

        private static string EscaparComillas(string valor)
        {
            // Null is passed through unchanged.
            if (valor == null)
                return valor;
            return valor.Replace("'", "''");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Forms Designer generated code
        /// <summary>
        /// CancelButton maps Escape to b_cancelar, and ControlBox is off, so the buttons are the
        /// way to close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.gb_datos = new GroupBox();
            this.t_mes = new TextBox();
            this.label2 = new Label();
            this.t_anio = new TextBox();
            this.label3 = new Label();
            this.label1 = new Label();
            this.t_descripcioncuenta = new ComboBox();
            this.t_saldoinicial = new TextBox();
            this.t_cuenta = new TextBox();
            this.l_cuenta = new Label();
            this.b_cancelar = new Button();
            this.b_aceptar = new Button();
            this.gb_datos.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_datos
            // 
            this.gb_datos.Controls.Add(this.t_mes);
            this.gb_datos.Controls.Add(this.label2);
            this.gb_datos.Controls.Add(this.t_anio);
            this.gb_datos.Controls.Add(this.label3);
            this.gb_datos.Controls.Add(this.label1);
            this.gb_datos.Controls.Add(this.t_descripcioncuenta);
            this.gb_datos.Controls.Add(this.t_saldoinicial);
            this.gb_datos.Controls.Add(this.t_cuenta);
            this.gb_datos.Controls.Add(this.l_cuenta);
            this.gb_datos.Font = new Font("Microsoft Sans Serif", 9F);
            this.gb_datos.Location = new Point(12, 12);
            this.gb_datos.Name = "gb_datos";
            this.gb_datos.Size = new Size(630, 168);
            this.gb_datos.TabIndex = 2;
            this.gb_datos.TabStop = false;
            this.gb_datos.Text = "Datos de la cuenta:";
            // 
            // t_mes
            // 
            this.t_mes.Enabled = false;
            this.t_mes.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.t_mes.Location = new Point(287, 29);
            this.t_mes.Name = "t_mes";
            this.t_mes.Size = new Size(100, 22);
            this.t_mes.TabIndex = 19;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(231, 32);
            this.label2.Name = "label2";
            this.label2.Size = new Size(34, 15);
            this.label2.TabIndex = 18;
            this.label2.Text = "Mes:";
            // 
            // t_anio
            // 
            this.t_anio.Enabled = false;
            this.t_anio.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.t_anio.Location = new Point(95, 29);
            this.t_anio.Name = "t_anio";
            this.t_anio.Size = new Size(100, 22);
            this.t_anio.TabIndex = 17;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(17, 32);
            this.label3.Name = "label3";
            this.label3.Size = new Size(31, 15);
            this.label3.TabIndex = 16;
            this.label3.Text = "Año:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ImeMode = ImeMode.NoControl;
            this.label1.Location = new Point(17, 115);
            this.label1.Name = "label1";
            this.label1.Size = new Size(74, 15);
            this.label1.TabIndex = 15;
            this.label1.Text = "Saldo Inicial";
            // 
            // t_descripcioncuenta
            // 
            this.t_descripcioncuenta.DropDownStyle = ComboBoxStyle.DropDownList;
            this.t_descripcioncuenta.FormattingEnabled = true;
            this.t_descripcioncuenta.Items.AddRange(new object[] {
            "A",
            "D"});
            this.t_descripcioncuenta.Location = new Point(234, 70);
            this.t_descripcioncuenta.Name = "t_descripcioncuenta";
            this.t_descripcioncuenta.Size = new Size(373, 23);
            this.t_descripcioncuenta.TabIndex = 2;
            this.t_descripcioncuenta.SelectedIndexChanged += new EventHandler(this.t_descripcioncuenta_SelectedIndexChanged);
            this.t_descripcioncuenta.KeyPress += new KeyPressEventHandler(this.t_descripcioncuenta_KeyPress);
            // 
            // t_saldoinicial
            // 
            this.t_saldoinicial.Font = new Font("Microsoft Sans Serif", 9F);
            this.t_saldoinicial.Location = new Point(95, 112);
            this.t_saldoinicial.MaxLength = 20;
            this.t_saldoinicial.Name = "t_saldoinicial";
            this.t_saldoinicial.Size = new Size(133, 21);
            this.t_saldoinicial.TabIndex = 4;
            this.t_saldoinicial.Text = "0.00";
            this.t_saldoinicial.TextAlign = HorizontalAlignment.Right;
            this.t_saldoinicial.KeyPress += new KeyPressEventHandler(this.t_saldoinicial_KeyPress);
            this.t_saldoinicial.Leave += new EventHandler(this.t_saldoinicial_Leave);
            // 
            // t_cuenta
            // 
            this.t_cuenta.Font = new Font("Microsoft Sans Serif", 9F);
            this.t_cuenta.Location = new Point(95, 70);
            this.t_cuenta.MaxLength = 16;
            this.t_cuenta.Name = "t_cuenta";
            this.t_cuenta.Size = new Size(133, 21);
            this.t_cuenta.TabIndex = 1;
            this.t_cuenta.KeyPress += new KeyPressEventHandler(this.t_cuenta_KeyPress);
            this.t_cuenta.Leave += new EventHandler(this.t_cuenta_Leave);
            // 
            // l_cuenta
            // 
            this.l_cuenta.AutoSize = true;
            this.l_cuenta.ImeMode = ImeMode.NoControl;
            this.l_cuenta.Location = new Point(17, 70);
            this.l_cuenta.Name = "l_cuenta";
            this.l_cuenta.Size = new Size(46, 15);
            this.l_cuenta.TabIndex = 3;
            this.l_cuenta.Text = "Cuenta";
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = DialogResult.Cancel;
            this.b_cancelar.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.b_cancelar.ImeMode = ImeMode.NoControl;
            this.b_cancelar.Location = new Point(406, 201);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new Size(86, 23);
            this.b_cancelar.TabIndex = 25;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.b_aceptar.ImeMode = ImeMode.NoControl;
            this.b_aceptar.Location = new Point(154, 201);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new Size(86, 23);
            this.b_aceptar.TabIndex = 24;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new EventHandler(this.b_aceptar_Click);
            // 
            // formAgregarSaldoInicial
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new Size(655, 243);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.gb_datos);
            this.Name = "formAgregarSaldoInicial";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Agregar saldo inicial";
            this.Load += new EventHandler(this.formAgregarSaldoInicial_Load);
            this.gb_datos.ResumeLayout(false);
            this.gb_datos.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
