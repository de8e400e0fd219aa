/*
 * A dialog that adds or edits one row of the tiposalidas table, which holds a numeric key in tipo
 * and a text in descripcion. The caller sets m_funcion to Globales.m_agregar or
 * Globales.m_modificar before showing it; for editing it also fills m_tiposalida and
 * m_descripcion, which the Load handler copies into the boxes. On accept, the form requires both
 * boxes, looks for clashing rows through function.inicia, writes through
 * AdministradorBD.EjecutarSql and sets DialogResult to OK only after a statement has run. Text
 * goes into SQL through Escapar and keys through Numero.
 */
namespace MiviTra
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    public class formAgregarTipoSalida : Form
    {
        private IContainer components = null;
        private Button b_aceptar;
        private Button b_cancelar;
        private GroupBox gb_datos;
        private Label l_clave;
        private Label l_nombre;
        public string m_descripcion;
        /// <summary>
        /// In edit mode this is the key used in the UPDATE's WHERE clause, so it must parse as an
        /// integer.
        /// </summary>
        public string m_tiposalida;
        private TextBox t_descripcion;
        private TextBox t_tiposalida;

        public formAgregarTipoSalida()
        {
            this.InitializeComponent();
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            // When adding, a key that already exists blocks the insert outright, while a repeated
            // description only asks for confirmation. TextosVacios shows its own message when it
            // returns true.
            if ((this.m_funcion == Globales.m_agregar) && !this.TextosVacios())
            {
                if (this.ExisteTipoSalida())
                {
                    MessageBox.Show("No se pudo agregar el registro: Ya existe un tipo de salida con el número indicado.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (this.ExisteDescSalida())
                {
                    if (MessageBox.Show("Ya existe un registro con la descripción :  '" + this.t_descripcion.Text + "'.\n ¿Desea continuar con el registro?", "Agregar tipo de salida", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        // The key is written as a quoted literal here, unlike the UPDATE and
                        // SELECT statements, which use it as a bare number.
                        string query = "INSERT INTO tiposalidas (tipo,descripcion) VALUES ('" + Escapar(this.t_tiposalida.Text) + "','" + Escapar(this.t_descripcion.Text) + "')";
                        AdministradorBD.EjecutarSql(query);
                        this.DialogResult = DialogResult.OK;
                        Close();
                    }
                }
                else
                {
                    string str2 = "INSERT INTO tiposalidas (tipo,descripcion) VALUES ('" + Escapar(this.t_tiposalida.Text) + "','" + Escapar(this.t_descripcion.Text) + "')";
                    AdministradorBD.EjecutarSql(str2);
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
            }
            if ((this.m_funcion == Globales.m_modificar) && !this.TextosVacios())
            {
                if (this.ExisteDescSalida())
                {
                    if (MessageBox.Show("Ya existe un registro con la descripción :  '" + this.t_descripcion.Text + "'.\n ¿Desea continuar con la modificación?", "Modificar tipo de salida", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        // The WHERE clause uses m_tiposalida rather than the text box, so the row
                        // edited is the one the caller passed in.
                        string str3 = "UPDATE tiposalidas SET descripcion='" + Escapar(this.t_descripcion.Text) + "' WHERE tipo=" + Numero(this.m_tiposalida);
                        AdministradorBD.EjecutarSql(str3);
                        this.DialogResult = DialogResult.OK;
                        Close();
                    }
                }
                else
                {
                    string str4 = "UPDATE tiposalidas SET descripcion='" + Escapar(this.t_descripcion.Text) + "' WHERE tipo=" + Numero(this.m_tiposalida);
                    AdministradorBD.EjecutarSql(str4);
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private static string Escapar(string valor)
        {
            // Each single quote is doubled so it stays inside the SQL literal, e.g. it's becomes
            // it''s. A null value is returned unchanged.
            return (valor == null) ? valor : valor.Replace("'", "''");
        }

        private static string Numero(string valor)
        {
            // The value is parsed and printed again with the invariant culture, so "007" becomes
            // "7". Non-numeric text throws a FormatException, and null gives "0".
            return Convert.ToInt32(valor).ToString(CultureInfo.InvariantCulture);
        }

        private bool ExisteDescSalida()
        {
            if (this.m_funcion == Globales.m_agregar)
            {
                DataTable table = (DataTable) function.inicia("SELECT * FROM tiposalidas WHERE descripcion='" + Escapar(this.t_descripcion.Text) + "'", "tiposalidas");
                if (table.Rows.Count != 0)
                {
                    return true;
                }
                return false;
            }
            // In edit mode the row being edited is excluded, so keeping its own description does
            // not count as a clash.
            DataTable table2 = (DataTable) function.inicia("SELECT * FROM tiposalidas WHERE tipo<>" + Numero(this.t_tiposalida.Text) + " AND descripcion='" + Escapar(this.t_descripcion.Text) + "'", "tiposalidas");
            if (table2.Rows.Count != 0)
            {
                return true;
            }
            return false;
        }

        private bool ExisteTipoSalida()
        {
            // This runs only after TextosVacios has passed, but Numero still throws if the key
            // text is not an integer.
            DataTable table = (DataTable) function.inicia("SELECT * FROM tiposalidas WHERE tipo=" + Numero(this.t_tiposalida.Text), "tiposalidas");
            if (table.Rows.Count != 0)
            {
                return true;
            }
            return false;
        }

        private void formAgregarSalida_Load(object sender, EventArgs e)
        {
            this.t_descripcion.Focus();
            // In add mode the key box takes focus after the description box, so the proposed key
            // can be changed first.
            if (this.m_funcion == Globales.m_agregar)
            {
                // The proposed key is one more than the current maximum, e.g. 14 gives 15.
                this.t_tiposalida.Text = Convert.ToString(this.SigClaveSalida());
                this.t_tiposalida.Focus();
            }
            if (this.m_funcion == Globales.m_modificar)
            {
                this.t_tiposalida.Text = this.m_tiposalida;
                this.t_descripcion.Text = this.m_descripcion;
                // The key is locked because the UPDATE only changes descripcion.
                this.t_tiposalida.Enabled = false;
                this.t_descripcion.Focus();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// b_cancelar carries DialogResult.Cancel and is the form's CancelButton, so Escape also
        /// closes the form with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.b_cancelar = new Button();
            this.b_aceptar = new Button();
            this.t_tiposalida = new TextBox();
            this.gb_datos = new GroupBox();
            this.t_descripcion = new TextBox();
            this.l_nombre = new Label();
            this.l_clave = new Label();
            this.gb_datos.SuspendLayout();
            base.SuspendLayout();
            this.b_cancelar.DialogResult = DialogResult.Cancel;
            this.b_cancelar.Location = new Point(0x192, 0x81);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new Size(0x56, 0x17);
            this.b_cancelar.TabIndex = 3;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new EventHandler(this.b_cancelar_Click);
            this.b_aceptar.Location = new Point(0xe4, 0x81);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new Size(0x56, 0x17);
            this.b_aceptar.TabIndex = 2;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new EventHandler(this.b_aceptar_Click);
            this.t_tiposalida.Location = new Point(0x58, 0x10);
            this.t_tiposalida.MaxLength = 5;
            this.t_tiposalida.Name = "t_tiposalida";
            this.t_tiposalida.Size = new Size(0x52, 20);
            this.t_tiposalida.TabIndex = 0x19;
            this.t_tiposalida.KeyPress += new KeyPressEventHandler(this.t_tiposalida_KeyPress);
            this.t_tiposalida.Leave += new EventHandler(this.t_tiposalida_Leave);
            this.gb_datos.Controls.Add(this.t_descripcion);
            this.gb_datos.Controls.Add(this.l_nombre);
            this.gb_datos.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.gb_datos.Location = new Point(15, 0x2e);
            this.gb_datos.Name = "gb_datos";
            this.gb_datos.Size = new Size(0x2c4, 0x3f);
            this.gb_datos.TabIndex = 0;
            this.gb_datos.TabStop = false;
            this.t_descripcion.Location = new Point(100, 0x13);
            this.t_descripcion.MaxLength = 60;
            this.t_descripcion.Name = "t_descripcion";
            this.t_descripcion.Size = new Size(590, 0x15);
            this.t_descripcion.TabIndex = 1;
            this.t_descripcion.KeyPress += new KeyPressEventHandler(this.t_descripcion_KeyPress);
            this.t_descripcion.Leave += new EventHandler(this.t_descripcion_Leave);
            this.l_nombre.AutoSize = true;
            this.l_nombre.Location = new Point(0x10, 0x16);
            this.l_nombre.Name = "l_nombre";
            this.l_nombre.Size = new Size(0x4b, 15);
            this.l_nombre.TabIndex = 3;
            this.l_nombre.Text = "Descripción:";
            this.l_clave.AutoSize = true;
            this.l_clave.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.l_clave.Location = new Point(12, 0x13);
            this.l_clave.Name = "l_clave";
            this.l_clave.Size = new Size(0x46, 15);
            this.l_clave.TabIndex = 0x1a;
            this.l_clave.Text = "Tipo salida:";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.b_cancelar;
            base.ClientSize = new Size(0x2eb, 0xb6);
            base.ControlBox = false;
            base.Controls.Add(this.b_cancelar);
            base.Controls.Add(this.b_aceptar);
            base.Controls.Add(this.t_tiposalida);
            base.Controls.Add(this.gb_datos);
            base.Controls.Add(this.l_clave);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Name = "formAgregarTipoSalida";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Descripción de la salida";
            base.Load += new EventHandler(this.formAgregarSalida_Load);
            this.gb_datos.ResumeLayout(false);
            this.gb_datos.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Any value other than the two mode constants makes accept do nothing and leaves both
        /// boxes empty on load.
        /// </summary>
        public string m_funcion { get; set; }

        private int SigClaveSalida()
        {
            return (AdministradorBD.Maximo("tiposalidas", "tipo") + 1);
        }

        private void t_descripcion_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
            {
                this.b_aceptar.Focus();
            }
            else
            {
                // The character returned by function.str_len, given the current text and 0x3d,
                // replaces the typed one.
                e.KeyChar = function.str_len(this.t_descripcion.Text, 0x3d, e.KeyChar);
            }
        }

        private void t_descripcion_Leave(object sender, EventArgs e)
        {
            this.t_descripcion.Text = function.formato_textbox(this.t_descripcion.Text);
        }

        private void t_tiposalida_KeyPress(object sender, KeyPressEventArgs e)
        {
            function.SoloEnteros(sender, e);
        }

        private void t_tiposalida_Leave(object sender, EventArgs e)
        {
            // A non-empty key that fails function.isIntLargo or lies outside
            // Globales.m_MinEnteroLong to m_MaxEnteroLong is cleared, so TextosVacios rejects it
            // later. Because isIntLargo is checked first, Convert.ToInt32 only runs on text that
            // passed that check.
            if ((this.t_tiposalida.Text != "") && (!function.isIntLargo(this.t_tiposalida.Text) || (Convert.ToInt32(this.t_tiposalida.Text) < Globales.m_MinEnteroLong) || (Convert.ToInt32(this.t_tiposalida.Text) > Globales.m_MaxEnteroLong)))
            {
                this.t_tiposalida.Text = "";
            }
        }

        private bool TextosVacios()
        {
            // Both tests are evaluated because | does not short-circuit, but one message is shown
            // either way.
            if ((this.t_descripcion.Text == "") | (this.t_tiposalida.Text == ""))
            {
                MessageBox.Show("Error: debe especificar todos los campos", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return true;
            }
            return false;
        }
    }
}
