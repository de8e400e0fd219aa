/*
 * Adds or edits one row of the cuentas table through a modal dialog. On load it reads the level-1
 * and level-2 account lengths from the first empresa row and binds the grouping-code combo to the
 * codigoagrupador table. In modify mode it then fills the controls from the public m_ fields the
 * caller set before showing the form. The grouping-code textbox and the combo are kept in step
 * both ways: picking a description writes its code, and leaving the code box looks up its
 * description. On Aceptar, TextosVacios copies the controls into the m_ fields and validates them,
 * then a level-2 account's grouping code is checked against its parent, a duplicate description
 * asks for confirmation, and an INSERT or UPDATE runs before closing with DialogResult.OK.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MiviTra
{
    public partial class formCatalogoCuentasAgregar : Form
    {
        /// <summary>
        /// Selects the mode and is compared with Globales.m_agregar and Globales.m_modificar in
        /// Load, Aceptar and ExisteDescCuenta; with the empty default, neither Load nor Aceptar
        /// does any mode-specific work.
        /// </summary>
        public string m_funcion = "";
        /// <summary>
        /// In modify mode the caller supplies m_descripcion, m_naturaleza ("A" or "D"),
        /// m_codigoagrupador and m_cuenta; TextosVacios later overwrites them from the controls,
        /// and the SQL statements read them from here.
        /// </summary>
        public string m_descripcion;
        /// <summary>
        /// Level written with the account, as "1" or "2"; in add mode it is derived from the
        /// account length, in modify mode only the caller's value is used.
        /// </summary>
        public string m_nivel;
        public string m_naturaleza;
        public string m_inicial;
        public string m_cargos;
        public string m_abonos;
        public string m_saldo;
        public string m_codigoagrupador;

        /// <summary>
        /// Bound as the combo's DataSource in codigoagrupador order, so a combo index is also a row
        /// index of this table.
        /// </summary>
        DataTable m_tbcodigos;
        /// <summary>
        /// Lengths of the level-1 prefix and the level-2 suffix; with 4 and 4, only 4-character and
        /// 8-character accounts are accepted. They stay 0 when the empresa query returns null.
        /// </summary>
        int m_longcuentaniv1 = 0;
        int m_longcuentaniv2 = 0;
        public string m_cuenta = "";

        public formCatalogoCuentasAgregar()
        {
            InitializeComponent();
        }

        private void formAgregarCuenta_Load(object sender, EventArgs e)
        {
            DataTable lt_temp = (DataTable)function.inicia("SELECT * from empresa", "contribuyente");
            if (lt_temp != null)
            {
                m_longcuentaniv1 = Convert.ToInt32(lt_temp.Rows[0]["nivel1"].ToString());
                m_longcuentaniv2 = Convert.ToInt32(lt_temp.Rows[0]["nivel2"].ToString());
            }
            // The combo must be bound before the modify branch, because BuscarCodigo looks up the
            // description in m_tbcodigos.
            LlenaCmbcodigo();

            if (m_funcion == Globales.m_agregar)
            {
                // Index 0 is "Acreedor", the default nature for a new account.
                t_naturaleza.SelectedIndex = 0;
            }
            if (m_funcion == Globales.m_modificar)
            {
                // The account number is the key in the UPDATE's WHERE clause, so it cannot be
                // edited.
                t_cuenta.Enabled = false;
                t_cuenta.Text = m_cuenta;
                t_descripcion.Text = m_descripcion;
                // The stored letter is turned back into the list text; any other value leaves the
                // list unselected.
                if (m_naturaleza == "A") t_naturaleza.Text = "Acreedor";
                if (m_naturaleza == "D") t_naturaleza.Text = "Deudor";
                t_codigoagrupador.Text = m_codigoagrupador;
                BuscarCodigo();//busca el código para ingresarlo en la descripción
            }
        }

        /// <summary>
        /// DisplayMember and ValueMember are set before DataSource so the binding uses them. On an
        /// exception only a message is shown and m_tbcodigos may remain unset.
        /// </summary>
        private void LlenaCmbcodigo()
        {
            t_coddescripcion.DisplayMember = "descripcion";

            try
            {
                t_coddescripcion.ValueMember = "codigoagrupador";
                m_tbcodigos = (DataTable)function.inicia("SELECT * FROM codigoagrupador ORDER BY codigoagrupador", "codigoagrupador");
                t_coddescripcion.DataSource = m_tbcodigos;
            }
            catch (Exception e)
            {
                MessageBox.Show("Error: " + e.Message);
            }
        }

        private void t_coddescripcion_SelectedIndexChanged(object sender, EventArgs e)
        {//al seleccionar una descripción le cambia a código
            // SelectedIndex is -1 when nothing is selected, so there is no row to read.
            if (t_coddescripcion.SelectedIndex >= 0)
                t_codigoagrupador.Text = m_tbcodigos.Rows[t_coddescripcion.SelectedIndex]["codigoagrupador"].ToString();
        }

        private void t_codigoagrupador_Leave(object sender, EventArgs e)
        {//al salir en el código
            // With no grouping codes loaded there is nothing to sync.
            if (m_tbcodigos.Rows.Count > 0)
            {
                // An empty code box is refilled from the current combo row. Setting -1 and then
                // the old index makes SelectedIndexChanged fire, since assigning the same index
                // again would not raise it.
                if (t_codigoagrupador.Text == "")
                {
                    int l_temp = t_coddescripcion.SelectedIndex;
                    t_coddescripcion.SelectedIndex = -1;
                    t_coddescripcion.SelectedIndex = l_temp;
                }
                else
                    BuscarCodigo();
            }
        }

        private void BuscarCodigo()
        {//se busca el código en la descripción
            if (t_coddescripcion.Items.Count > 0)
            {
                // Exact text match with quotes doubled for the filter expression, so "101" and
                // "101.0" are different codes.
                DataRow[] l_filtro = m_tbcodigos.Select("codigoagrupador='" + t_codigoagrupador.Text.Replace("'", "''") + "'");
                if (l_filtro.Length > 0)
                {
                    t_coddescripcion.Text = l_filtro[0]["descripcion"].ToString();
                }
                else
                {
                    // When the code is not found, a message is shown and the reselect trick
                    // restores the box to the code of the current combo row before focus returns
                    // to it.
                    if (t_coddescripcion.Text != "")
                    {
                        System.Windows.Forms.MessageBox.Show("Error: no existe un registro con la cuenta indicada", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        int l_temp = t_coddescripcion.SelectedIndex;
                        t_coddescripcion.SelectedIndex = -1;
                        t_coddescripcion.SelectedIndex = l_temp;
                        t_codigoagrupador.Focus();
                    }
                }
            }
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            DataTable lt_dt;
            if (m_funcion == Globales.m_agregar)
            {
                if (!TextosVacios())
                {
                    //se valida si la cuenta capturada ya existe
                    if (ExisteCodCuenta() == false)
                    {
                        //se identifica el nivel de la cuenta
                        if (t_cuenta.Text.Length == m_longcuentaniv1) m_nivel = "1";
                        else if (t_cuenta.Text.Length == m_longcuentaniv1 + m_longcuentaniv2) m_nivel = "2";

                        //si es nivel 2, se ve si el código agrupador es igual en la principal
                        lt_dt = null;
                        // m_nivel was just derived from the length: with lengths 4 and 4, "1101"
                        // gives "1" and "11010001" gives "2"; t_cuenta_Leave has already emptied
                        // any other length.
                        if (m_nivel == "2")
                        {
                            // The parent account is the first m_longcuentaniv1 characters of the
                            // new account.
                            lt_dt = (DataTable)function.inicia("SELECT * from cuentas where cuenta='" + function.FormatoCadenaSQL(t_cuenta.Text.Substring(0, m_longcuentaniv1)) + "'", "cuentas");
                            if (lt_dt != null)
                            {
                                if (lt_dt.Rows.Count > 0)
                                {
                                    // Only integer parts are compared: a parent with "102.01" and
                                    // a child with "102.05" both floor to 102 and pass, while a
                                    // child with "103" is rejected.
                                    double l_cagrupador_origen = Math.Floor(Convert.ToDouble(lt_dt.Rows[0]["codigoagrupador"].ToString()));
                                    double l_cagrupador_dest = Math.Floor(Convert.ToDouble(t_codigoagrupador.Text));
                                    if (l_cagrupador_origen != l_cagrupador_dest)
                                    {
                                        MessageBox.Show("La cuenta principal '" + lt_dt.Rows[0]["cuenta"].ToString()
                                            + "' esta registrada con código agrupador '" + lt_dt.Rows[0]["codigoagrupador"].ToString()
                                            + "', el código agrupador de la cuenta a guardar no coincide con el de la cuenta principal.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        // Returning without setting DialogResult keeps the dialog
                                        // open so the code can be corrected.
                                        return;
                                    }
                                }
                            }
                        }
                        // A repeated description only warns; answering No leaves the dialog open
                        // and saves nothing.
                        if (ExisteDescCuenta())//si existe la descripción
                        {
                            //se muestra un aviso de que ya existe
                            if (MessageBox.Show("Ya existe un registro con la descripción: '" + t_descripcion.Text + "'.\n"
                                    + " ¿Desea continuar con el registro?", "Agregar cuenta", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                // Account, description and nature come from the m_ fields filled
                                // by TextosVacios; the grouping code is read from the textbox.
                                string l_query = "INSERT INTO cuentas (cuenta,descripcion,naturaleza,codigoagrupador,nivel) VALUES ('" + function.FormatoCadenaSQL(m_cuenta) + "','"
                                    + function.FormatoCadenaSQL(m_descripcion) + "','" + m_naturaleza + "','"
                                    + function.FormatoCadenaSQL(t_codigoagrupador.Text) + "','" + m_nivel + "')";
                                AdministradorBD.EjecutarSql(l_query);
                                // DialogResult is set before Close so the caller sees OK and knows
                                // a row was written.
                                DialogResult = DialogResult.OK;
                                this.Close();
                            }
                        }
                        else
                        {//no existe y se agrega
                            string l_query = "INSERT INTO cuentas (cuenta,descripcion,naturaleza,codigoagrupador,nivel) VALUES ('" + function.FormatoCadenaSQL(m_cuenta) + "','"
                                + function.FormatoCadenaSQL(m_descripcion) + "','" + m_naturaleza + "','"
                                + function.FormatoCadenaSQL(t_codigoagrupador.Text) + "','" + m_nivel + "')";
                            AdministradorBD.EjecutarSql(l_query);
                            DialogResult = DialogResult.OK;
                            this.Close();
                        }
                    }
                    else
                    {
                        MessageBox.Show("No se pudo agregar el registro: Ya existe una cuenta con el valor indicado.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            // The modify path skips the uniqueness and level checks, because the account number
            // cannot be changed here.
            if (m_funcion == Globales.m_modificar)
            {
                if (!TextosVacios())
                {
                    //si es nivel 2, se ve si el código agrupador es igual en la principal
                    lt_dt = null;
                    if (m_nivel == "2")
                    {
                        // Same parent check as in add mode, using the caller-supplied m_nivel.
                        lt_dt = (DataTable)function.inicia("SELECT * from cuentas where cuenta='" + function.FormatoCadenaSQL(t_cuenta.Text.Substring(0, m_longcuentaniv1)) + "'", "cuentas");
                        if (lt_dt != null)
                        {
                            if (lt_dt.Rows.Count > 0)
                            {
                                double l_codigo = Math.Floor(Convert.ToDouble(lt_dt.Rows[0]["codigoagrupador"].ToString()));
                                double l_codig = Math.Floor(Convert.ToDouble(t_codigoagrupador.Text));
                                if (l_codigo != l_codig)
                                {
                                    MessageBox.Show("La cuenta principal '" + lt_dt.Rows[0]["cuenta"].ToString()
                                        + "' esta registrada con código agrupador '" + lt_dt.Rows[0]["codigoagrupador"].ToString()
                                        + "', el código agrupador de la cuenta a guardar no coincide con el de la cuenta principal.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                        }
                    }
                    if (ExisteDescCuenta())//si existe la descripción
                    {
                        //se muestra un aviso de que ya existe
                        if (MessageBox.Show("Ya existe un registro con la descripción: '" + t_descripcion.Text + "'.\n"
                                + " ¿Desea continuar con la modificación?", "Modificar cuenta", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            // Only description, nature and grouping code change; the row is
                            // located by m_cuenta.
                            string l_query = "UPDATE cuentas SET descripcion='" + function.FormatoCadenaSQL(m_descripcion) + "',naturaleza='" + m_naturaleza + "',codigoagrupador='" + function.FormatoCadenaSQL(t_codigoagrupador.Text) + "' WHERE cuenta='" + function.FormatoCadenaSQL(m_cuenta) + "'";
                            AdministradorBD.EjecutarSql(l_query);
                            DialogResult = DialogResult.OK;
                            this.Close();
                        }
                    }
                    else
                    {//no existe y se modifica
                        string l_query = "UPDATE cuentas SET descripcion='" + function.FormatoCadenaSQL(m_descripcion) + "',naturaleza='" + m_naturaleza + "',codigoagrupador='" + function.FormatoCadenaSQL(t_codigoagrupador.Text) + "' WHERE cuenta='" + function.FormatoCadenaSQL(m_cuenta) + "'";
                        AdministradorBD.EjecutarSql(l_query);
                        DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when validation fails, which blocks saving. The m_ fields are filled first,
        /// so they change even when it then returns true.
        /// </summary>
        private bool TextosVacios()
        {
            if (t_cuenta.Text.Trim() != "") m_cuenta = t_cuenta.Text.Trim();
            if (t_coddescripcion.Text.Trim() != "") m_descripcion = t_descripcion.Text.Trim();
            if (t_naturaleza.Text == "Acreedor") m_naturaleza = "A"; else m_naturaleza = "D";
            if (t_codigoagrupador.Text.Trim() != "") m_codigoagrupador = Convert.ToDouble(t_codigoagrupador.Text).ToString();
            else m_codigoagrupador = t_codigoagrupador.Text.Trim();

            if (t_descripcion.Text.Trim() == "")
            {
                MessageBox.Show("Error: debe especificar el campo descripción", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                t_descripcion.Focus();
                return true;
            }
            if (t_cuenta.Text.Trim() == "")
            {
                MessageBox.Show("Error: debe especificar el campo cuenta", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                t_cuenta.Focus();
                return true;
            }

            // An empty combo text means no grouping codes were loaded, so no account can be saved.
            if (t_coddescripcion.Text == "")
            {
                MessageBox.Show("Error: no se puede registrar porque no existen códigos agrupadores", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when another account already uses the description. In add mode any match
        /// counts; in modify mode the account being edited is excluded.
        /// </summary>
        private bool ExisteDescCuenta()
        {//busca que no exista una cuenta con la misma descripción
            DataTable lt_dt;
            if (m_funcion == Globales.m_agregar)
            {
                //busca la cuenta, que no coincida exactamente la misma descripcion
                lt_dt = (DataTable)function.inicia("SELECT * FROM cuentas WHERE descripcion='"
                    + function.FormatoCadenaSQL(t_descripcion.Text.Trim()) + "'", "cuentas");
                if (lt_dt.Rows.Count != 0) return true;
                else return false;
            }
            else
            {//por la modificación, que no sea la misma cuenta
                lt_dt = (DataTable)function.inicia("SELECT * FROM cuentas WHERE cuenta<>'" + function.FormatoCadenaSQL(t_cuenta.Text.Trim())
                                                        + "' AND descripcion='" + function.FormatoCadenaSQL(t_descripcion.Text) + "'", "cuentas");
                if (lt_dt.Rows.Count != 0) return true;
                else return false;
            }
        }

        /// <summary>
        /// Returns true when the account number is already in use, since the number must be unique.
        /// </summary>
        private bool ExisteCodCuenta()
        {
            //busca que no exista una cuenta igual al código, ya que debe ser único 
            DataTable lt_dt = (DataTable)function.inicia("SELECT * FROM cuentas WHERE cuenta='" + function.FormatoCadenaSQL(t_cuenta.Text.Trim()) + "'", "cuentas");
            if (lt_dt.Rows.Count != 0) return true;
            else return false;
        }

        /// <summary>
        /// The KeyPress handlers move focus in field order: cuenta, descripción, naturaleza, código
        /// agrupador, description combo, Aceptar.
        /// </summary>
        private void t_codigoagrupador_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Globales.ENTER | e.KeyChar == Globales.FLECHA_DER) t_coddescripcion.Focus();
        }

        private void t_cuenta_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Globales.ENTER | e.KeyChar == Globales.FLECHA_ABA) t_descripcion.Focus();
        }

        private void t_descripcion_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Globales.ENTER | e.KeyChar == Globales.FLECHA_ABA) t_naturaleza.Focus();
        }

        private void t_naturaleza_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Globales.ENTER) t_codigoagrupador.Focus();
        }

        private void t_coddescripcion_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Globales.ENTER)
                b_aceptar.Focus();
        }

        private void t_cuenta_Leave(object sender, EventArgs e)
        {
            // Formatting runs before the length test, so the test applies to the formatted text.
            t_cuenta.Text = function.formato_textbox(t_cuenta.Text);
            //si es el niv1 o niv2 mal la longitud se vacia, para que se ingrese de nuevo
            if (t_cuenta.Text.Length != m_longcuentaniv1 && t_cuenta.Text.Length != m_longcuentaniv1 + m_longcuentaniv2)
                t_cuenta.Text = "";
        }

        private void t_descripcion_Leave(object sender, EventArgs e)
        {
            t_descripcion.Text = function.formato_textbox(t_descripcion.Text);
        }

        private void b_cancelar_Click(object sender, System.EventArgs e)
        {
            // b_cancelar also has DialogResult.Cancel, so closing here reports Cancel and the
            // caller knows nothing was saved.
            this.Close();
        }

        private void gb_datos_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the grouping-code lookup dialog. When it returns OK with a code, the code goes
        /// into the textbox and BuscarCodigo moves the combo to the matching description.
        /// </summary>
        private void b_buscar_Click(object sender, EventArgs e)
        {
            //abre la pantalla de códigos agrupadores que busca
            formCodigosAgrupadores l_pantalla = new formCodigosAgrupadores();
            if (l_pantalla.ShowDialog() == DialogResult.OK)
            {
                if (l_pantalla.m_codigoseleccionado != "")
                {
                    t_codigoagrupador.Text = l_pantalla.m_codigoseleccionado;
                    BuscarCodigo();
                    t_coddescripcion.Focus();
                }
            }
        }


    }
}
