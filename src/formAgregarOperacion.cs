/*
 * Records or edits one entrada or salida row. Before the form loads, the caller sets m_operacion
 * and m_funcion, plus m_fechaactual when adding or the m_ value fields when editing; m_operacion
 * is also concatenated as the table name into every query. Load fills the name and type combos
 * from catalog tables into m_tbnombres and m_tbtipos, whose rows line up with the combo items
 * because the selection handlers index rows by SelectedIndex. The clave and tipo boxes stay in
 * sync with the combos through Leave and SelectedIndexChanged handlers, and importe and IVA edits
 * recompute the total. Aceptar validates the fields, warns about a repeated factura, runs an
 * INSERT or UPDATE and closes the form with OK.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MiviTra
{
    public partial class formAgregarOperacion : Form
    {
        /// <summary>
        /// Compared with Globales.m_entrada and Globales.m_salida below, and used as the table name
        /// in every SELECT, INSERT and UPDATE, so it must be set before the form is shown.
        /// </summary>
        public string m_operacion
        {
            get { return this.mp_operacion; }
            set { this.mp_operacion = value; }
        }

        /// <summary>
        /// Compared with Globales.m_agregar and Globales.m_modificar. It chooses between a new id
        /// and date or the stored m_ fields on load, and between insert and update on Aceptar.
        /// </summary>
        public string m_funcion
        {
            get { return this.mp_funcion; }
            set { this.mp_funcion = value; }
        }

        /// <summary>
        /// Parsed with Convert.ToDateTime into the date picker, in add mode only.
        /// </summary>
        public string m_fechaactual;
        /// <summary>
        /// Bound to t_nombre, so row index equals the combo's SelectedIndex; BuscarClave also
        /// searches it by clave.
        /// </summary>
        public DataTable m_tbnombres;
        public DataTable m_tbtipos;
        string mp_operacion;
        string mp_funcion;
        /// <summary>
        /// Shown in the id box and used as the WHERE key in ModificarOperacion, so it must be set
        /// in modify mode.
        /// </summary>
        public string m_id;
        public string m_clave;
        public string m_tipo;
        public string m_fecha;
        public string m_factura;
        public string m_importe;
        public string m_iva;
        public string m_total;

        public formAgregarOperacion()
        {
            InitializeComponent();
        }

        private void formAgregarEntrada_Load(object sender, EventArgs e)
        {
            // Any value other than the entrada marker is handled as a salida here, loading the
            // proveedores and tiposalidas tables.
            if (m_operacion == Globales.m_entrada)
            {
                this.Text = "Datos de la entrada";
                l_clave.Text = "Cliente";
                // Binding the combo replaces the designer's single "seleccione" item with the
                // table rows.
                LlenaCmbCliProv(ref t_nombre, "clientes", "nombre");
                LlenaCmbEntSal(ref t_descripcion, "tipoentradas", "descripcion");
            }
            else
            {
                this.Text = "Datos de la salida";
                l_clave.Text = "Proveedor";
                LlenaCmbCliProv(ref t_nombre, "proveedores", "nombre");
                LlenaCmbEntSal(ref t_descripcion, "tiposalidas", "descripcion");
            }

            if (m_funcion == Globales.m_agregar)
            {
                // The next id is the current maximum plus one: if the highest stored id is 41, the
                // box shows 42.
                t_id.Text=Convert.ToString(SigClaveOperacion());
                tp_fechaoperacion.Value = Convert.ToDateTime(m_fechaactual);
            }

            if (m_funcion == Globales.m_modificar)
            {
                t_id.Text = m_id;
                t_clave.Text = m_clave;
                t_tipo.Text = m_tipo;
                t_factura.Text = m_factura;
                tp_fechaoperacion.Value = Convert.ToDateTime(m_fecha);
                // Each Text assignment to importe or IVA fires CalculaTotal. The stored m_total
                // assigned two lines later then overwrites that computed total.
                t_importe.Text = m_importe;
                t_iva.Text = m_iva;
                t_total.Text = m_total;
                // The comma in the format adds group separators: 1234.5 shows as "1,234.50" in a
                // culture with comma grouping. The Leave handlers later rewrite the value without
                // grouping.
                t_importe.Text = Convert.ToDouble(t_importe.Text).ToString("########,0.00");
                t_iva.Text = Convert.ToDouble(t_iva.Text).ToString("########,0.00");
                t_total.Text = Convert.ToDouble(t_total.Text).ToString("########,0.00");
                // Both lookups read the clave and tipo boxes, so those boxes must be filled before
                // these calls.
                BuscarClave();
                BuscarTipo();
            }
            // Focus starts at the clave box, the first stop of the Enter-key chain that ends at
            // Aceptar.
            t_clave.Focus();
        }

        private void LlenaCmbCliProv(ref ComboBox m_cbrecibido, string m_tabla, string m_columna)
        {
            // The display and value columns are set before DataSource is assigned, so the bound
            // list shows names at once.
            m_cbrecibido.DisplayMember = m_columna;
            try
            {
                m_cbrecibido.ValueMember = "clave";
                // The result is kept in m_tbnombres, which the selection and lookup handlers read
                // later.
                m_tbnombres = (DataTable)function.inicia("SELECT clave,nombre FROM " + m_tabla + " ORDER BY clave", m_tabla);
                m_cbrecibido.DataSource = m_tbnombres;
            }
            catch (System.Exception error)
            {
                // On any failure the message is shown and loading continues with the combo left
                // unbound.
                MessageBox.Show("Error: " + error.Message);
            }
        }

        private void LlenaCmbEntSal(ref ComboBox m_cbrecibido, string m_tabla, string m_columna)
        {
            m_cbrecibido.DisplayMember = m_columna;
            try
            {
                m_cbrecibido.ValueMember = "tipo";
                // Follows the same pattern as LlenaCmbCliProv, filling m_tbtipos keyed by tipo.
                m_tbtipos = (DataTable)function.inicia("SELECT tipo,descripcion FROM " + m_tabla + " ORDER BY tipo", m_tabla);
                m_cbrecibido.DataSource = m_tbtipos;
            }
            catch (System.Exception error)
            {
                MessageBox.Show("Error: " + error.Message);
            }
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            // Because && short-circuits, TextosVacios runs only when the mode matches, so its
            // error message appears at most once per click.
            if (this.m_funcion == Globales.m_agregar && TextosVacios() == false)
            {
                if (m_operacion == Globales.m_entrada)
                {
                    // For entradas, a duplicate means the factura alone matches. Answering No
                    // leaves the dialog open for edits.
                    if (ExisteOperacion())
                    {
                        if (MessageBox.Show("Ya existe un registro con la Factura: '" + t_factura.Text + "'.\n ¿Desea continuar con el registro?", "Agregar entrada", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                            InsertarOperacion();
                    }
                    else
                        InsertarOperacion();
                }
                if (m_operacion == Globales.m_salida)
                {
                    if (ExisteOperacion())
                    {
                        // For salidas, a duplicate needs both the same proveedor clave and the
                        // same factura.
                        if (MessageBox.Show("Ya existe un registro con el Proveedor: '" + t_clave.Text + "' y Factura: '" + t_factura.Text + "'.\n ¿Desea continuar con el registro?", "Agregar salida", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                            InsertarOperacion();
                    }
                    else
                        InsertarOperacion();
                }
            }

            // In add mode this mode test fails, so this block never runs after an insert.
            if (this.m_funcion == Globales.m_modificar && !TextosVacios())
            {
                if (m_operacion == Globales.m_entrada)
                {
                    if (ExisteOperacion())
                    {
                        if (MessageBox.Show("Ya existe un registro con la Factura: '" + t_factura.Text + "'.\n ¿Desea continuar con el registro?", "Modificar entrada", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                            ModificarOperacion();
                    }
                    else
                        ModificarOperacion();
                }
                if (m_operacion == Globales.m_salida)
                {
                    if (ExisteOperacion())
                    {
                        if (MessageBox.Show("Ya existe un registro con el Proveedor: '" + t_clave.Text + "' y Factura: '" + t_factura.Text + "'.\n ¿Desea continuar con el registro?", "Modifcar salida", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                            ModificarOperacion();
                    }
                    else
                        ModificarOperacion();
                }
            }
        }

        private void t_nombre_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, including during the resets in the
            // Leave handlers. Otherwise the row at the same index supplies the clave.
            if (t_nombre.SelectedIndex >= 0)
                t_clave.Text = this.m_tbnombres.Rows[t_nombre.SelectedIndex]["clave"].ToString();
        }

        private void t_descripcion_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same index-to-row mapping as the name combo, filling the tipo box from m_tbtipos.
            if (t_descripcion.SelectedIndex >= 0)
                t_tipo.Text = this.m_tbtipos.Rows[t_descripcion.SelectedIndex]["tipo"].ToString();
        }

        private void t_importe_Leave(object sender, EventArgs e)
        {
            // An empty box becomes "0", so it formats to "0.00" instead of being cleared.
            if (t_importe.Text=="")
                t_importe.Text = "0";
            if (function.isDouble(t_importe.Text))
            {
                // Accepted range is -999999.99 to 100000000. For example, "12.5" becomes "12.50",
                // while "200000000" becomes empty, which TextosVacios later rejects.
                if (Convert.ToDouble(t_importe.Text) >= -999999.99 && Convert.ToDouble(t_importe.Text) <= 100000000)
                    t_importe.Text = Convert.ToDouble(t_importe.Text).ToString("########0.00");
                else
                    t_importe.Text = "";
            }
            else
            {
                t_importe.Text = "";
            }
        }

        private void t_iva_Leave(object sender, EventArgs e)
        {
            if (t_iva.Text == "")
                t_iva.Text = "0";

            // Applies the same empty, numeric and range rules as t_importe_Leave.
            if (function.isDouble(t_iva.Text))
            {
                if (Convert.ToDouble(t_iva.Text) >= -999999.99 && Convert.ToDouble(t_iva.Text) <= 100000000)
                    t_iva.Text = Convert.ToDouble(t_iva.Text).ToString("########0.00");
                else
                    t_iva.Text = "";
            }
            else
            {
                t_iva.Text = "";
            }
        }

        int SigClaveOperacion()
        {
            return AdministradorBD.Maximo(m_operacion, "id") + 1;
        }

        /// <summary>
        /// Returns true after showing one message when something is missing. The checks stop at the
        /// first failure among factura, name and description; the amounts are checked only if those
        /// pass.
        /// </summary>
        bool TextosVacios()
        {
            bool m_retorno = false;
            if (t_factura.Text == "")
            {
                MessageBox.Show("Error: debe especificar el campo factura", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                m_retorno = true;
            }
            else
            {
                if (t_nombre.Text == "")
                {
                    // The message treats an empty name as an empty catalog and asks the user to
                    // register records, not to pick one.
                    if (m_operacion == Globales.m_entrada)
                        MessageBox.Show("Debe de registrar clientes en el catálogo.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    else
                        MessageBox.Show("Debe de registrar proveedores en el catálogo.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    m_retorno = true;

                }
                else
                {
                    if (t_descripcion.Text.Trim() == "")
                    {
                        if (m_operacion == Globales.m_entrada)
                            MessageBox.Show("Debe de registrar tipos de entradas en el catálogo.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        else
                            MessageBox.Show("Debe de registrar tipos de salidas en el catálogo.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        m_retorno = true;
                    }
                }
            }
            // Empty amounts come from the Leave handlers, which clear non-numeric or out-of-range
            // input.
            if (!m_retorno && (t_importe.Text == "" || t_iva.Text == ""))
            {
                MessageBox.Show("Error: debe especificar el importe y el IVA", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                m_retorno = true;
            }
            return m_retorno;
        }

        /// <summary>
        /// Runs on every change, including those made by CalculaTotal. A computed "116" is
        /// rewritten as "116.00", and a non-numeric or out-of-range total becomes empty.
        /// </summary>
        private void t_total_TextChanged(object sender, EventArgs e)
        {
            if (function.isDouble(t_total.Text))
            {
                if (Convert.ToDouble(t_total.Text) >= -999999.99 && Convert.ToDouble(t_total.Text) <= 100000000)
                    t_total.Text = Convert.ToDouble(t_total.Text).ToString("########0.00");
                else
                    t_total.Text = "";
            }
            else
            {
                t_total.Text = "";
            }
        }

        private void t_importe_TextChanged(object sender, EventArgs e)
        {
            CalculaTotal();
        }

        /// <summary>
        /// An empty importe or IVA counts as zero. For example, 100.00 and 16.00 give 116, written
        /// unformatted so t_total_TextChanged reformats it.
        /// </summary>
        void CalculaTotal()
        {
            double m_importe = 0;
            double m_iva = 0;
            double m_total = 0;
            if (t_importe.Text != "")
            {
                // Runs on each text change, before the Leave handler has checked or formatted the
                // text.
                m_importe = Convert.ToDouble(t_importe.Text);
            }
            if (t_iva.Text != "")
            {
                m_iva = Convert.ToDouble(t_iva.Text);
            }
            m_total = m_importe + m_iva;
            t_total.Text = m_total.ToString();
        }

        private void t_iva_TextChanged(object sender, EventArgs e)
        {
            CalculaTotal();
        }

        public void t_importe_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves on to IVA; any other key is passed to function.FormatoPrecio.
            if (e.KeyChar == '\r')
                t_iva.Focus();
            else
                function.FormatoPrecio(sender, e);
        }

        private void t_iva_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on IVA jumps to Aceptar, the end of the field chain.
            if (e.KeyChar == '\r')
                b_aceptar.Focus();
            else
                function.FormatoPrecio(sender, e);
        }

        private void t_factura_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                tp_fechaoperacion.Focus();
        }

        void InsertarOperacion()
        {
            // The stored total is recomputed from the two boxes here rather than read from
            // t_total.
            double m_total = Convert.ToDouble(t_importe.Text) + Convert.ToDouble(t_iva.Text);
            // Factura text has its single quotes doubled so it stays one SQL string literal. The
            // date comes from function.FormatoFechaAccess.
            string m_sqlcommand = "INSERT INTO " + m_operacion + " (id,clave,tipo,fecha,factura,importe,iva,total) VALUES ('" +
                t_id.Text + "','" +
                t_clave.Text + "','" +
                t_tipo.Text + "','" +
                function.FormatoFechaAccess(tp_fechaoperacion) + "','" +
                t_factura.Text.Replace("'", "''") + "','" +
                t_importe.Text + "','" +
                t_iva.Text + "','" +
                m_total.ToString() + "')";
            AdministradorBD.EjecutarSql(m_sqlcommand);
            // A DialogResult of OK lets the caller tell a saved record apart from Cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        void ModificarOperacion()
        {
            // Unlike the insert, the date goes inside # delimiters, the total is taken from
            // t_total, and the row is selected by m_id.
            string m_sqlcommand = "UPDATE " + m_operacion + " SET "+ 
                "clave='"+t_clave.Text +"',"+
                "tipo='"+t_tipo.Text +"',"+
                "fecha=#"+ function.FormatoFechaAccess(tp_fechaoperacion) +"#,"+
                "factura='" + t_factura.Text.Replace("'", "''") +"',"+
                "importe='" + t_importe.Text +"',"+
                "iva='" +t_iva.Text +"',"+
                "total='"+t_total.Text+
                "' WHERE id=" + m_id;
            AdministradorBD.EjecutarSql(m_sqlcommand);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Returns true when at least one other row has the same factura and, for salidas, also the
        /// same clave.
        /// </summary>
        bool ExisteOperacion()
        {
            string m_query = "";
            DataTable m_tabla;
            if (m_funcion == Globales.m_agregar)
            {
                m_query = "SELECT * FROM " + m_operacion + " WHERE factura='" + t_factura.Text.Replace("'", "''") + "'";
                if (m_operacion == Globales.m_salida)
                {
                    // The clave is appended unquoted, so it is compared as a number; t_clave_Leave
                    // clears non-numeric text.
                    m_query = m_query + " AND clave=" + t_clave.Text;
                }
                m_tabla = (DataTable)function.inicia(m_query, m_operacion);
                if (m_tabla.Rows.Count == 0)
                    return false;
                else
                    return true;
            }
            else
            {
                // In modify mode the edited row is excluded by its id, so it does not count as its
                // own duplicate.
                m_query = "SELECT * FROM " + m_operacion + " WHERE id<>" + t_id.Text + " AND factura='" + t_factura.Text.Replace("'", "''") + "'";
                if (m_operacion == Globales.m_salida)
                {
                    m_query = m_query + " AND clave=" + t_clave.Text;
                }
                m_tabla = (DataTable)function.inicia(m_query, m_operacion);
                if (m_tabla.Rows.Count == 0)
                    return false;
                else
                    return true;
            }
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void t_clave_Leave(object sender, EventArgs e)
        {
            if (t_clave.Text != "")
            {
                // Text that is not numeric, or lies outside Globales.m_MinEnteroLong to
                // m_MaxEnteroLong, is cleared.
                if (!function.isDouble(t_clave.Text) || Convert.ToDouble(t_clave.Text) < Globales.m_MinEnteroLong || Convert.ToDouble(t_clave.Text) > Globales.m_MaxEnteroLong)
                    t_clave.Text = "";
            }

            if (this.m_tbnombres.Rows.Count > 0)
            {
                if (t_clave.Text == "")
                {
                    // Setting -1 and then the old index fires SelectedIndexChanged again, which
                    // refills the clave box from the still-selected name.
                    int mn_index = t_nombre.SelectedIndex;
                    t_nombre.SelectedIndex = -1;
                    t_nombre.SelectedIndex = mn_index;
                }
                else
                {
                    BuscarClave();
                }
            }
        }

        void BuscarClave()
        {
            // The text is placed into a DataTable.Select filter as a number, so it must be
            // non-empty numeric text.
            DataRow[] m_rows = m_tbnombres.Select("clave="+t_clave.Text);
            if (m_rows.Length > 0)
            {
                // Setting Text on a DropDownList combo selects the matching item, which fires
                // SelectedIndexChanged and writes that row's clave back.
                t_nombre.Text = m_rows[0]["nombre"].ToString();
            }
            else
            {
                // On a miss, the error appears only if the combo still shows a name. The clave box
                // is then restored from that selection and focus returns to it for correction.
                if (t_nombre.Text != "")
                {
                    MessageBox.Show("Error: no existe un registro con la clave indicada", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    int mn_index = t_nombre.SelectedIndex;
                    t_nombre.SelectedIndex = -1;
                    t_nombre.SelectedIndex = mn_index;
                    t_clave.Focus();
                }
            }
        }
        
        private void tp_fechaoperacion_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                t_importe.Focus();
        }

        private void t_clave_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter advances to the name combo; other keys go to function.SoloEnteros.
            if (e.KeyChar == '\r')
                t_nombre.Focus();
            else
                function.SoloEnteros(sender, e);
        }

        private void t_tipo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                t_descripcion.Focus();
            else
                function.SoloEnteros(sender, e);
        }

        private void t_tipo_Leave(object sender, EventArgs e)
        {
            // Mirrors t_clave_Leave for the type code, resetting t_descripcion or looking the code
            // up in m_tbtipos.
            if (t_tipo.Text != "")
            {
                if (!function.isDouble(t_tipo.Text) || Convert.ToDouble(t_tipo.Text) < Globales.m_MinEnteroLong || Convert.ToDouble(t_tipo.Text) > Globales.m_MaxEnteroLong)
                    t_tipo.Text = "";
            }

            if (this.m_tbtipos.Rows.Count > 0)
            {
                if (t_tipo.Text == "")
                {
                    int m_index = t_descripcion.SelectedIndex;
                    t_descripcion.SelectedIndex = -1;
                    t_descripcion.SelectedIndex = m_index;
                }
                else
                {
                    BuscarTipo();
                }
            }
        }

        void BuscarTipo()
        {
            // Same lookup as BuscarClave, run against m_tbtipos and the tipo column.
            DataRow[] m_rows = m_tbtipos.Select("tipo=" + t_tipo.Text);
            if (m_rows.Length > 0)
            {
                t_descripcion.Text = m_rows[0]["descripcion"].ToString();
            }
            else
            {
                if (t_descripcion.Text != "")
                {
                    MessageBox.Show("Error: no existe un registro con el tipo indicado", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    int m_index = t_descripcion.SelectedIndex;
                    t_descripcion.SelectedIndex = -1;
                    t_descripcion.SelectedIndex = m_index;
                    t_tipo.Focus();
                }
            }
        }

        private void t_nombre_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The Enter chain continues: name, tipo, description, factura, date, importe, IVA and
            // then Aceptar.
            if (e.KeyChar == '\r')
                t_tipo.Focus();
        }

        private void t_descripcion_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                t_factura.Focus();
        }

        
    }
}
