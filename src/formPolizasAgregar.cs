/*
 * Dialog that creates a poliza header row in the table named by m_tipopoliza, for the period
 * m_anio/m_mes set by the caller, then opens formPolizaAsientos modally with that header. Load
 * sets the title and fills the year, the month text and a default date. Month 13 is a special
 * period: it defaults to today's date and skips the period check. Aceptar runs CamposValidos, then
 * ExistFolioPoliza, then the INSERT, and only after a successful insert shows the entries dialog
 * and closes with OK.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace MiviTra
{
    public partial class formPolizasAgregar : Form
    {
        public formPolizasAgregar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These are set by the caller: m_tipopoliza is also the SQL table name, m_mes and m_anio
        /// are numeric strings, and m_tipoasiento is only passed on to formPolizaAsientos.
        /// </summary>
        public string m_tipopoliza;
        public string m_tipoasiento;
        public string m_mes;
        public string m_anio;


        private void formAgregarPoliza_Load(object sender, EventArgs e)
        {
            // Only these three table names change the title; any other value keeps the designer
            // text.
            if (m_tipopoliza == "polizasdiario") this.Text = "Agregar póliza diario";
            if (m_tipopoliza == "polizasingreso") this.Text = "Agregar póliza ingreso";
            if (m_tipopoliza == "polizasegreso") this.Text = "Agregar póliza egreso";


            t_anio.Text = m_anio;
            // The default date keeps today's day, cut to the month's length, so the 31st with
            // m_mes 4 gives day 30. A month above 13 leaves both the month box and the picker at
            // their defaults.
            if (Convert.ToInt32(m_mes) < 13)
            {
                t_mes.Text = function.letras_mes(Convert.ToInt16(m_mes));
                t_fecha.Value = Convert.ToDateTime(m_anio + "/" + m_mes + "/" + Math.Min(DateTime.Today.Day, DateTime.DaysInMonth(Convert.ToInt32(m_anio), Convert.ToInt32(m_mes))).ToString());
            }
            else if (Convert.ToInt32(m_mes) == 13)
            {
                t_mes.Text = Globales.m_mestrece;
                t_fecha.Value = Convert.ToDateTime(DateTime.Today.Year + "/" + DateTime.Today.Month + "/" + DateTime.Today.Day.ToString()); 
            }
        }

        private void t_folio_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus along folio, date, concept, Aceptar; other keys go through
            // function.SoloEnteros with the same event args.
            if (e.KeyChar == Globales.ENTER) t_fecha.Focus();
            else
                function.SoloEnteros(sender, e);
        }

        private void t_fecha_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Globales.ENTER) t_conceptopoliza.Focus();
        }

        private void t_conceptopoliza_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Globales.ENTER) b_aceptar.Focus();
        }

        /// <summary>
        /// When EjecutarSql returns false the dialog stays open, and this method shows no message.
        /// The result is OK however the entries dialog is closed.
        /// </summary>
        private void b_aceptar_Click(object sender, EventArgs e)
        {
            if (CamposValidos())
            {
                if (!ExistFolioPoliza())
                {
                    // Year and month come from the caller's fields, not the disabled boxes,
                    // because t_mes holds the month's text.
                    string mp_sql = "INSERT INTO " +  m_tipopoliza + " (anio,mes,folio,fecha,concepto) VALUES ('" +
                                     m_anio + "','" + m_mes + "','" + function.FormatoCadenaSQL(t_folio.Text) + "','" + function.FormatoFechaAccess(t_fecha) + "','" + function.FormatoCadenaSQL(t_conceptopoliza.Text) + "')"; 

                    if (AdministradorBD.EjecutarSql(mp_sql))
                    {
                        formPolizaAsientos f3 = new formPolizaAsientos();
                        f3.m_tipopoliza = this.m_tipopoliza;
                        f3.m_tipoasiento = this.m_tipoasiento;
                        f3.m_anio = this.m_anio;
                        f3.m_mes = this.m_mes;
                        f3.m_folio = this.t_folio.Text;
                        f3.m_fecha = this.t_fecha.Value.ToShortDateString();
                        f3.m_conceptopoliza = this.t_conceptopoliza.Text;
                        f3.ShowDialog();	

                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
                else
                {
                    MessageBox.Show("Ya existe una póliza con el folio indicado.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }


            }
        }

        /// <summary>
        /// Only the first failing check is reported and focused: an empty folio, then a date past
        /// Globales.mp_licenciafecha2 unless mp_clave is m_clienteDEMO, then a date outside the
        /// period.
        /// </summary>
        private bool CamposValidos()
        {
            bool todosok = true;

            if (t_folio.Text == "")
            {
                MessageBox.Show("Debe indicar el folio.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                t_folio.Focus();
                todosok = false;
            }
            else if (t_fecha.Value > Globales.mp_licenciafecha2 && Globales.mp_clave != Globales.m_clienteDEMO)
            {
                MessageBox.Show("La licencia del sofware solo le permite trabajar hasta el dia " + Globales.mp_licenciafecha2.ToShortDateString(), Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                todosok = false;
                t_fecha.Focus();
            }
            else if ((t_fecha.Value.Month != Convert.ToInt32(m_mes)) || (t_fecha.Value.Year != Convert.ToInt32(m_anio)))
            {
                // Month 13 accepts a date in any month or year, since no real date has month 13.
                if (Convert.ToInt32(m_mes) == 13) todosok = true;
                else
                {

                    MessageBox.Show("La fecha de la póliza está fuera del período establecido.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    t_fecha.Focus();
                    todosok = false;
                }
            }

            return todosok;
        }

        private bool ExistFolioPoliza()
        {
            DataTable tabla = new DataTable();

            // The folio is bound as a positional OLE DB parameter, while the table, anio and mes
            // are concatenated. When Fill throws, the message is shown and the empty table returns
            // false, so Aceptar goes on to the insert.
            OleDbDataAdapter adaptador = new OleDbDataAdapter("SELECT * FROM " + m_tipopoliza +  " WHERE anio=" +
                                                m_anio.ToString() + " AND mes=" + m_mes.ToString() + " AND folio=?", new OleDbConnection(function.conecta()));
            adaptador.SelectCommand.Parameters.AddWithValue("folio", t_folio.Text);
            try { adaptador.Fill(tabla); }
            catch (Exception ex) { MessageBox.Show(ex.Message, Globales.mp_titulo); }
            if (tabla.Rows.Count != 0) return true;
            else return false;

        }

        private void t_folio_Leave(object sender, EventArgs e)
        {
            if (t_folio.Text != "")
            {
                // A folio that fails isIntLargo or lies outside the Globales range is cleared, and
                // CamposValidos then rejects the empty folio.
                if (!function.isIntLargo(t_folio.Text) || (Convert.ToDouble(t_folio.Text) < Globales.m_MinEnteroLong) || (Convert.ToDouble(t_folio.Text) > Globales.m_MaxEnteroLong)) t_folio.Text = "";
            }
        }

        private void t_conceptopoliza_Leave(object sender, EventArgs e)
        {
            t_conceptopoliza.Text = function.formato_textbox(t_conceptopoliza.Text);

        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            // The caller sees Cancel, the DialogResult the designer gives this button.
            this.Close();	
        }

        private void t_fecha_Leave(object sender, EventArgs e)
        {
         
        }

    }
}
