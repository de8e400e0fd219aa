/*
 * Runs a modal dialog that captures one bank transfer for an accounting entry, either as a new row
 * (m_funcion equals Globales.m_agregar) or as an edit of an existing row (Globales.m_modificar).
 * The caller fills the public m_ fields and m_tbasientotransferencias before showing it. Load
 * binds both bank combos to the bancos table plus a synthetic foreign-bank row, then preloads the
 * controls in edit mode. Enter walks focus down the fields and Leave handlers normalise text.
 * Aceptar validates, rejects duplicates found in m_tbasientotransferencias, copies the control
 * values back into the m_ fields and returns DialogResult.OK for the caller to read.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace MiviTra
{
    public partial class formPolizaAsientosAgregarTransferencia : Form
    {
        /// <summary>
        /// Mode selector compared against Globales.m_agregar and Globales.m_modificar; with any
        /// other value Load only fills the combos and Aceptar does nothing after validation.
        /// </summary>
        public string m_funcion;
        /// <summary>
        /// Used only in edit mode to leave the edited row out of the duplicate search; it is
        /// concatenated unquoted into a filter, so it must be numeric text matching the numerofila
        /// column.
        /// </summary>
        public string m_numerofila;
        public string m_id;
        public string m_cuentaorigen;
        /// <summary>
        /// Clave of the currently selected origin bank as text, kept current by
        /// cb_bancoorigennal_SelectedIndexChanged; "0" is the clave given to the synthetic BANCO
        /// EXTRANJERO row.
        /// </summary>
        private string m_bancoorigenseleccionado = "0";
        /// <summary>
        /// Origin bank clave passed in for edit mode and written back on accept; the foreign-bank
        /// name travels separately in m_bancoorigenext.
        /// </summary>
        public string m_bancoorigennal;
        public string m_bancoorigenext;
        public string m_cuentadestino;
        /// <summary>
        /// Destination counterpart of m_bancoorigenseleccionado, with the same "0" meaning.
        /// </summary>
        private string m_bancodestinoseleccionado="0";
        public string m_bancodestinonal;
        public string m_bancodestinoext;
        public string m_fecha;
        public string m_beneficiario;
        public string m_rfc;
        public string m_monto;
        public string m_moneda;
        public string m_tipocambio;

        /// <summary>
        /// Bank catalog plus the synthetic foreign row; bound directly to the origin combo, while
        /// the destination combo gets a copy.
        /// </summary>
        private DataTable m_tbbancos;
        /// <summary>
        /// Transfers already in the entry, searched with DataTable.Select for duplicates; when null
        /// the duplicate check is skipped.
        /// </summary>
        public DataTable m_tbasientotransferencias = null;

        public formPolizaAsientosAgregarTransferencia()
        {
            InitializeComponent();
        }

        /// <summary>
        /// LlenaCmbBancos must run first so the combos have items before any SelectedIndex or
        /// SelectedValue is set.
        /// </summary>
        private void formAgregarTransferencia_Load(object sender, EventArgs e)
        {
            LlenaCmbBancos();
            if (m_funcion == Globales.m_agregar)
            {
                // Index 0 is "MXN", the first of the three fixed currency items.
                t_moneda.SelectedIndex = 0;
                // The guards avoid setting an index on an empty combo, which happens when filling
                // the banks failed and the error was caught.
                if (cb_bancoorigennal.Items.Count > 0) { cb_bancoorigennal.SelectedIndex = 0;}
                if (cb_bancodestinonal.Items.Count > 0) { cb_bancodestinonal.SelectedIndex = 0; }
            }
            else if (m_funcion == Globales.m_modificar)
            {
                t_cuentaorigen.Text = m_cuentaorigen;
                // Throws FormatException if the incoming clave is not numeric text.
                cb_bancoorigennal.SelectedValue=Convert.ToInt32(m_bancoorigennal);
                t_bancoorigenext.Text = m_bancoorigenext;
                t_cuentadestino.Text = m_cuentadestino;
                cb_bancodestinonal.SelectedValue = Convert.ToInt32(m_bancodestinonal);
                // Sets the tracked destination clave straight from the incoming value instead of
                // relying only on SelectedIndexChanged.
                m_bancodestinoseleccionado = m_bancodestinonal;
                t_bancodestinoext.Text = m_bancodestinoext;
                t_fecha.Text = m_fecha;
                t_beneficiario.Text = m_beneficiario;
                t_rfc.Text = m_rfc;
                // The format adds group separators and two decimals; for example, 1234.5 shows as
                // 1,234.50 under a culture that groups with commas.
                t_monto.Text = Convert.ToDecimal(m_monto).ToString("########,0.00");
                // Matched against the fixed items MXN, USD and EUR of the drop-down list.
                t_moneda.Text = m_moneda;
                t_tipocambio.Text = Convert.ToDecimal(m_tipocambio).ToString("########,0.00");        
            }
        }

        /// <summary>
        /// The synthetic row is appended after the query rows, so it is the last item despite ORDER
        /// BY clave. Its display text "BANCO EXTRANJERO" is the marker tested in the KeyPress,
        /// validation and selection handlers, so all of them must change together.
        /// </summary>
        private void LlenaCmbBancos()
        {
            m_tbbancos = (DataTable)function.inicia("SELECT * from bancos ORDER BY clave", "bancos");
            try
            {
                DataRow dr = m_tbbancos.NewRow();
                dr["clave"] = 0;
                dr["nombre"] = "BANCO EXTRANJERO";
                m_tbbancos.Rows.Add(dr);

                // DisplayMember and ValueMember are set before DataSource so the first binding
                // already shows names and yields clave values.
                cb_bancoorigennal.DisplayMember = "nombre";
                cb_bancoorigennal.ValueMember = "clave";
                cb_bancoorigennal.DataSource = m_tbbancos;
                
                cb_bancodestinonal.DisplayMember = "nombre";
                cb_bancodestinonal.ValueMember = "clave";
                // Binding the same table to both combos would make them share one currency manager
                // and move together; the copy keeps the origin and destination selections
                // independent.
                cb_bancodestinonal.DataSource = m_tbbancos.Copy();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message,Globales.mp_titulo,MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
            
        }

        /// <summary>
        /// The designer also makes this the form's CancelButton with DialogResult.Cancel, so Esc
        /// closes the form the same way.
        /// </summary>
        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Enter moves focus through the fields in order: origin account, origin bank, foreign
        /// origin bank, destination account, destination bank, foreign destination bank, date,
        /// beneficiary, RFC, amount, currency, exchange rate, then Aceptar.
        /// </summary>
        private void t_cuentaorigen_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) cb_bancoorigennal.Focus();
        }

        private void cb_bancoorigennal_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // The foreign-bank box is visible only when the marker row is selected, so focus
                // skips it otherwise.
                if (cb_bancoorigennal.Text == "BANCO EXTRANJERO") t_bancoorigenext.Focus();
                else t_cuentadestino.Focus();
            }
        }

        private void t_bancoorigenext_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) t_cuentadestino.Focus();
        }

        private void t_cuentadestino_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) cb_bancodestinonal.Focus();
        }

        private void cb_bancodestinonal_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (cb_bancodestinonal.Text == "BANCO EXTRANJERO") t_bancodestinoext.Focus();
                else t_fecha.Focus();
            }
        }

        private void t_bancodestinoext_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) t_fecha.Focus();
        }

        private void t_fecha_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) t_beneficiario.Focus();
        }

        private void t_beneficiario_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) t_rfc.Focus();
        }

        private void t_rfc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) t_monto.Focus();
        }

        private void t_monto_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter advances focus; any other key is handed to function.SoloDecimales with the
            // event arguments.
            if (e.KeyChar == (char)Keys.Enter) t_moneda.Focus();
            else function.SoloDecimales(sender, e);
        }

        private void t_moneda_KeyPress(object sender, KeyPressEventArgs e)
        {
           if (e.KeyChar == (char)Keys.Enter) t_tipocambio.Focus();
        }

        private void t_tipocambio_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) b_aceptar.Focus();
            else function.SoloDecimales(sender, e);
        }

        /// <summary>
        /// Each text field is rewritten through function.formato_textbox when focus leaves it, so
        /// the stored and compared values are the normalised form.
        /// </summary>
        private void t_cuentaorigen_Leave(object sender, EventArgs e)
        {
            t_cuentaorigen.Text = function.formato_textbox(t_cuentaorigen.Text);
        }

        private void t_bancoorigenext_Leave(object sender, EventArgs e)
        {
            t_bancoorigenext.Text = function.formato_textbox(t_bancoorigenext.Text);
        }

        private void t_cuentadestino_Leave(object sender, EventArgs e)
        {
            t_cuentadestino.Text = function.formato_textbox(t_cuentadestino.Text);
        }

        private void t_bancodestinoext_Leave(object sender, EventArgs e)
        {
            t_bancodestinoext.Text = function.formato_textbox(t_bancodestinoext.Text);
        }

        private void t_fecha_Leave(object sender, EventArgs e)
        {
            // The text box is passed by ref to function.ValidaCampoFecha.
            function.ValidaCampoFecha(ref t_fecha);
        }

        private void t_beneficiario_Leave(object sender, EventArgs e)
        {
            t_beneficiario.Text = function.formato_textbox(t_beneficiario.Text);
        }

        private void t_rfc_Leave(object sender, EventArgs e)
        {
            t_rfc.Text = function.formato_textbox(t_rfc.Text);
        }

        private void t_monto_Leave(object sender, EventArgs e)
        {
            function.ValidaCampoDecimal(ref t_monto);
            if(t_monto.Text=="") t_monto.Text="0.00";
        }

        private void t_moneda_Leave(object sender, EventArgs e)
        {
            t_moneda.Text = function.formato_textbox(t_moneda.Text);
        }

        private void t_tipocambio_Leave(object sender, EventArgs e)
        {
            function.ValidaCampoDecimal(ref t_tipocambio);
            if (t_tipocambio.Text == "") t_tipocambio.Text = "0.00";
        }

        /// <summary>
        /// Blank amounts are replaced before anything parses them. Validation runs before the
        /// duplicate search, and the m_ fields change only after both pass, so a rejected accept
        /// leaves the caller's values untouched.
        /// </summary>
        private void b_aceptar_Click(object sender, EventArgs e)
        {
            if (t_monto.Text.Trim() == "") t_monto.Text = "0.00";
            if (t_tipocambio.Text.Trim() == "") t_tipocambio.Text = "0.00";
            if (CamposValidos())
            {
                if (!ExisteTransferencia())
                {
                    if (m_funcion == Globales.m_agregar)
                    {
                        m_cuentaorigen = t_cuentaorigen.Text;
                        m_bancoorigennal = m_bancoorigenseleccionado;
                        m_bancoorigenext = t_bancoorigenext.Text;
                        m_cuentadestino = t_cuentadestino.Text;
                        m_bancodestinonal = m_bancodestinoseleccionado;
                        m_bancodestinoext = t_bancodestinoext.Text;
                        m_fecha = t_fecha.Text;
                        m_beneficiario = t_beneficiario.Text;
                        m_rfc = t_rfc.Text;
                        m_monto = t_monto.Text.Trim() != "" ? t_monto.Text : "0";
                        m_moneda = t_moneda.Text;
                        m_tipocambio = t_tipocambio.Text.Trim() != "" ? t_tipocambio.Text : "0";
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else if (m_funcion == Globales.m_modificar)
                    {
                        // Amounts are compared as numbers, so "1,234.50" and "1234.5" count as
                        // equal; text fields and bank claves are compared exactly.
                        if (m_cuentaorigen != t_cuentaorigen.Text || m_bancoorigennal != m_bancoorigenseleccionado || m_bancoorigenext != t_bancoorigenext.Text ||
                            m_cuentadestino != t_cuentadestino.Text || m_bancodestinonal != m_bancodestinoseleccionado || m_bancodestinoext != t_bancodestinoext.Text ||
                            m_fecha != t_fecha.Text || m_beneficiario != t_beneficiario.Text || m_rfc != t_rfc.Text || Convert.ToDouble(m_monto) != Convert.ToDouble(t_monto.Text) ||
                            m_moneda != t_moneda.Text || Convert.ToDouble(m_tipocambio) != Convert.ToDouble(t_tipocambio.Text))
                        {
                            m_cuentaorigen = t_cuentaorigen.Text;
                            m_bancoorigennal = m_bancoorigenseleccionado;
                            m_bancoorigenext = t_bancoorigenext.Text;
                            m_cuentadestino = t_cuentadestino.Text;
                            m_bancodestinonal = m_bancodestinoseleccionado;
                            m_bancodestinoext = t_bancodestinoext.Text;
                            m_fecha = t_fecha.Text;
                            m_beneficiario = t_beneficiario.Text;
                            m_rfc = t_rfc.Text;
                            m_monto = t_monto.Text.Trim() != "" ? t_monto.Text : "0";
                            m_moneda = t_moneda.Text;
                            m_tipocambio = t_tipocambio.Text.Trim() != "" ? t_tipocambio.Text : "0";
                            DialogResult = DialogResult.OK;
                            Close();
                        }
                        else
                        {
                            // When nothing changed the dialog returns Cancel, which tells the
                            // caller there is nothing to update.
                            DialogResult = DialogResult.Cancel;
                            Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks run in a fixed order; the first failure shows its message, focuses the offending
        /// control and returns false. Only the two accounts, the date and a foreign bank name (when
        /// the marker row is chosen) are required.
        /// </summary>
        private bool CamposValidos()
        {
            bool valor = false;
            if (t_cuentaorigen.Text.Trim()=="")
            {
                MessageBox.Show("Debe indicar la cuenta origen.",Globales.mp_titulo,MessageBoxButtons.OK,MessageBoxIcon.Error);
                t_cuentaorigen.Focus();
            }
            else if (cb_bancoorigennal.Text == "BANCO EXTRANJERO" && t_bancoorigenext.Text.Trim() == "")
            {
                MessageBox.Show("Debe indicar el banco origen extranjero.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                t_bancoorigenext.Focus();
            }
            else if (t_cuentadestino.Text.Trim()=="")
            {
                MessageBox.Show("Debe indicar la cuenta destino.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                t_cuentadestino.Focus();
            }
            else if (cb_bancodestinonal.Text == "BANCO EXTRANJERO" && t_bancodestinoext.Text.Trim() == "")
            {
                MessageBox.Show("Debe indicar el banco destino extranjero.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                t_bancodestinoext.Focus();
            }
            else if (t_fecha.Text.Trim() == "")
            {
                MessageBox.Show("Debe indicar la fecha de la transferencia.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                t_fecha.Focus();
            }
            else valor = true;
            return valor;
        }

        /// <summary>
        /// Builds one DataTable.Select filter over every transfer column. String values are
        /// single-quoted with embedded quotes doubled, while claves, numerofila and the two amounts
        /// go in unquoted. For example, an amount "1,234.50" enters the filter as 1234.5. Returns
        /// true when a matching row exists.
        /// </summary>
        private bool ExisteTransferencia()
        {
            bool valor = false;
            try
            {
                string where;
                DataRow[] tr;
                if (m_funcion == Globales.m_agregar)
                {
                    if (m_tbasientotransferencias != null)
                    {
                        where = "cuentaorigen='" + t_cuentaorigen.Text.Replace("'", "''") + "' AND bancoorigennal=" + m_bancoorigenseleccionado +
                            " AND bancoorigenext='" + t_bancoorigenext.Text.Replace("'", "''") + "' AND cuentadestino='" + t_cuentadestino.Text.Replace("'", "''") +
                            "' AND bancodestinonal=" + m_bancodestinoseleccionado + " AND bancodestinoext='" + t_bancodestinoext.Text.Replace("'", "''") +
                            "' AND fecha='" + t_fecha.Text.Replace("'", "''") + "' AND beneficiario='" + t_beneficiario.Text.Replace("'", "''") + "' AND rfc='" + t_rfc.Text.Replace("'", "''") +
                            "' AND monto=" + Convert.ToDouble(t_monto.Text) + " AND moneda='" + t_moneda.Text.Replace("'", "''") + "' AND tipocambio=" +
                             Convert.ToDouble(t_tipocambio.Text);

                        tr = m_tbasientotransferencias.Select(where);
                        if (tr.Length > 0)
                        {
                            valor = true;
                            MessageBox.Show("Ya existe en este asiento una transferencia con los datos indicados.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else if (m_funcion == Globales.m_modificar)
                {
                    if (m_tbasientotransferencias != null)
                    {
                        where = "numerofila<>" + m_numerofila + " AND cuentaorigen='" + t_cuentaorigen.Text.Replace("'", "''") + "' AND bancoorigennal=" + m_bancoorigenseleccionado +
                            " AND bancoorigenext='" + t_bancoorigenext.Text.Replace("'", "''") + "' AND cuentadestino='" + t_cuentadestino.Text.Replace("'", "''") +
                            "' AND bancodestinonal=" + m_bancodestinoseleccionado + " AND bancodestinoext='" + t_bancodestinoext.Text.Replace("'", "''") +
                            "' AND fecha='" + t_fecha.Text.Replace("'", "''") + "' AND beneficiario='" + t_beneficiario.Text.Replace("'", "''") + "' AND rfc='" + t_rfc.Text.Replace("'", "''") +
                            "' AND monto=" + Convert.ToDouble(t_monto.Text) + " AND moneda='" + t_moneda.Text.Replace("'", "''") + "' AND tipocambio=" +
                             Convert.ToDouble(t_tipocambio.Text);

                        tr = m_tbasientotransferencias.Select(where);
                        if (tr.Length > 0)
                        {
                            valor = true;
                            MessageBox.Show("Ya existe en este asiento una transferencia con los datos indicados.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Any failure while building or running the filter is reported as a duplicate so
                // that the accept is blocked.
                valor = true;
            }
            
            return valor;
        }

        private void cb_bancoorigennal_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while the combo has no selection, when SelectedValue would be
            // null.
            if (cb_bancoorigennal.SelectedIndex >= 0)
            {
                m_bancoorigenseleccionado = cb_bancoorigennal.SelectedValue.ToString();
                if (cb_bancoorigennal.Text == "BANCO EXTRANJERO")
                {
                    l_bancoorigenextranjero.Visible = true;
                    t_bancoorigenext.Visible = true;
                }
                else 
                {
                    l_bancoorigenextranjero.Visible = false;
                    t_bancoorigenext.Visible = false;
                    // Clearing the hidden box keeps a stale foreign name from being saved or
                    // matched in the duplicate filter.
                    t_bancoorigenext.Text = "";
                }
            }
        }

        private void cb_bancodestinonal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_bancodestinonal.SelectedIndex >= 0)
            {
                m_bancodestinoseleccionado = cb_bancodestinonal.SelectedValue.ToString();
                if (cb_bancodestinonal.Text == "BANCO EXTRANJERO")
                {
                    l_bancodestinoextranjero.Visible = true;
                    t_bancodestinoext.Visible = true;
                }
                else
                {
                    l_bancodestinoextranjero.Visible = false;
                    t_bancodestinoext.Visible = false;
                    t_bancodestinoext.Text = "";
                }
            }
        }
    }
}
