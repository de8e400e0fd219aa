/*
 * Adds or edits one row of the proveedores table through a modal dialog. The caller sets m_funcion
 * to Globales.m_agregar or Globales.m_modificar and, when editing, fills the public m_ fields
 * before showing the form. Load then either proposes the next key or copies those fields into the
 * text boxes. While the user types, the KeyPress handlers cap lengths and move focus on Enter, and
 * the Leave handlers reformat each box. Aceptar checks required fields and duplicates, then builds
 * an INSERT or UPDATE with quotes escaped by TextoSql, runs it through
 * AdministradorBD.EjecutarSql, sets DialogResult to OK and closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;

namespace MiviTra
{
    /// <summary>
    /// Formulario para agregar o modificar proveedores.
    /// </summary>
    public class formAgregarProveedor : Form
    {
        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.TextBox t_clave;
        private System.Windows.Forms.GroupBox gb_datos;
        private System.Windows.Forms.TextBox t_curp;
        private System.Windows.Forms.TextBox t_rfc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label l_rfc;
        private System.Windows.Forms.TextBox t_estado;
        private System.Windows.Forms.Label l_estado;
        private System.Windows.Forms.TextBox t_localidad;
        private System.Windows.Forms.Label l_ciudad;
        private System.Windows.Forms.TextBox t_direccion;
        private System.Windows.Forms.Label l_direccion;
        private System.Windows.Forms.TextBox t_nombre;
        private System.Windows.Forms.Label l_nombre;
        private System.Windows.Forms.Label l_clave;
        private System.ComponentModel.IContainer components = null;

        //Definición de las variables que recibirá el programa el lamar al formulario
        private string mp_funcion;
        /// <summary>
        /// Selects the form's mode. Load and b_aceptar_Click both compare it with
        /// Globales.m_agregar and Globales.m_modificar, so any other value leaves the boxes empty
        /// and makes Aceptar do nothing.
        /// </summary>
        public string m_funcion
        {
            get
            {
                return mp_funcion;
            }
            set
            {
                mp_funcion = value;
            }
        }

        /// <summary>
        /// These fields are read only in modify mode. Load copies them into the boxes, and m_clave
        /// is also appended unquoted after "WHERE clave=" in both UPDATE statements, so it must
        /// hold the numeric key of the row being edited.
        /// </summary>
        public string m_clave;
        public string m_nombre;
        public string m_rfc;
        public string m_curp;
        public string m_direccion;
        public string m_localidad;
        public string m_estado;

        public formAgregarProveedor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The two ifs are independent, and only one of them can match a given m_funcion.
        /// </summary>
        private void formAgregarProveedor_Load(object sender, System.EventArgs e)
        {
            if (m_funcion==Globales.m_agregar)
            { //AGREGAR 
                // Proposes the highest stored key plus one; for example, if the largest clave is
                // 41, the box shows 42. The box stays editable, which is why Aceptar checks the
                // key again with ExisteClaProveedor.
                t_clave.Text = Convert.ToString(SigClaveProveedor());
                t_clave.Enabled = true;
                t_clave.Focus();
            }
            if (m_funcion==Globales.m_modificar)
            { //MODIFICAR PROVEEDOR
                t_clave.Text = m_clave;
                // The key is locked while editing because the UPDATE matches on m_clave, not on
                // t_clave, so a changed key would have no effect.
                t_clave.Enabled = false;
                t_nombre.Text = m_nombre;
                t_rfc.Text = m_rfc;
                t_curp.Text = m_curp;
                t_direccion.Text = m_direccion;
                t_localidad.Text = m_localidad;
                t_estado.Text = m_estado;
                t_nombre.Focus();
            }
        }

        /// <summary>
        /// In add mode the checks run in order: empty fields, an existing key (which stops with an
        /// error), then a matching name and RFC (which asks the user). Modify mode skips the key
        /// check. Any path that does not reach EjecutarSql keeps the form open with its data.
        /// </summary>
        private void b_aceptar_Click(object sender, System.EventArgs e)
        {
            string insercionSql;
            if (m_funcion == Globales.m_agregar )
            { //AGREGAR PROVEEDOR
                // TextosVacios shows its own error message, so this branch does nothing when it
                // returns true.
                if (TextosVacios() == false)
                {
                    if (ExisteClaProveedor() == false)
                    { //si la clave del proveedor no existe
                        if (ExisteNomProveedor() == true)
                        { //si el proveedor existe
                            // Answering No leaves the form open and unchanged, so the user can
                            // correct the name or RFC and press Aceptar again.
                            if (MessageBox.Show("Ya existe un registro con el nombre:  '" + t_nombre.Text + "' y RFC: '" + t_rfc.Text + "'.\n ¿Desea continuar con el registro?", "Agregar proveedor", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                insercionSql = "INSERT INTO proveedores (clave,"+
                                                                        "nombre,"+
                                                                        "rfc,"+
                                                                        "curp,"+
                                                                        "direccion,"+
                                                                        "localidad,"+
                                                                        "estado) VALUES ('" +
                                                               TextoSql(t_clave.Text) + "','" +
                                                               TextoSql(t_nombre.Text) + "','" +
                                                               TextoSql(t_rfc.Text) + "','" +
                                                               TextoSql(t_curp.Text) + "','" +
                                                               TextoSql(t_direccion.Text) + "','" +
                                                               TextoSql(t_localidad.Text) + "','" +
                                                               TextoSql(t_estado.Text) + "')";
                                AdministradorBD.EjecutarSql(insercionSql);
                                // DialogResult is set to OK before Close so a caller using
                                // ShowDialog can tell that a row was written. The Cancelar button
                                // instead returns Cancel through its own DialogResult.
                                DialogResult = DialogResult.OK;
                                this.Close();
                            }
                        }
                        else
                        { //si no existe el proveedor
                            insercionSql = "INSERT INTO proveedores (clave," +
                                                                    "nombre," +
                                                                    "rfc," +
                                                                    "curp," +
                                                                    "direccion," +
                                                                    "localidad," +
                                                                    "estado) VALUES ('" +
                                                                    TextoSql(t_clave.Text) + "','" +
                                                                    TextoSql(t_nombre.Text) + "','" +
                                                                    TextoSql(t_rfc.Text) + "','" +
                                                                    TextoSql(t_curp.Text) + "','" +
                                                                    TextoSql(t_direccion.Text) + "','" +
                                                                    TextoSql(t_localidad.Text) + "','" +
                                                                    TextoSql(t_estado.Text) + "')";
                            AdministradorBD.EjecutarSql(insercionSql);
                            DialogResult = DialogResult.OK;
                            this.Close();
                        }
                    }
                    else
                    { //LA CLAVE DEL PROVEEDOR YA EXISTE, MANDAR MENSAJE
                        MessageBox.Show("No se pudo agregar el registro: Ya existe un proveedor con la clave indicada.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            if (m_funcion == Globales.m_modificar )
            { //MODIFICAR PROVEEDOR
                if (TextosVacios() == false)
                {
                    if (ExisteNomProveedor() == true)
                    { //si el proveedor existe
                        if (MessageBox.Show("Ya existe un registro con el nombre:  '" + t_nombre.Text + "' y RFC: '" + t_rfc.Text + "'.\n ¿Desea continuar con la modificación?", "Modificar proveedor", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            // The SET list leaves out clave, so editing never changes a supplier's
                            // key.
                            insercionSql = "UPDATE proveedores SET nombre='" + TextoSql(t_nombre.Text) + "'," +
                                                                  "rfc='" + TextoSql(t_rfc.Text) + "'," +
                                                                  "curp='" + TextoSql(t_curp.Text) + "'," +
                                                                  "direccion='" + TextoSql(t_direccion.Text) + "'," +
                                                                  "localidad='" + TextoSql(t_localidad.Text) + "'," +
                                                                  "estado='" + TextoSql(t_estado.Text) + "'" +
                                                                  " WHERE clave=" + m_clave;
                            AdministradorBD.EjecutarSql(insercionSql);
                            DialogResult = DialogResult.OK;
                            this.Close();
                        }
                    }
                    else
                    { //si no existe el proveedor
                        insercionSql = "UPDATE proveedores SET nombre='" + TextoSql(t_nombre.Text) + "'," +
                                                                  "rfc='" + TextoSql(t_rfc.Text) + "'," +
                                                                  "curp='" + TextoSql(t_curp.Text) + "'," +
                                                                  "direccion='" + TextoSql(t_direccion.Text) + "'," +
                                                                  "localidad='" + TextoSql(t_localidad.Text) + "'," +
                                                                  "estado='" + TextoSql(t_estado.Text) + "'" +
                                                                  " WHERE clave=" + m_clave;
                        AdministradorBD.EjecutarSql(insercionSql);
                        DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its SQL literal; for example, O'Neil
        /// becomes O''Neil. A null value becomes an empty string. Only text values pass through
        /// here; the numeric clave is concatenated as it is.
        /// </summary>
        private static string TextoSql(string valor)
        { //duplica las comillas simples para usar el texto dentro de una cadena SQL
            return valor == null ? "" : valor.Replace("'", "''");
        }

        /// <summary>
        /// Depends on AdministradorBD.Maximo returning the current largest clave as an int.
        /// </summary>
        private int SigClaveProveedor()
        { //Siguiente clave del catálogo de proveedores
            return AdministradorBD.Maximo("proveedores", "clave") + 1;
        }

        /// <summary>
        /// Each Leave handler replaces the box's text with the result of function.formato_textbox.
        /// Clicking Aceptar moves focus to the button and fires Leave first, so the SQL reads the
        /// reformatted text.
        /// </summary>
        private void t_nombre_Leave(object sender, System.EventArgs e)
        {
            t_nombre.Text = MiviTra.function.formato_textbox(t_nombre.Text);
        }

        private void t_rfc_Leave(object sender, System.EventArgs e)
        {
            t_rfc.Text = MiviTra.function.formato_textbox(t_rfc.Text);
        }

        private void t_curp_Leave(object sender, System.EventArgs e)
        {
            t_curp.Text = MiviTra.function.formato_textbox(t_curp.Text);
        }

        private void t_direccion_Leave(object sender, System.EventArgs e)
        {
            t_direccion.Text = MiviTra.function.formato_textbox(t_direccion.Text);
        }

        private void t_localidad_Leave(object sender, System.EventArgs e)
        {
            t_localidad.Text = MiviTra.function.formato_textbox(t_localidad.Text);
        }
        
        private void t_estado_Leave(object sender, System.EventArgs e)
        {
            t_estado.Text = MiviTra.function.formato_textbox(t_estado.Text);
        }

        //Apartado para máscaras de entrada
        private void t_nombre_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus along the chain nombre, rfc, curp, direccion, localidad, estado,
            // then Aceptar. Every other key goes through function.str_len with a limit one above
            // the box's MaxLength: 101 here against 100, and likewise 14/13, 19/18, 101/100, 31/30
            // and 21/20 for the boxes that follow.
            if ('\r' == e.KeyChar) t_rfc.Focus();
            else e.KeyChar = MiviTra.function.str_len(t_nombre.Text, 101, e.KeyChar);
        }

        private void t_rfc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar) t_curp.Focus();
            else e.KeyChar = MiviTra.function.str_len(t_rfc.Text, 14, e.KeyChar);
        }

        private void t_curp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar) t_direccion.Focus();
            else e.KeyChar = MiviTra.function.str_len(t_curp.Text, 19, e.KeyChar);
        }

        private void t_direccion_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar) t_localidad.Focus();
            else e.KeyChar = MiviTra.function.str_len(t_direccion.Text, 101, e.KeyChar);
        }

        private void t_localidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar) t_estado.Focus();
            else e.KeyChar = MiviTra.function.str_len(t_localidad.Text, 31, e.KeyChar);
        }

        private void t_estado_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)  b_aceptar.Focus();
            else e.KeyChar = MiviTra.function.str_len(t_estado.Text, 21, e.KeyChar);
        }
                
        /// <summary>
        /// Only the first missing field is reported: the name is checked before the key. Text made
        /// only of spaces does not count as empty.
        /// </summary>
        private bool TextosVacios()
        { //devuelve true si hay textos vacios
            if (t_nombre.Text == "")
            { //el nombre no puede estar vacio
                MessageBox.Show("Error: debe especificar el campo nombre", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            else if (t_clave.Text == "")
            { //la clave no puede estar vacia
                MessageBox.Show("Error: debe especificar el campo clave", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Looks for another row with exactly the same name and RFC. In modify mode the condition
        /// clave&lt;&gt;t_clave.Text excludes the row being edited, so it cannot match itself.
        /// t_clave.Text is concatenated unquoted, so it must be numeric; SoloEnteros and
        /// t_clave_Leave keep it that way.
        /// </summary>
        private bool ExisteNomProveedor()
        { //devuelve true si el proveedor existe
            DataTable dt;
            if (m_funcion == Globales.m_agregar) {
                dt = (DataTable)MiviTra.function.inicia("SELECT * FROM proveedores WHERE nombre='" + TextoSql(t_nombre.Text) + "' AND rfc='" +  TextoSql(t_rfc.Text) + "'", "proveedores"); 
                if (dt.Rows.Count != 0) return true;
                else return false;
            }
            else
            {
                dt = (DataTable)MiviTra.function.inicia("SELECT * FROM proveedores WHERE clave<>" + t_clave.Text + " AND nombre='" + TextoSql(t_nombre.Text) + "' AND rfc='" + TextoSql(t_rfc.Text) + "'", "proveedores"); 
                if (dt.Rows.Count != 0) return true;
                else return false;
            }
        }

        /// <summary>
        /// The key is inserted unquoted, so this depends on t_clave holding an integer.
        /// TextosVacios has already rejected an empty key before this runs.
        /// </summary>
        private bool ExisteClaProveedor()
        { //devuelve true si la clave del proveedor existe
            DataTable dt = (DataTable)MiviTra.function.inicia("SELECT * FROM proveedores WHERE clave=" + t_clave.Text, "proveedores");
            if (dt.Rows.Count != 0) return true;
            else return false;
        }

        /// <summary>
        /// b_cancelar is also the form's CancelButton, and its DialogResult is Cancel, so both Esc
        /// and this button close the form with Cancel. With ControlBox off, these two buttons are
        /// the only ways to close it.
        /// </summary>
        private void b_cancelar_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Every keystroke in the key box goes to function.SoloEnteros, which can change or reject
        /// e.
        /// </summary>
        private void t_clave_KeyPress(object sender, KeyPressEventArgs e)
        {
            MiviTra.function.SoloEnteros(sender, e);
        }

        /// <summary>
        /// An empty key is left alone here, and TextosVacios rejects it later.
        /// </summary>
        private void t_clave_Leave(object sender, System.EventArgs e)
        {
            if (t_clave.Text != "")
            {
                // Clears the key if it does not parse as a number or falls outside
                // Globales.m_MinEnteroLong..m_MaxEnteroLong. A cleared key then fails TextosVacios
                // when Aceptar is pressed.
                if (!MiviTra.function.isDouble(t_clave.Text) || (Convert.ToDouble(t_clave.Text) < Globales.m_MinEnteroLong) ||
                     (Convert.ToDouble(t_clave.Text) > Globales.m_MaxEnteroLong))
                    t_clave.Text = "";
            }
        }


        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal does any work.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms
        /// <summary>
        /// Sets the tab order from t_nombre (1) through t_estado (6), b_aceptar (7) and b_cancelar
        /// (8). It also wires every KeyPress and Leave handler, so a renamed handler must be
        /// renamed here too.
        /// </summary>
        private void InitializeComponent()
        {
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.t_clave = new System.Windows.Forms.TextBox();
            this.gb_datos = new System.Windows.Forms.GroupBox();
            this.t_curp = new System.Windows.Forms.TextBox();
            this.t_rfc = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.l_rfc = new System.Windows.Forms.Label();
            this.t_estado = new System.Windows.Forms.TextBox();
            this.l_estado = new System.Windows.Forms.Label();
            this.t_localidad = new System.Windows.Forms.TextBox();
            this.l_ciudad = new System.Windows.Forms.Label();
            this.t_direccion = new System.Windows.Forms.TextBox();
            this.l_direccion = new System.Windows.Forms.Label();
            this.t_nombre = new System.Windows.Forms.TextBox();
            this.l_nombre = new System.Windows.Forms.Label();
            this.l_clave = new System.Windows.Forms.Label();
            this.gb_datos.SuspendLayout();
            this.SuspendLayout();
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Location = new System.Drawing.Point(323, 250);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(86, 23);
            this.b_cancelar.TabIndex = 8;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(158, 250);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(86, 23);
            this.b_aceptar.TabIndex = 7;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // t_clave
            // 
            this.t_clave.Location = new System.Drawing.Point(77, 15);
            this.t_clave.MaxLength = 10;
            this.t_clave.Name = "t_clave";
            this.t_clave.Size = new System.Drawing.Size(82, 20);
            this.t_clave.TabIndex = 20;
            this.t_clave.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_clave_KeyPress);
            this.t_clave.Leave += new System.EventHandler(this.t_clave_Leave);
            // 
            // gb_datos
            // 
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
            this.gb_datos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_datos.Location = new System.Drawing.Point(15, 51);
            this.gb_datos.Name = "gb_datos";
            this.gb_datos.Size = new System.Drawing.Size(537, 175);
            this.gb_datos.TabIndex = 22;
            this.gb_datos.TabStop = false;
            // 
            // t_curp
            // 
            this.t_curp.Location = new System.Drawing.Point(350, 48);
            this.t_curp.MaxLength = 18;
            this.t_curp.Name = "t_curp";
            this.t_curp.Size = new System.Drawing.Size(175, 21);
            this.t_curp.TabIndex = 3;
            this.t_curp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_curp_KeyPress);
            this.t_curp.Leave += new System.EventHandler(this.t_curp_Leave);
            // 
            // t_rfc
            // 
            this.t_rfc.Location = new System.Drawing.Point(100, 48);
            this.t_rfc.MaxLength = 13;
            this.t_rfc.Name = "t_rfc";
            this.t_rfc.Size = new System.Drawing.Size(135, 21);
            this.t_rfc.TabIndex = 2;
            this.t_rfc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_rfc_KeyPress);
            this.t_rfc.Leave += new System.EventHandler(this.t_rfc_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(292, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 15);
            this.label1.TabIndex = 14;
            this.label1.Text = "CURP";
            // 
            // l_rfc
            // 
            this.l_rfc.AutoSize = true;
            this.l_rfc.Location = new System.Drawing.Point(16, 51);
            this.l_rfc.Name = "l_rfc";
            this.l_rfc.Size = new System.Drawing.Size(40, 15);
            this.l_rfc.TabIndex = 14;
            this.l_rfc.Text = "R.F.C.";
            // 
            // t_estado
            // 
            this.t_estado.Location = new System.Drawing.Point(100, 132);
            this.t_estado.MaxLength = 20;
            this.t_estado.Name = "t_estado";
            this.t_estado.Size = new System.Drawing.Size(229, 21);
            this.t_estado.TabIndex = 6;
            this.t_estado.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_estado_KeyPress);
            this.t_estado.Leave += new System.EventHandler(this.t_estado_Leave);
            // 
            // l_estado
            // 
            this.l_estado.AutoSize = true;
            this.l_estado.Location = new System.Drawing.Point(16, 135);
            this.l_estado.Name = "l_estado";
            this.l_estado.Size = new System.Drawing.Size(45, 15);
            this.l_estado.TabIndex = 10;
            this.l_estado.Text = "Estado";
            // 
            // t_localidad
            // 
            this.t_localidad.Location = new System.Drawing.Point(100, 106);
            this.t_localidad.MaxLength = 30;
            this.t_localidad.Name = "t_localidad";
            this.t_localidad.Size = new System.Drawing.Size(229, 21);
            this.t_localidad.TabIndex = 5;
            this.t_localidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_localidad_KeyPress);
            this.t_localidad.Leave += new System.EventHandler(this.t_localidad_Leave);
            // 
            // l_ciudad
            // 
            this.l_ciudad.AutoSize = true;
            this.l_ciudad.Location = new System.Drawing.Point(16, 109);
            this.l_ciudad.Name = "l_ciudad";
            this.l_ciudad.Size = new System.Drawing.Size(61, 15);
            this.l_ciudad.TabIndex = 8;
            this.l_ciudad.Text = "Localidad";
            // 
            // t_direccion
            // 
            this.t_direccion.Location = new System.Drawing.Point(100, 80);
            this.t_direccion.MaxLength = 100;
            this.t_direccion.Name = "t_direccion";
            this.t_direccion.Size = new System.Drawing.Size(425, 21);
            this.t_direccion.TabIndex = 4;
            this.t_direccion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_direccion_KeyPress);
            this.t_direccion.Leave += new System.EventHandler(this.t_direccion_Leave);
            // 
            // l_direccion
            // 
            this.l_direccion.AutoSize = true;
            this.l_direccion.Location = new System.Drawing.Point(16, 83);
            this.l_direccion.Name = "l_direccion";
            this.l_direccion.Size = new System.Drawing.Size(59, 15);
            this.l_direccion.TabIndex = 6;
            this.l_direccion.Text = "Dirección";
            // 
            // t_nombre
            // 
            this.t_nombre.Location = new System.Drawing.Point(100, 19);
            this.t_nombre.MaxLength = 100;
            this.t_nombre.Name = "t_nombre";
            this.t_nombre.Size = new System.Drawing.Size(425, 21);
            this.t_nombre.TabIndex = 1;
            this.t_nombre.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_nombre_KeyPress);
            this.t_nombre.Leave += new System.EventHandler(this.t_nombre_Leave);
            // 
            // l_nombre
            // 
            this.l_nombre.AutoSize = true;
            this.l_nombre.Location = new System.Drawing.Point(16, 22);
            this.l_nombre.Name = "l_nombre";
            this.l_nombre.Size = new System.Drawing.Size(52, 15);
            this.l_nombre.TabIndex = 3;
            this.l_nombre.Text = "Nombre";
            // 
            // l_clave
            // 
            this.l_clave.AutoSize = true;
            this.l_clave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_clave.Location = new System.Drawing.Point(12, 18);
            this.l_clave.Name = "l_clave";
            this.l_clave.Size = new System.Drawing.Size(37, 15);
            this.l_clave.TabIndex = 21;
            this.l_clave.Text = "Clave";
            // 
            // formAgregarProveedor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(567, 290);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.t_clave);
            this.Controls.Add(this.gb_datos);
            this.Controls.Add(this.l_clave);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "formAgregarProveedor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datos del proveedor";
            this.Load += new System.EventHandler(this.formAgregarProveedor_Load);
            this.gb_datos.ResumeLayout(false);
            this.gb_datos.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
