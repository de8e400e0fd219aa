/*
 * Dialog that adds or edits one row of table tipoentradas (columns tipo and descripcion), in the
 * mode the caller puts in m_funcion. In add mode the load handler proposes the next tipo. In
 * modify mode it shows the caller's m_tipoentrada and m_descripcion and locks the key. On Aceptar,
 * TextosVacios runs first, then ExisteTipoEntrada and ExisteDescEntrada query the table, then the
 * INSERT or UPDATE goes through AdministradorBD.EjecutarSql; DialogResult.OK is set only after a
 * write succeeds.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace MiviTra
{
    public partial class formAgregarTipoEntrada : Form
    {
        public formAgregarTipoEntrada()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set by the caller before showing, to Globales.m_agregar or Globales.m_modificar; with
        /// any other value the boxes start empty and Aceptar writes nothing.
        /// </summary>
        public string m_funcion { get; set; }
        /// <summary>
        /// Key and description of the row being edited, read only in modify mode; m_tipoentrada
        /// also forms the UPDATE's WHERE clause.
        /// </summary>
        public string m_tipoentrada;
        public string m_descripcion;

        private void formAgregarEntrada_Load(object sender, EventArgs e)
        {
            if (m_funcion == Globales.m_agregar)
            {
                // The proposed key is one above the current maximum, so a largest tipo of 7 gives
                // 8, and the user may still overwrite it.
                t_tipoentrada.Text = Convert.ToString(SigClaveEntrada());
                t_tipoentrada.Focus();
            }
            if (m_funcion == Globales.m_modificar) 
            {
                t_tipoentrada.Text = this.m_tipoentrada;
                t_descripcion.Text = this.m_descripcion; 
                // The key box is locked because the UPDATE targets m_tipoentrada, not the box
                // text.
                t_tipoentrada.Enabled = false;
                t_descripcion.Focus();
            }

            // This runs in both modes, so focus ends on the description even after the add branch
            // focused the key box.
            t_descripcion.Focus(); 
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            // Because && evaluates TextosVacios only when the mode matches, the empty-field
            // message appears at most once per click. When a write fails, return leaves the dialog
            // open for another try.
            if (m_funcion == Globales.m_agregar && TextosVacios() == false)
            {
                if (ExisteTipoEntrada() == false)
                {
                    // A repeated description is only a warning: Yes inserts anyway, and No leaves
                    // the dialog open.
                    if (this.ExisteDescEntrada() == true)
                    {
                        if (MessageBox.Show("Ya existe un registro con la descripción :  '" + t_descripcion.Text + "'.\n ¿Desea continuar con el registro?", "Agregar tipo de entrada", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            string sql2 = "INSERT INTO tipoentradas (tipo,descripcion) VALUES ('" + t_tipoentrada.Text + "','" + function.FormatoCadenaSQL(t_descripcion.Text) + "')";
                            if (!AdministradorBD.EjecutarSql(sql2)) return;

                            this.DialogResult = DialogResult.OK; 
                            this.Close();
                        }
                    }
                    else
                    {
                        string sql3 = "INSERT INTO tipoentradas (tipo,descripcion) VALUES ('" + t_tipoentrada.Text + "','" + function.FormatoCadenaSQL(t_descripcion.Text) + "')";
                        if (!AdministradorBD.EjecutarSql(sql3)) return;

                        this.DialogResult = DialogResult.OK; 
                        this.Close();
                    }
                }
                else
                {
                    MessageBox.Show("No se pudo agregar el registro: Ya existe un tipo de entrada con el número indicado.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            if (m_funcion == Globales.m_modificar && TextosVacios() == false)
            {
                if (this.ExisteDescEntrada() == true)
                {
                    if (MessageBox.Show("Ya existe un registro con la descripción :  '" + t_descripcion.Text + "'.\n ¿Desea continuar con la modificación?", "Modificar tipo de entrada", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        string sql2 = "UPDATE tipoentradas SET descripcion='" + function.FormatoCadenaSQL(t_descripcion.Text) + "' WHERE tipo=" + this.m_tipoentrada;
                        if (!AdministradorBD.EjecutarSql(sql2)) return;

                        this.DialogResult = DialogResult.OK; 
                        this.Close();
                    }
                    
                }
                else
                {
                    string sql3 = "UPDATE tipoentradas SET descripcion='" + function.FormatoCadenaSQL(t_descripcion.Text) + "' WHERE tipo=" + this.m_tipoentrada;
                    if (!AdministradorBD.EjecutarSql(sql3)) return;

                    this.DialogResult = DialogResult.OK; 
                    this.Close();
                }
            }
        }
        
        /// <summary>
        /// The value comes from AdministradorBD.Maximo and is only a proposal, so ExisteTipoEntrada
        /// is still checked on Aceptar.
        /// </summary>
        private int SigClaveEntrada()
        {
            return (AdministradorBD.Maximo("tipoentradas", "tipo") + 1);
        }

        private void t_descripcion_Leave(object sender, EventArgs e)
        {
            t_descripcion.Text = function.formato_textbox(t_descripcion.Text);
        }

        private void t_descripcion_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to Aceptar instead of being typed; any other key becomes whatever
            // function.str_len returns for the current text, 61 and that key.
            if ('\r' == e.KeyChar)
                b_aceptar.Focus();
            else
                e.KeyChar = function.str_len(t_descripcion.Text, 61, e.KeyChar);
        }

        /// <summary>
        /// Any mode other than add takes the second branch. That branch excludes the row's own
        /// tipo, so an unchanged description is not reported as a duplicate.
        /// </summary>
        private bool ExisteDescEntrada()
        {
            DataTable tabla;
            if (m_funcion == Globales.m_agregar)
            {
                tabla = (DataTable)function.inicia("SELECT * FROM tipoentradas WHERE descripcion='" + function.FormatoCadenaSQL(t_descripcion.Text) + "'", "tipoentradas");
                if (tabla.Rows.Count != 0) return true;
                else return false;
            }
            else
            {
                tabla = (DataTable)function.inicia("SELECT * FROM tipoentradas WHERE tipo<>" + t_tipoentrada.Text + " AND descripcion='" + function.FormatoCadenaSQL(t_descripcion.Text) + "'", "tipoentradas");
                if (tabla.Rows.Count != 0) return true;
                else return false;
            }
        }

        private bool ExisteTipoEntrada()
        {
            DataTable tabla = (DataTable)function.inicia("SELECT * FROM tipoentradas WHERE tipo=" + t_tipoentrada.Text, "tipoentradas");
            if (tabla.Rows.Count != 0) return true;
            else return false;
        }

        /// <summary>
        /// The non-short-circuit | tests both boxes; either one being empty shows the error and
        /// returns true, which skips both branches of b_aceptar_Click.
        /// </summary>
        private bool TextosVacios()
        {
            if (t_descripcion.Text == "" | t_tipoentrada.Text == "")
            {
                MessageBox.Show("Error: debe especificar todos los campos", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            return false;
        }

        private void t_tipoentrada_KeyPress(object sender, KeyPressEventArgs e)
        {
            function.SoloEnteros(sender, e);
        }

        private void t_tipoentrada_Leave(object sender, EventArgs e)
        {
            if (t_tipoentrada.Text != "")
            {
                // The key is cleared when it fails function.isIntLargo or lies outside the
                // Globales range, and || skips Convert.ToInt32 when isIntLargo fails. An emptied
                // box is then rejected by TextosVacios.
                if (!function.isIntLargo(t_tipoentrada.Text) || (Convert.ToInt32(t_tipoentrada.Text) < Globales.m_MinEnteroLong) || (Convert.ToInt32(t_tipoentrada.Text) > Globales.m_MaxEnteroLong)) t_tipoentrada.Text = "";
            }
        }
    }
}
