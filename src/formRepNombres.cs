/*
 * Prints a report of the rows of the table named by m_nombres, either a key range ordered by clave
 * or every row ordered by name. On Load both combos are bound to the table's clave/nombre rows.
 * The key boxes and name combos are then kept in step by the SelectedIndexChanged and Leave
 * handlers, which read m_tbnombres rows by combo position. Aceptar builds a SELECT for the chosen
 * mode, and CrearReporte shows it in formVisorReporte. m_nombres must be set before the form
 * loads, because the title and every query use it as the table name.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace MiviTra
{
    public partial class formRepNombres : Form
    {
        /// <summary>
        /// Table name placed in every FROM clause; it is also compared with Globales.m_clientes to
        /// choose the report label.
        /// </summary>
        public String m_nombres;
        /// <summary>
        /// Key/name rows ordered by clave, reassigned on each fill, so after Load it holds the end
        /// combo's table; the position lookups assume both combos list the same rows in the same
        /// order.
        /// </summary>
        public DataTable m_tbnombres;

        public formRepNombres()
        {
            InitializeComponent();
        }

        private void rb_clave_CheckedChanged(object sender, EventArgs e)
        {
            // Both radios sit in groupBox1, so checking Nombre unchecks Clave and raises this
            // event, disabling the range controls that name ordering ignores.
            if (rb_clave.Checked)
                ActivarControles(true);
            else
                ActivarControles(false);
        }

        private void ActivarControles(bool m_valor)
        {
            l_desde.Enabled = m_valor;
            l_hasta.Enabled = m_valor;
            t_clavefin.Enabled = m_valor;
            t_claveini.Enabled = m_valor;
            t_nombrefin.Enabled = m_valor;
            t_nombreini.Enabled = m_valor;
        }

        private void formRepNombres_Load(object sender, EventArgs e)
        {
            this.Text = "Reporte de " + m_nombres;
            LlenaCmbNombres(ref t_nombreini, "nombre");
            LlenaCmbNombres(ref t_nombrefin, "nombre");
            // Selecting the last end item makes the default range run from the first key to the
            // last; with no rows the index becomes -1.
            t_nombrefin.SelectedIndex = t_nombrefin.Items.Count - 1;
        }

        private static string ClaveNumerica(string m_texto)
        {
            long m_valor;
            // Returns the canonical integer or the literal NULL: " 007 " gives "7", "abc" gives
            // "NULL", and in SQL a comparison with NULL matches no rows.
            return long.TryParse(m_texto.Trim(), out m_valor) ? m_valor.ToString() : "NULL";
        }

        private void LlenaCmbNombres(ref ComboBox m_cbrecibido, string m_columna)
        {
            m_cbrecibido.DisplayMember = m_columna;
            m_cbrecibido.ValueMember = "clave";
            // m_tbnombres is assigned before DataSource because binding raises
            // SelectedIndexChanged, whose handlers read m_tbnombres.
            m_tbnombres = (DataTable)function.inicia("SELECT clave,nombre FROM " + m_nombres + " ORDER BY clave", m_nombres);
            m_cbrecibido.DataSource = m_tbnombres;
        }

        private void LlenaCmbIni(ref ComboBox m_cbrecibido, string m_columna)
        {
            m_cbrecibido.DisplayMember = m_columna;
            m_cbrecibido.ValueMember = "clave";
            // Lists only rows whose clave is at most the start key; a non-numeric key becomes NULL
            // and yields an empty list.
            m_cbrecibido.DataSource = (DataTable)function.inicia("SELECT clave,nombre FROM " + m_nombres + " WHERE clave<="
                    + ClaveNumerica(t_claveini.Text) + " ORDER BY clave", m_nombres);
        }

        private void LlenaCmbFin(ref ComboBox m_cbrecibido, string m_columna)
        {
            m_cbrecibido.DisplayMember = m_columna;
            m_cbrecibido.ValueMember = "clave";
            // Lists rows whose clave is at least the number typed in t_claveini.
            m_cbrecibido.DataSource = (DataTable)function.inicia("SELECT clave,nombre FROM " + m_nombres + " WHERE clave>="
                + ClaveNumerica(t_claveini.Text) + " ORDER BY clave", m_nombres);
        }
        
        private void t_nombreini_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo position equals the row index in m_tbnombres, so the start key box gets
            // that row's clave; -1 means nothing is selected.
            if (t_nombreini.SelectedIndex >= 0)
                t_claveini.Text = m_tbnombres.Rows[t_nombreini.SelectedIndex]["clave"].ToString();
        }

        private void t_nombrefin_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (t_nombrefin.SelectedIndex >= 0)
                t_clavefin.Text = m_tbnombres.Rows[t_nombrefin.SelectedIndex]["clave"].ToString();
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            string m_sql;
            
            if (rb_clave.Checked == true)
            {
                // Combo positions follow clave order, so comparing them compares keys: a start
                // position of 5 against an end position of 2 is rejected.
                if (t_nombreini.SelectedIndex > t_nombrefin.SelectedIndex)
                {
                    MessageBox.Show("La clave 'Desde' debe ser menor a la clave 'Hasta'",
                    Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                
                m_sql = "SELECT * FROM " + m_nombres;
                // The range filter applies only when both key boxes hold text; otherwise the whole
                // table is queried without ORDER BY.
                if (t_claveini.Text.Trim() != "" && t_clavefin.Text.Trim() != "")
                    m_sql = "SELECT * FROM " + m_nombres + " WHERE clave>=" + ClaveNumerica(t_claveini.Text) +
                        " AND clave<=" + ClaveNumerica(t_clavefin.Text) + " ORDER BY clave";
                CrearReporte(m_sql);
            }
            else
            {
                // Name mode ignores the range controls and returns every row.
                m_sql = "SELECT * FROM " + m_nombres + " ORDER BY nombre";
                CrearReporte(m_sql);
            }
        }

        private bool CamposValidos()
        {
            bool m_correctoNombres = true;
            // Returns false, after a message, only when the start combo shows a name while the
            // start key box is blank.
            if (t_nombreini.Text != "")
            {
                if (t_claveini.Text.Trim() == ""
                    || t_claveini.Text.Trim() == "")
                {
                    MessageBox.Show("No pueden haber campos vacíos", Globales.mp_titulo);
                    m_correctoNombres = false;
                }
            }

            return m_correctoNombres;
        }

        private void CrearReporte(string m_sql)
        {
            formVisorReporte f = new formVisorReporte();
            f.m_nomreporte = "rvNombres.rdlc";
            f.m_datasetreporte = "DSNombres";
            DataTable m_tabla;
            m_tabla = (DataTable)function.inicia(m_sql, "nombres");
            // The viewer receives a copy of the queried table.
            f.TablaOrigen = m_tabla.Copy();
            // The three parameters are Empresa, Reporte and Carpeta, in that order.
            f.m_parametros = new Microsoft.Reporting.WinForms.ReportParameter[3];
            f.m_parametros[0] = new Microsoft.Reporting.WinForms.ReportParameter("Empresa", Globales.m_nomempresa);
            // Any table other than Globales.m_clientes is labelled Proveedores.
            if(m_nombres == Globales.m_clientes)
                f.m_parametros[1] = new Microsoft.Reporting.WinForms.ReportParameter("Reporte", "Clientes");
            else
                f.m_parametros[1] = new Microsoft.Reporting.WinForms.ReportParameter("Reporte", "Proveedores");
            f.m_parametros[2] = new Microsoft.Reporting.WinForms.ReportParameter("Carpeta", Globales.m_paramcarpeta);
            f.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            f.Dispose();
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void t_claveini_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus on instead of being typed; any other key goes to SoloEnteros,
            // which can cancel it through e.
            if (e.KeyChar == (char)Keys.Enter)
            {
                t_nombreini.Focus();
                return;
            }
            MiviTra.function.SoloEnteros(sender, e);
        }

        private void t_claveini_Leave(object sender, EventArgs e)
        {
            if (t_claveini.Text != "")
            {
                // Non-numeric or out-of-range text is cleared, and is then handled as an empty
                // key.
                if (!function.isDouble(t_claveini.Text) || Convert.ToDouble(t_claveini.Text) < Globales.m_MinEnteroLong 
                    || Convert.ToDouble(t_claveini.Text) > Globales.m_MaxEnteroLong)
                    t_claveini.Text = "";
            }

            if (m_tbnombres.Rows.Count > 0)
            {
                if (t_claveini.Text == "")
                {
                    // Setting the same index raises no event, so passing through -1 forces
                    // SelectedIndexChanged to write the selected row's key back into the box.
                    int i = t_nombreini.SelectedIndex;
                    t_nombreini.SelectedIndex = -1;
                    t_nombreini.SelectedIndex = i;
                }
                else
                    BuscarClaveini();
            }
        }

        private void BuscarClaveini()
        {
            // The typed text becomes a filter expression: "12" gives "clave=12".
            DataRow[] m_registro = m_tbnombres.Select("clave=" + t_claveini.Text);
            if (m_registro.Length > 0)
            {
                // Setting Text on a DropDownList selects the matching item, and its
                // SelectedIndexChanged then rewrites the key box with that row's clave.
                t_nombreini.Text = m_registro[0]["nombre"].ToString();
            }
            else
            {
                // When no row has the key, the previous selection's key is restored and focus
                // returns to the key box.
                if (t_nombreini.Text != "")
                {
                    MessageBox.Show("Error: no existe un registro con la clave indicada", Globales.mp_titulo,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    int m_posicion = t_nombreini.SelectedIndex;
                    t_nombreini.SelectedIndex = -1;
                    t_nombreini.SelectedIndex = m_posicion;
                    t_claveini.Focus();
                }
            }
        }

        private void t_clavefin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                t_nombrefin.Focus();
            else
                MiviTra.function.SoloEnteros(sender, e);
        }

        /// <summary>
        /// Applies the same rules as t_claveini_Leave to the end key and end combo.
        /// </summary>
        private void t_clavefin_Leave(object sender, EventArgs e)
        {
            if (t_clavefin.Text != "")
            {
                if (!function.isDouble(t_clavefin.Text) || Convert.ToDouble(t_clavefin.Text) < Globales.m_MinEnteroLong 
                    || Convert.ToDouble(t_clavefin.Text) > Globales.m_MaxEnteroLong)
                    t_clavefin.Text = "";
            }

            if (m_tbnombres.Rows.Count > 0)
            {
                if (t_clavefin.Text == "")
                {
                    int i = t_nombrefin.SelectedIndex;
                    t_nombrefin.SelectedIndex = -1;
                    t_nombrefin.SelectedIndex = i;
                }
                else
                    BuscarClavefin();
            }
        }

        private void BuscarClavefin()
        {
            // Same lookup as BuscarClaveini, for the end pair.
            DataRow[] m_registro = m_tbnombres.Select("clave=" + t_clavefin.Text);
            if (m_registro.Length > 0)
            {
                t_nombrefin.Text = m_registro[0]["nombre"].ToString();
            }
            else
            {
                if (t_nombrefin.Text != "")
                {
                    MessageBox.Show("Error: no existe un registro con la clave indicada", Globales.mp_titulo,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    int m_posicion = t_nombrefin.SelectedIndex;
                    t_nombrefin.SelectedIndex = -1;
                    t_nombrefin.SelectedIndex = m_posicion;
                    t_clavefin.Focus();
                }
            }
        }

        private void t_nombreini_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter continues the chain: start key, start name, end key, end name, Aceptar.
            if (e.KeyChar == (char)Keys.Enter)
                t_clavefin.Focus();
        }

        private void t_nombrefin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                b_aceptar.Focus();
        }
    }
}
