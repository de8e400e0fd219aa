/*
 * Shows a dialog that either adds a new row to the clientes table or edits an existing one,
 * depending on whether m_funcion equals Globales.m_agregar or Globales.m_modificar. The caller
 * must set m_funcion before the form loads, and in edit mode also the public m_* fields, because
 * the Load handler copies them into the text boxes. Enter in each field moves focus along the
 * chain clave, nombre, rfc, curp, direccion, localidad, estado, and then to Aceptar. Aceptar
 * checks that the required fields are filled and looks for duplicates. It then builds INSERT or
 * UPDATE text, passes it to AdministradorBD.EjecutarSql, and closes the form with DialogResult.OK.
 */
namespace MiviTra
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    public class formAgregarCliente : Form
    {
        private string mp_funcion;
        /// <summary>
        /// In edit mode this is the key of the row being edited, and it forms the UPDATE's WHERE
        /// clause. The caller must supply it as integer text, because EnteroSql parses it.
        /// </summary>
        public string m_clave;
        public string m_curp;
        public string m_direccion;
        public string m_estado;
        public string m_localidad;
        public string m_nombre;
        public string m_rfc;
        private Button b_aceptar;
        private Button b_cancelar;
        private IContainer components = null;
        private GroupBox gb_datos;
        private Label l_ciudad;
        private Label l_clave;
        private Label l_direccion;
        private Label l_estado;
        private Label l_nombre;
        private Label l_rfc;
        private Label label1;
        private TextBox t_clave;
        private TextBox t_curp;
        private TextBox t_direccion;
        private TextBox t_estado;
        private TextBox t_localidad;
        private TextBox t_nombre;
        private TextBox t_rfc;

        public formAgregarCliente()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal, for example
        /// O'Brien becomes O''Brien.
        /// </summary>
        private static string TextoSql(string valor)
        {
            return valor.Replace("'", "''");
        }

        /// <summary>
        /// Parses the value as a long and writes it back in invariant form, for example " -7 "
        /// gives "-7". Empty text, non-integer text, or text outside the long range throws instead
        /// of reaching the SQL.
        /// </summary>
        private static string EnteroSql(string valor)
        {
            return long.Parse(valor, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            string str;
            // TextosVacios is evaluated only when the mode matches, because && short-circuits. If
            // it reports a missing field, nothing runs and the form stays open for correction.
            if ((this.m_funcion == Globales.m_agregar) && !this.TextosVacios())
            {
                // A key clash is a hard stop. A matching nombre plus rfc only asks the user
                // whether to go on.
                if (this.ExisteClaCliente())
                {
                    MessageBox.Show("No se pudo agregar el registro: Ya existe un cliente con la clave indicada.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (this.ExisteNomCliente())
                {
                    // Answering No leaves the dialog open with its data intact, and nothing is
                    // written.
                    if (MessageBox.Show("Ya existe un registro con el nombre:  '" + this.t_nombre.Text + "' y RFC: '" + this.t_rfc.Text + "'.\n ¿Desea continuar con el registro?", "Agregar cliente", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        str = "INSERT INTO clientes (clave,nombre,rfc,curp,direccion,localidad,estado) VALUES ('" + TextoSql(this.t_clave.Text) + "','" + TextoSql(this.t_nombre.Text) + "','" + TextoSql(this.t_rfc.Text) + "','" + TextoSql(this.t_curp.Text) + "','" + TextoSql(this.t_direccion.Text) + "','" + TextoSql(this.t_localidad.Text) + "','" + TextoSql(this.t_estado.Text) + "')";
                        AdministradorBD.EjecutarSql(str);
                        // Setting DialogResult before Close lets the caller tell a saved record
                        // from a cancelled one.
                        base.DialogResult = DialogResult.OK;
                        base.Close();
                    }
                }
                else
                {
                    str = "INSERT INTO clientes (clave,nombre,rfc,curp,direccion,localidad,estado) VALUES ('" + TextoSql(this.t_clave.Text) + "','" + TextoSql(this.t_nombre.Text) + "','" + TextoSql(this.t_rfc.Text) + "','" + TextoSql(this.t_curp.Text) + "','" + TextoSql(this.t_direccion.Text) + "','" + TextoSql(this.t_localidad.Text) + "','" + TextoSql(this.t_estado.Text) + "')";
                    AdministradorBD.EjecutarSql(str);
                    base.DialogResult = DialogResult.OK;
                    base.Close();
                }
            }
            if ((this.m_funcion == Globales.m_modificar) && !this.TextosVacios())
            {
                // In edit mode the key cannot change, so only the nombre plus rfc duplicate check
                // applies.
                if (this.ExisteNomCliente())
                {
                    if (MessageBox.Show("Ya existe un registro con el nombre:  '" + this.t_nombre.Text + "' y RFC: '" + this.t_rfc.Text + "'.\n ¿Desea continuar con la modificación?", "Modificar cliente", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        // The WHERE clause uses m_clave, the key passed in by the caller, not the
                        // text in t_clave.
                        str = "UPDATE clientes SET nombre='" + TextoSql(this.t_nombre.Text) + "',rfc='" + TextoSql(this.t_rfc.Text) + "',curp='" + TextoSql(this.t_curp.Text) + "',direccion='" + TextoSql(this.t_direccion.Text) + "',localidad='" + TextoSql(this.t_localidad.Text) + "',estado='" + TextoSql(this.t_estado.Text) + "' WHERE clave=" + EnteroSql(this.m_clave);
                        AdministradorBD.EjecutarSql(str);
                        base.DialogResult = DialogResult.OK;
                        base.Close();
                    }
                }
                else
                {
                    str = "UPDATE clientes SET nombre='" + TextoSql(this.t_nombre.Text) + "',rfc='" + TextoSql(this.t_rfc.Text) + "',curp='" + TextoSql(this.t_curp.Text) + "',direccion='" + TextoSql(this.t_direccion.Text) + "',localidad='" + TextoSql(this.t_localidad.Text) + "',estado='" + TextoSql(this.t_estado.Text) + "' WHERE clave=" + EnteroSql(this.m_clave);
                    AdministradorBD.EjecutarSql(str);
                    base.DialogResult = DialogResult.OK;
                    base.Close();
                }
            }
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Counts rows whose clave equals the typed key. It is reached only after TextosVacios has
        /// confirmed t_clave is not empty.
        /// </summary>
        private bool ExisteClaCliente()
        {
            return (((DataTable) function.inicia("SELECT * FROM clientes WHERE clave=" + EnteroSql(this.t_clave.Text), "clientes")).Rows.Count != 0);
        }

        /// <summary>
        /// In add mode any row with the same nombre and rfc counts as a duplicate. In edit mode the
        /// row with the current clave is excluded, so a record never matches itself.
        /// </summary>
        private bool ExisteNomCliente()
        {
            DataTable table;
            if (this.m_funcion == Globales.m_agregar)
            {
                table = (DataTable) function.inicia("SELECT * FROM clientes WHERE nombre='" + TextoSql(this.t_nombre.Text) + "' AND rfc='" + TextoSql(this.t_rfc.Text) + "'", "clientes");
                if (table.Rows.Count != 0)
                {
                    return true;
                }
                return false;
            }
            // t_clave is disabled in edit mode and holds m_clave, so this excludes the record
            // being edited.
            table = (DataTable) function.inicia("SELECT * FROM clientes WHERE clave<>" + EnteroSql(this.t_clave.Text) + " AND nombre='" + TextoSql(this.t_nombre.Text) + "' AND rfc='" + TextoSql(this.t_rfc.Text) + "'", "clientes");
            if (table.Rows.Count != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// In add mode the key box is pre-filled with the next free key but stays editable. In edit
        /// mode the caller's values are loaded and the key box is locked.
        /// </summary>
        private void fromAgregarCliente_Load(object sender, EventArgs e)
        {
            if (this.m_funcion == Globales.m_agregar)
            {
                // SigClaveCliente is called here only once, so a row added elsewhere while the
                // dialog is open can still take this key. ExisteClaCliente catches that case on
                // Aceptar.
                this.t_clave.Text = Convert.ToString(this.SigClaveCliente());
                this.t_clave.Enabled = true;
                this.t_clave.Focus();
            }
            if (this.m_funcion == Globales.m_modificar)
            {
                this.t_clave.Text = this.m_clave;
                this.t_clave.Enabled = false;
                this.t_nombre.Text = this.m_nombre;
                this.t_rfc.Text = this.m_rfc;
                this.t_curp.Text = this.m_curp;
                this.t_direccion.Text = this.m_direccion;
                this.t_localidad.Text = this.m_localidad;
                this.t_estado.Text = this.m_estado;
                this.t_nombre.Focus();
            }
        }

        /// <summary>
        /// Releases the designer's component container, if one was created, before the base Form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires every KeyPress and Leave handler. It also sets b_cancelar as
        /// CancelButton, so Esc closes the form with DialogResult.Cancel. With ControlBox off, the
        /// buttons and Esc are the only ways to close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(formAgregarCliente));
            this.b_cancelar = new Button();
            this.b_aceptar = new Button();
            this.t_clave = new TextBox();
            this.gb_datos = new GroupBox();
            this.t_curp = new TextBox();
            this.t_rfc = new TextBox();
            this.label1 = new Label();
            this.l_rfc = new Label();
            this.t_estado = new TextBox();
            this.l_estado = new Label();
            this.t_localidad = new TextBox();
            this.l_ciudad = new Label();
            this.t_direccion = new TextBox();
            this.l_direccion = new Label();
            this.t_nombre = new TextBox();
            this.l_nombre = new Label();
            this.l_clave = new Label();
            this.gb_datos.SuspendLayout();
            base.SuspendLayout();
            this.b_cancelar.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.b_cancelar, "b_cancelar");
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new EventHandler(this.b_cancelar_Click);
            resources.ApplyResources(this.b_aceptar, "b_aceptar");
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new EventHandler(this.b_aceptar_Click);
            resources.ApplyResources(this.t_clave, "t_clave");
            this.t_clave.Name = "t_clave";
            this.t_clave.KeyPress += new KeyPressEventHandler(this.t_clave_KeyPress);
            this.t_clave.Leave += new EventHandler(this.t_clave_Leave);
            this.gb_datos.Controls.Add(this.t_curp);
            this.gb_datos.Controls.Add(this.t_rfc);
            this.gb_datos.Controls.Add(this.label1);
            this.gb_datos.Controls.Add(this.l_rfc);
            this.gb_datos.Controls.Add(this.t_estado);
            this.gb_datos.Controls.Add(this.l_estado);
            this.gb_datos.Controls.Add(this.t_localidad);
            this.gb_datos.Controls.Add(this.l_ciudad);
            this.gb_datos.Controls.Add(this.t_direccion);
            this.gb_datos.Controls.Add(this.l_direccion);
            this.gb_datos.Controls.Add(this.t_nombre);
            this.gb_datos.Controls.Add(this.l_nombre);
            resources.ApplyResources(this.gb_datos, "gb_datos");
            this.gb_datos.Name = "gb_datos";
            this.gb_datos.TabStop = false;
            resources.ApplyResources(this.t_curp, "t_curp");
            this.t_curp.Name = "t_curp";
            this.t_curp.KeyPress += new KeyPressEventHandler(this.t_curp_KeyPress);
            this.t_curp.Leave += new EventHandler(this.t_curp_Leave);
            resources.ApplyResources(this.t_rfc, "t_rfc");
            this.t_rfc.Name = "t_rfc";
            this.t_rfc.KeyPress += new KeyPressEventHandler(this.t_rfc_KeyPress);
            this.t_rfc.Leave += new EventHandler(this.t_rfc_Leave);
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            resources.ApplyResources(this.l_rfc, "l_rfc");
            this.l_rfc.Name = "l_rfc";
            resources.ApplyResources(this.t_estado, "t_estado");
            this.t_estado.Name = "t_estado";
            this.t_estado.KeyPress += new KeyPressEventHandler(this.t_estado_KeyPress);
            this.t_estado.Leave += new EventHandler(this.t_estado_Leave);
            resources.ApplyResources(this.l_estado, "l_estado");
            this.l_estado.Name = "l_estado";
            resources.ApplyResources(this.t_localidad, "t_localidad");
            this.t_localidad.Name = "t_localidad";
            this.t_localidad.KeyPress += new KeyPressEventHandler(this.t_localidad_KeyPress);
            this.t_localidad.Leave += new EventHandler(this.t_localidad_Leave);
            resources.ApplyResources(this.l_ciudad, "l_ciudad");
            this.l_ciudad.Name = "l_ciudad";
            resources.ApplyResources(this.t_direccion, "t_direccion");
            this.t_direccion.Name = "t_direccion";
            this.t_direccion.KeyPress += new KeyPressEventHandler(this.t_direccion_KeyPress);
            this.t_direccion.Leave += new EventHandler(this.t_direccion_Leave);
            resources.ApplyResources(this.l_direccion, "l_direccion");
            this.l_direccion.Name = "l_direccion";
            resources.ApplyResources(this.t_nombre, "t_nombre");
            this.t_nombre.Name = "t_nombre";
            this.t_nombre.KeyPress += new KeyPressEventHandler(this.t_nombre_KeyPress);
            this.t_nombre.Leave += new EventHandler(this.t_nombre_Leave);
            resources.ApplyResources(this.l_nombre, "l_nombre");
            this.l_nombre.Name = "l_nombre";
            resources.ApplyResources(this.l_clave, "l_clave");
            this.l_clave.Name = "l_clave";
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.b_cancelar;
            base.ControlBox = false;
            base.Controls.Add(this.b_cancelar);
            base.Controls.Add(this.b_aceptar);
            base.Controls.Add(this.t_clave);
            base.Controls.Add(this.gb_datos);
            base.Controls.Add(this.l_clave);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "formAgregarCliente";
            base.Load += new EventHandler(this.fromAgregarCliente_Load);
            this.gb_datos.ResumeLayout(false);
            this.gb_datos.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void t_clave_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter or Globales.FLECHA_ABA moves to the name field. Every other key is left to
            // function.SoloEnteros, which receives the event arguments.
            if ((e.KeyChar == Globales.ENTER) || (e.KeyChar == Globales.FLECHA_ABA))
            {
                this.t_nombre.Focus();
            }
            else
            {
                function.SoloEnteros(sender, e);
            }
        }

        private void t_clave_Leave(object sender, EventArgs e)
        {
            // Clears the key when it does not parse as a double or falls outside the Globales long
            // bounds. The empty box then makes TextosVacios block Aceptar. An empty box is left as
            // it is.
            if (this.t_clave.Text != "")
            {
                double num;
                // double.TryParse uses the current culture, so accepted separators follow the
                // machine's regional settings.
                if (!double.TryParse(this.t_clave.Text, out num) || (num < Globales.m_MinEnteroLong) || (num > Globales.m_MaxEnteroLong))
                {
                    this.t_clave.Text = "";
                }
            }
        }

        private void t_curp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Globales.ENTER == e.KeyChar)
            {
                this.t_direccion.Focus();
            }
            else
            {
                // The character returned by function.str_len replaces the typed one. Each field
                // passes its own limit; this one passes 0x13.
                e.KeyChar = function.str_len(this.t_curp.Text, 0x13, e.KeyChar);
            }
        }

        private void t_curp_Leave(object sender, EventArgs e)
        {
            // On leaving the field, its text is replaced with whatever function.formato_textbox
            // returns. The same happens in every free-text field below, so saved values are the
            // reformatted ones.
            this.t_curp.Text = function.formato_textbox(this.t_curp.Text);
        }

        private void t_direccion_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Globales.ENTER == e.KeyChar)
            {
                this.t_localidad.Focus();
            }
            else
            {
                // Direccion and nombre both pass 0x65 as the limit to function.str_len.
                e.KeyChar = function.str_len(this.t_direccion.Text, 0x65, e.KeyChar);
            }
        }

        private void t_direccion_Leave(object sender, EventArgs e)
        {
            this.t_direccion.Text = function.formato_textbox(this.t_direccion.Text);
        }

        private void t_estado_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Globales.ENTER == e.KeyChar)
            {
                // Estado is the last field, so Enter moves to Aceptar rather than to another text
                // box.
                this.b_aceptar.Focus();
            }
            else
            {
                e.KeyChar = function.str_len(this.t_estado.Text, 0x15, e.KeyChar);
            }
        }

        private void t_estado_Leave(object sender, EventArgs e)
        {
            this.t_estado.Text = function.formato_textbox(this.t_estado.Text);
        }

        private void t_localidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Globales.ENTER == e.KeyChar)
            {
                this.t_estado.Focus();
            }
            else
            {
                e.KeyChar = function.str_len(this.t_localidad.Text, 0x1f, e.KeyChar);
            }
        }

        private void t_localidad_Leave(object sender, EventArgs e)
        {
            this.t_localidad.Text = function.formato_textbox(this.t_localidad.Text);
        }

        private void t_nombre_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Globales.ENTER == e.KeyChar)
            {
                this.t_rfc.Focus();
            }
            else
            {
                e.KeyChar = function.str_len(this.t_nombre.Text, 0x65, e.KeyChar);
            }
        }

        private void t_nombre_Leave(object sender, EventArgs e)
        {
            this.t_nombre.Text = function.formato_textbox(this.t_nombre.Text);
        }

        private void t_rfc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Globales.ENTER == e.KeyChar)
            {
                this.t_curp.Focus();
            }
            else
            {
                // RFC passes the limit 14 to function.str_len.
                e.KeyChar = function.str_len(this.t_rfc.Text, 14, e.KeyChar);
            }
        }

        private void t_rfc_Leave(object sender, EventArgs e)
        {
            this.t_rfc.Text = function.formato_textbox(this.t_rfc.Text);
        }

        /// <summary>
        /// Proposes one more than the current highest clave in clientes, for example 58 when the
        /// highest is 57.
        /// </summary>
        private int SigClaveCliente()
        {
            return (AdministradorBD.Maximo("clientes", "clave") + 1);
        }

        /// <summary>
        /// Checks nombre before clave, so only the first missing field is reported per click.
        /// Returns true to mean "something is missing".
        /// </summary>
        private bool TextosVacios()
        {
            if (this.t_nombre.Text == "")
            {
                MessageBox.Show("Error: debe especificar el campo nombre", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return true;
            }
            if (this.t_clave.Text == "")
            {
                MessageBox.Show("Error: debe especificar el campo clave", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Selects add or edit behaviour in Load, in Aceptar, and in ExisteNomCliente. It must be
        /// set before the form is shown.
        /// </summary>
        public string m_funcion
        {
            get { return  this.mp_funcion;}
            set { this.mp_funcion = value; }
        }
    }
}
