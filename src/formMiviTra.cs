/*
 * Runs the main window of the accounting program. On load it reads the propietario row and checks
 * the registration and licence serials through function.ValidaSeries. It then prepares the
 * database for the Estandar or Multiempresa edition, claims a seat in controldecomputadoras and
 * shows the login dialog, closing itself if any step fails. Shared state lives in the static
 * Globales class: the startup code fills it and every menu handler reads it, mainly
 * mp_licenciafecha2 and mp_clave for the expiry gate and AdministradorBD.CadConexion for the
 * active database. Most handlers check the licence, then the database file, then open a form
 * configured through its public fields. Closing the window frees this machine's seat.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Management;
using System.Windows.Forms;

namespace MiviTra
{
    public partial class formMiviTra : Form
    {
        /// <summary>
        /// Raw text of the licence start and end dates as read from propietario. Load cuts them at
        /// fixed positions, so they are expected as day/month/four-digit-year strings of the form
        /// dd/mm/yyyy.
        /// </summary>
        public string m_licenciafecha1 = "";
        public string m_licenciafecha2 = "";
        /// <summary>
        /// Built in Load from the version, both licence dates reordered as yyyymmdd and the seat
        /// count as two digits. It is the first argument passed to ValidaSeries when the licence
        /// serials are checked.
        /// </summary>
        public string m_versionfechas = "";
        /// <summary>
        /// The four licence serials, checked together with m_versionfechas. Unlike the registration
        /// serials, they stay on this form instead of in Globales.
        /// </summary>
        public string m_licenciaserie1 = "";
        public string m_licenciaserie2 = "";
        public string m_licenciaserie3 = "";
        public string m_licenciaserie4 = "";
        /// <summary>
        /// Period filled by CargaPeriodo from the opciones table. An empty m_mes tells the balanza
        /// and saldo handlers that no period was read.
        /// </summary>
        public string m_mes = "";
        public string m_anio = "";

        /// <summary>
        /// Only builds the controls; all data loading waits for the Load event.
        /// </summary>
        public formMiviTra()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Startup sequence. Each failed check queues Close through BeginInvoke and returns, so the
        /// close runs from the message loop after Load has finished instead of in the middle of it.
        /// </summary>
        private void formMiviTra_Load(object sender, EventArgs e)
        {
            // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one, so the title shows which
            // of the two the program runs as.
            if (IntPtr.Size == 8)
                Text = Text + " (64bits)";
            else
                Text = Text + " (32bits)";
            be_propietario.Text = "Propietario";
            be_label.Text = "";
            be_carpetaactual.Text = "";
            // ToShortDateString follows the current culture, so the status bar date uses the
            // machine's regional format.
            be_fechaactual.Text = DateTime.Today.ToShortDateString();
            // The presentation form is modal, so nothing below runs until the user closes it.
            new formPresentacion().ShowDialog();

            //muestra el logo
            pb_lsfacturacion.Visible = true;
            // The logos and contact labels are hidden in the designer and are shown only after the
            // presentation form closes; ColocaLogo repositions them whenever the size changes.
            pb_logols.Visible = true;
            l_correo.Visible = true;
            l_telefono.Visible = true;
            
            //carga los parametros de la tabla propietario en la base de datos de la aplicacion
            DataTable mp = (DataTable)function.inicia2("SELECT * FROM propietario", "propietario");
            // Only the first row is used. With no row every registration value is blanked, and
            // those blanks are what ValidaSeries receives next.
            if (mp.Rows.Count > 0)
            {
                Globales.mp_version = mp.Rows[0]["version"].ToString();
                Globales.mp_propietario = mp.Rows[0]["propietario"].ToString();
                Globales.mp_clave = mp.Rows[0]["clave"].ToString();
                Globales.mp_serie1 = mp.Rows[0]["serie1"].ToString();
                Globales.mp_serie2 = mp.Rows[0]["serie2"].ToString();
                Globales.mp_serie3 = mp.Rows[0]["serie3"].ToString();
                Globales.mp_serie4 = mp.Rows[0]["serie4"].ToString();
                m_licenciafecha1 = mp.Rows[0]["licenciafecha1"].ToString();
                m_licenciafecha2 = mp.Rows[0]["licenciafecha2"].ToString();
                m_licenciaserie1 = mp.Rows[0]["licenciaserie1"].ToString();
                m_licenciaserie2 = mp.Rows[0]["licenciaserie2"].ToString();
                m_licenciaserie3 = mp.Rows[0]["licenciaserie3"].ToString();
                m_licenciaserie4 = mp.Rows[0]["licenciaserie4"].ToString();
                // Seat count: blank text gives 1, zero gives 1, and anything else gives the parsed
                // number, so "3" gives 3. Text that is not an integer makes Convert.ToInt32 throw.
                Globales.mp_computadoras = mp.Rows[0]["numcomputadoras"].ToString().Trim() != ""
                    ? (Convert.ToInt32(mp.Rows[0]["numcomputadoras"].ToString()) != 0
                        ? Convert.ToInt32(mp.Rows[0]["numcomputadoras"].ToString())
                        : 1)
                    : 1;
            }
            else
            {
                Globales.mp_version = "";
                Globales.mp_propietario = "";
                Globales.mp_clave = "";
                Globales.mp_serie1 = "";
                Globales.mp_serie2 = "";
                Globales.mp_serie3 = "";
                Globales.mp_serie4 = "";
                // The licence serial fields are not reset here; they keep their empty initial
                // values.
                m_licenciafecha1 = "";
                m_licenciafecha2 = "";
                Globales.mp_computadoras = 1;
            }

            //si los datos del cliente no son validos, solicita los datos de registro
            if (!function.ValidaSeries(Globales.mp_version, Globales.mp_propietario, Globales.mp_clave, Globales.mp_serie1, Globales.mp_serie2, Globales.mp_serie3, Globales.mp_serie4))
            {
                // The second ValidaSeries call reads the same Globales variables as the first, so
                // it only passes if formRegistro changed them.
                new formRegistro().ShowDialog();
                if (!function.ValidaSeries(Globales.mp_version, Globales.mp_propietario, Globales.mp_clave,
                    Globales.mp_serie1, Globales.mp_serie2, Globales.mp_serie3, Globales.mp_serie4))
                {
                    BeginInvoke(new MethodInvoker(Close));
                    return;
                }

                // There is no WHERE clause, so every row of propietario receives the new
                // registration. Each value goes through EscapaSql, so a quote inside it cannot end
                // the SQL string.
                function.ejecuta2("UPDATE propietario SET propietario = '" + EscapaSql(Globales.mp_propietario) +
                                  "', version = '" + EscapaSql(Globales.mp_version) + "', clave = '" + EscapaSql(Globales.mp_clave) + 
                                  "', serie1 = '" + EscapaSql(Globales.mp_serie1) + "', serie2 = '" + EscapaSql(Globales.mp_serie2) +
                                  "', serie3 = '" + EscapaSql(Globales.mp_serie3) + "', serie4 = '" + EscapaSql(Globales.mp_serie4) + "'");
            }

            //si el cliente es la DEMO, muestra la opcion de ingresar los datos de registro
            if (Globales.mp_clave == Globales.m_clienteDEMO)
            {
                // The demo key skips the licence-date checks entirely and only reveals the hidden
                // Registrar menu item. mp_licenciafecha2 is not set on this path, and every gated
                // handler lets the demo key through whatever the date.
                registrarMiviTraToolStripMenuItem.Visible = true;
            }
            else
            {
                //si el cliente es diferente de la demo
                //valida que existan y sean validos los registros
                //en caso de que no, desactiva el sitema
                function.valida_registros();
                // Globales.mp_activado is read right after function.valida_registros runs; when it
                // is false the program closes.
                if (!Globales.mp_activado)
                {
                    BeginInvoke(new MethodInvoker(Close));
                    return;
                }

                //si las fechas de licencia no son validas, las guarda como vacios en la base de datos
                if (m_licenciafecha1 == "" || m_licenciafecha2 == "")
                {
                    // Clears both stored dates, sets the globals to DateTime.MinValue and disables
                    // the menus. Today is always later than MinValue, so every licence-gated
                    // handler then reports an expired licence.
                    function.ejecuta2("UPDATE propietario SET licenciafecha1 = NULL, licenciafecha2 = NULL");
                    MessageBox.Show("Aun no se han configurado la fechas de la licencia del software.",
                        Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Globales.mp_licenciafecha1 = DateTime.MinValue;
                    Globales.mp_licenciafecha2 = DateTime.MinValue;
                    ActivarTodasFunciones(false);
                }
                else
                {
                    //queda del tipo 201801012018123101
                    m_versionfechas = Globales.mp_version+m_licenciafecha1.Substring(6, 4)+
                                      m_licenciafecha1.Substring(3, 2)+ m_licenciafecha1.Substring(0, 2)+
                                      m_licenciafecha2.Substring(6, 4)+ m_licenciafecha2.Substring(3, 2)+
                                      m_licenciafecha2.Substring(0, 2)+ string.Format("{0:00}", Globales.mp_computadoras);

                    //si las fechas son validas
                    if (!function.ValidaSeries(m_versionfechas,Globales.mp_propietario,Globales.mp_clave,m_licenciaserie1,m_licenciaserie2,m_licenciaserie3,m_licenciaserie4))
                    {
                        //si no son validas las borra
                        function.ejecuta2("UPDATE propietario SET licenciafecha1 = NULL, licenciafecha2 = NULL");
                        // Reaching this branch means ValidaSeries rejected m_versionfechas. That
                        // value is built from positions 6-9, 3-4 and 0-1 of each date, so
                        // dd/mm/yyyy becomes yyyymmdd, plus the seat count padded by {0:00}, so 3
                        // becomes 03. The dates are wiped and both globals fall to MinValue, which
                        // every gated handler treats as expired.
                        Globales.mp_licenciafecha1 = DateTime.MinValue;
                        Globales.mp_licenciafecha2 = DateTime.MinValue;
                    }
                    else
                    {
                        //en caso de que esten correctas las asigna a variables globales
                        Globales.mp_licenciafecha1 = Convert.ToDateTime(m_licenciafecha1.ToString());
                        // Convert.ToDateTime parses with the current culture, so the stored text
                        // is read in the machine's date order.
                        Globales.mp_licenciafecha2 = Convert.ToDateTime(m_licenciafecha2.ToString());
                        
                        // Expiry only warns here and the program keeps running; each menu handler
                        // repeats the Today <= mp_licenciafecha2 test to block its own feature.
                        if (!(DateTime.Today <= Globales.mp_licenciafecha2))
                        {
                            MessageBox.Show("Licencia de software vencida.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }

            // Reached by an activated installation or by the demo key; anything else closes the
            // program.
            if (Globales.mp_activado || Globales.mp_clave == Globales.m_clienteDEMO)
            {
                l_propietario.Text = Globales.mp_propietario;
                be_propietario.Text = Globales.mp_propietario;
                be_carpetaactual.Text = "";
                Globales.m_nomempresa = Globales.mp_propietario;

                //si la version es estandar, crea la base de datos en la carpeta de la aplicacion
                if (Globales.mp_version == "Estandar")
                {
                    // Estandar uses a single database in the application folder, so the folder
                    // labels and folder menu items are hidden.
                    be_label.Visible = false;
                    be_carpetaactual.Visible = false;
                    l_rfc.Visible = false;
                    crearCarpetaToolStripMenuItem.Visible = false;
                    activarCarpetaToolStripMenuItem.Visible = false;
                    try
                    {
                        Globales.DirectorioActual = Application.StartupPath;
                        // On first run the template mivitra.001 is copied to mivitra.accdb and its
                        // opciones period is set to the current year and month. The connection
                        // string must be assigned before EjecutarSql so the update reaches the new
                        // copy. In month 7, for example, the month is stored as mes='7' with no
                        // padding.
                        if (!File.Exists(Globales.DirectorioActual + "\\mivitra.accdb"))
                        {

                            File.Copy(Application.StartupPath + "\\mivitra.001", Globales.DirectorioActual + "\\mivitra.accdb");                                
                            Globales.CarpetaActual = "MiviTra";
                            Globales.m_paramcarpeta = " ";
                            AdministradorBD.CadConexion = function.conecta();
                            AdministradorBD.EjecutarSql("update opciones set anio='" + DateTime.Today.Year +
                                                      "',mes='" + DateTime.Today.Month + "'");
                            
                        }
                        // Repeated outside the if so that an existing mivitra.accdb gets the same
                        // folder name and connection as a freshly copied one. The single-space
                        // m_paramcarpeta is what the balanza report later receives as its Carpeta
                        // parameter.
                        Globales.CarpetaActual = "MiviTra";
                        Globales.m_paramcarpeta = " ";
                        AdministradorBD.CadConexion = function.conecta();

                        //oculta el label y caja de texto de la carpeta actual
                        l_carpetaactual.Visible = false;
                        l_nombrecarpeta.Visible = false;
                        //habilita el menu
                        HabilitarMenu(true);
                        // MostrarRFC reads the empresa table, so it needs the connection assigned
                        // just above.
                        MostrarRFC();

                    }
                    catch (Exception ex)
                    {
                        // A failure while copying, connecting or updating only shows its message;
                        // startup continues with the seat check and the login.
                        MessageBox.Show("Error: " + ex.Message, Globales.mp_titulo,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                //si la version es multiempresa, da la opcion de crear carpetas o activar alguna y crea la base de
                //datos en la carpeta elegida     
                if (Globales.mp_version == "Multiempresa")
                {
                    //muestra el label y caja de texto de la carpeta actual
                    be_label.Visible = true;
                    // Multiempresa keeps the menus disabled until Activar carpeta picks a folder;
                    // activarCarpetaToolStripMenuItem_Click then enables them and fills these
                    // labels.
                    be_carpetaactual.Visible = true;
                    l_rfc.Visible = true;
                    l_valorrfc.Visible = true;

                    //desabilita la barra de menu principal
                    HabilitarMenu(false);
                    

                    l_carpetaactual.Visible = true;
                    l_nombrecarpeta.Visible = true;
                }

                //valida el número de computadoras conectadas
                DataTable mp5 = (DataTable)function.inicia2("SELECT * from controldecomputadoras",
                     "controldecomputadoras");
                // A null result closes the program. A readable table holds one row per machine
                // currently using the program.
                if (mp5 != null)
                {
                    Globales.mp_computadorasconectadas = mp5.Rows.Count;
                    // A seat is taken only while there are fewer rows than the licensed count.
                    // With mp_computadoras 2 and one row, this machine inserts its name; with two
                    // rows, all functions are disabled instead.
                    if (Globales.mp_computadorasconectadas < Globales.mp_computadoras)
                    {
                        // The machine name is the key that formMiviTra_FormClosing later deletes
                        // by. The timestamp is written with Globales.mp_formatofechahrsaccess.
                        function.ejecuta2("INSERT INTO controldecomputadoras (computadora,fecha) VALUES ('" +
                                          Environment.MachineName + "','" +
                                          DateTime.Now.ToString(Globales.mp_formatofechahrsaccess) + "')");
                    }
                    else
                    {
                        MessageBox.Show("No se pueden cargar las funciones del programa, ya que se ha alcanzado " +
                                        "el número máximo de equipos permitidos.", Globales.mp_titulo,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // When the seat limit is reached, the functions are disabled but startup
                        // still goes on to the login form.
                        ActivarTodasFunciones(false);
                    }
                }
                else
                    BeginInvoke(new MethodInvoker(Close));

                //Carga la forma del acceso al sistema
                var acceso = new formAcceso();
                // Login runs last, after the menus already reflect the licence and seat state; any
                // result other than OK closes the program.
                acceso.ShowDialog();
                if (acceso.DialogResult != DialogResult.OK)
                    BeginInvoke(new MethodInvoker(Close));
            }
            else
            {
                BeginInvoke(new MethodInvoker(Close));
            }
        }

        //duplica las comillas simples para usar el valor dentro de una cadena SQL
        private static string EscapaSql(string valor)
        {
            // Null gives an empty string. Otherwise each single quote is doubled, so a'b becomes
            // a''b and stays inside a quoted SQL literal.
            if (valor == null)
                return "";
            return valor.Replace("'", "''");
        }

        //es invocado cuando localiza alguna de la bases de datos usadas en facturas no activadas
        private void ActivarTodasFunciones(bool m_valor)
        {
            // Unlike HabilitarMenu, this also switches the Archivo menu, so folder, company and
            // user functions are blocked too. Licencia, the registration item and Salir are never
            // touched and stay usable.
            archivoStripMenuItem1.Enabled = m_valor;
            operacionesToolStripMenuItem.Enabled = m_valor;
            catálogosToolStripMenuItem.Enabled = m_valor;  
            reportesToolStripMenuItem.Enabled = m_valor;
            respaldoDeDatosToolStripMenuItem.Enabled = m_valor;
            restauraciónDeRespaldosToolStripMenuItem.Enabled = m_valor;
            verificarPólizasToolStripMenuItem.Enabled = m_valor;
            exportarAXMLToolStripMenuItem.Enabled = m_valor;
            cargarSaldosInicialesDelPeriodoAnteriorToolStripMenuItem.Enabled = m_valor;
            configurarPeríodoToolStripMenuItem1.Enabled = m_valor;
            cambiarCuentasToolStripMenuItem.Enabled = m_valor;
            actualizarCódigosAgrupadoresToolStripMenuItem.Enabled = m_valor;
        }

        private void MostrarRFC()
        {
            // The label shows the rfc from the first row, or "-" when that rfc is empty. A null
            // result or a table with no rows leaves the label's previous text, which matters after
            // switching folders.
            var consulta = (DataTable)function.inicia("SELECT * from empresa", "empresa");
            if (consulta != null)
            {
                if (consulta.Rows.Count > 0)
                {
                    if (consulta.Rows[0]["rfc"].ToString() != "")
                    {
                        l_valorrfc.Text = consulta.Rows[0]["rfc"].ToString();
                    }
                    else
                        l_valorrfc.Text = "-";
                }
            }
        }

        private void HabilitarActivarCarpeta()
        {
            // Activar carpeta is enabled only when the application folder has at least one
            // subdirectory. The check is repeated after formCrearCarpeta closes, so the item
            // reflects any folder created in the meantime.
            var m_dataactiva = new DirectoryInfo(Application.StartupPath);
            var m_datadirectoryactiva = m_dataactiva.GetDirectories();
            if (m_datadirectoryactiva.Length > 0)
                activarCarpetaToolStripMenuItem.Enabled = true;
            else
                activarCarpetaToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// The catalog handlers open their form only after function.ExisteBaseDatos confirms the
        /// database file; they do not check the licence date.
        /// </summary>
        private void clientesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (function.ExisteBaseDatos())
            {
                var forma = new formCatalogoClientes();
                forma.ShowDialog();
            }
            else
                MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void proveedoresToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (function.ExisteBaseDatos())
            {
                var forma = new formCatalagoProveedores();
                forma.ShowDialog();
            }
            else
                MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// This handles the entry types item under Catálogos. The similarly named
        /// entradasToolStripMenuItem_Click_1 below handles the Entradas item under Operaciones.
        /// </summary>
        private void entradasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (function.ExisteBaseDatos())
            {
                var forma = new formTiposEntradas();
                forma.ShowDialog();
            }
            else
                MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void salidasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (function.ExisteBaseDatos())
            {
                var forma = new formTiposSalidas();
                forma.ShowDialog();
            }
            else
                MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Entries and exits share formOperaciones; m_operacion, set before the modal ShowDialog,
        /// selects Globales.m_entrada here.
        /// </summary>
        private void entradasToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            if (function.ExisteBaseDatos())
            {
                var forma = new formOperaciones();
                forma.m_operacion = Globales.m_entrada;
                forma.ShowDialog();
            }
            else
                MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Mirror of the entries handler, using Globales.m_salida.
        /// </summary>
        private void salidasToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            if (function.ExisteBaseDatos())
            {
                var forma = new formOperaciones();
                forma.m_operacion = Globales.m_salida;
                forma.ShowDialog();
            }
            else
                MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void crearCarpetaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The date gate is written negated: it blocks when today is past mp_licenciafecha2
            // unless the demo key is in use. With the dates unset that value is MinValue, so only
            // the demo key passes.
            if (DateTime.Today > Globales.mp_licenciafecha2  && Globales.mp_clave != Globales.m_clienteDEMO)
            {
                MessageBox.Show("Licencia de software vencida.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                new formCrearCarpeta().ShowDialog();
                HabilitarActivarCarpeta();    
            }
        }

        private void activarCarpetaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DateTime.Today > Globales.mp_licenciafecha2 && Globales.mp_clave != Globales.m_clienteDEMO)
            {
                MessageBox.Show("Licencia de software vencida.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The menus are enabled only for an OK result with a non-empty
                // Globales.CarpetaActual. The status bar and the folder label then show that name,
                // and MostrarRFC reads the newly activated database.
                var forma = new formActivarCarpeta();
                forma.ShowDialog();
                if (forma.DialogResult == DialogResult.OK)
                {
                    if (Globales.CarpetaActual != "")
                    {
                        //habilita el menu
                        HabilitarMenu(true);

                        // be_label is blanked at load, so it gets its caption only once a folder
                        // is active.
                        be_label.Text = "Carpeta actual: ";
                        be_carpetaactual.Text = Globales.CarpetaActual;

                        l_nombrecarpeta.Text = Globales.CarpetaActual;

                        MostrarRFC();
                    }
                }
            }
        }

        /// <summary>
        /// Toggles every data-related item but not the Archivo menu, so creating and activating
        /// folders stay available while Multiempresa waits for a folder.
        /// </summary>
        private void HabilitarMenu(bool m_valor)
        {
            operacionesToolStripMenuItem.Enabled = m_valor;
            catálogosToolStripMenuItem.Enabled = m_valor;
            operacionesToolStripMenuItem.Enabled = m_valor;
            reportesToolStripMenuItem.Enabled = m_valor;
            respaldoDeDatosToolStripMenuItem.Enabled = m_valor;
            restauraciónDeRespaldosToolStripMenuItem.Enabled = m_valor;
            verificarPólizasToolStripMenuItem.Enabled = m_valor;
            exportarAXMLToolStripMenuItem.Enabled = m_valor;
            cargarSaldosInicialesDelPeriodoAnteriorToolStripMenuItem.Enabled = m_valor;
            configurarPeríodoToolStripMenuItem1.Enabled = m_valor;
            cambiarCuentasToolStripMenuItem.Enabled = m_valor;
            actualizarCódigosAgrupadoresToolStripMenuItem.Enabled = m_valor;
        }

        /// <summary>
        /// Types report: m_operacion and m_tabla must stay paired, m_entrada with tipoentradas here
        /// and m_salida with tiposalidas in the next handler.
        /// </summary>
        private void tipoDeEntradasToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            if (function.ExisteBaseDatos())
            {
                var forma = new formRepTipoEntSal();
                forma.m_operacion = Globales.m_entrada;
                forma.m_tabla = "tipoentradas";
                forma.ShowDialog();
            }
            else
                MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void tipoDeSalidasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (function.ExisteBaseDatos())
            {
                var forma = new formRepTipoEntSal();
                forma.m_operacion = Globales.m_salida;
                forma.m_tabla = "tiposalidas";
                forma.ShowDialog();
            }
            else
                MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// formRepNombres lists clients or suppliers, depending on m_nombres.
        /// </summary>
        private void clientesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (function.ExisteBaseDatos())
            {
                var forma = new formRepNombres();
                forma.m_nombres = Globales.m_clientes;
                forma.ShowDialog();
            }
            else
                MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void proveedoresToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (function.ExisteBaseDatos())
            {
                var forma = new formRepNombres();
                forma.m_nombres = Globales.m_proveedores;
                forma.ShowDialog();
            }
            else
                MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Entries reports always pair Globales.m_entrada with Globales.m_clientes, and exits pair
        /// m_salida with m_proveedores. The por tipo and por período handlers also add the matching
        /// type table.
        /// </summary>
        private void porClienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (function.ExisteBaseDatos())
            {
                var forma = new formRepOperacionNombre();
                forma.m_operacion = Globales.m_entrada;
                forma.m_tablanombre = Globales.m_clientes;
                forma.ShowDialog();
            }
            else
                MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void porProveedorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (function.ExisteBaseDatos())
            {
                var forma = new formRepOperacionNombre();
                forma.m_operacion = Globales.m_salida;
                forma.m_tablanombre = Globales.m_proveedores;
                forma.ShowDialog();
            }
            else
                MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void porTipoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (function.ExisteBaseDatos())
            {
                var forma = new formRepOperacionTipo();
                forma.m_operacion = Globales.m_entrada;
                forma.m_tablatipo = "tipoentradas";
                forma.m_tablanombre = Globales.m_clientes;
                forma.ShowDialog();
            }
            else
                MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void porTipoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (function.ExisteBaseDatos())
            {
                var forma = new formRepOperacionTipo();
                forma.m_operacion = Globales.m_salida;
                forma.m_tablatipo = "tiposalidas";
                forma.m_tablanombre = Globales.m_proveedores;
                forma.ShowDialog();
            }
            else
                MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void porPeríodoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (function.ExisteBaseDatos())
            {
                var forma = new formRepPeriodo();
                forma.m_operacion = Globales.m_entrada;
                forma.m_tablatipo = "tipoentradas";
                forma.m_tablanombre = Globales.m_clientes;
                forma.ShowDialog();
            }
            else
                MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void porPeríodoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (function.ExisteBaseDatos())
            {
                var forma = new formRepPeriodo();
                forma.m_operacion = Globales.m_salida;
                forma.m_tablatipo = "tiposalidas";
                forma.m_tablanombre = Globales.m_proveedores;
                forma.ShowDialog();
            }
            else
                MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// The results report reuses formRepPeriodo with the operation and both tables blank and
        /// m_funcion set to Globales.m_entmenossal.
        /// </summary>
        private void resultadosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (function.ExisteBaseDatos())
            {
                var forma = new formRepPeriodo();
                forma.m_operacion = "";
                forma.m_tablatipo = "";
                forma.m_tablanombre = "";
                forma.m_funcion = Globales.m_entmenossal;
                forma.ShowDialog();
            }
            else
                MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Top clients and top suppliers share formRepMejores, chosen by m_nombres.
        /// </summary>
        private void clientesToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            if (function.ExisteBaseDatos())
            {
                var forma = new formRepMejores();
                forma.m_nombres = Globales.m_clientes;
                forma.ShowDialog();
            }
            else
                MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void proveedoresToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (function.ExisteBaseDatos())
            {
                var forma = new formRepMejores();
                forma.m_nombres = Globales.m_proveedores;
                forma.ShowDialog();
            }
            else
                MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Backup and restore are gated by the licence date as well as the database file.
        /// </summary>
        private void respaldoDeDatosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //valida que la licencia del software no este vencida
            if (DateTime.Today <= Globales.mp_licenciafecha2 || Globales.mp_clave == Globales.m_clienteDEMO)
            {
                if (function.ExisteBaseDatos())
                {
                    new formRespaldo().ShowDialog();
                }
                else
                    MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("Licencia de software vencida.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void restauraciónDeRespaldosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //valida que la licencia del software no este vencida
            if (DateTime.Today <= Globales.mp_licenciafecha2 || Globales.mp_clave == Globales.m_clienteDEMO)
            {
                if (function.ExisteBaseDatos())
                {
                    new formRestauracion().ShowDialog();
                }
                else
                    MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("Licencia de software vencida.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The annual chart is fixed to entries through Globales.m_entrada; the comparative chart
        /// below takes no settings.
        /// </summary>
        private void importeAnualToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (function.ExisteBaseDatos())
            {
                var forma = new formRepGrafico();
                forma.m_operacion = Globales.m_entrada;
                forma.ShowDialog();
            }
            else
                MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void comparativaDeAñosToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (function.ExisteBaseDatos())
            {
                var forma = new formRepGraficoComparativo();
                forma.ShowDialog();
            }
            else
                MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Close raises FormClosing, which frees this machine's seat.
        /// </summary>
        private void salirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The account catalog needs a current licence or the demo key, and an existing database
        /// file.
        /// </summary>
        private void cuentasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //valida que la licencia del software no este vencida
            if (DateTime.Today <= Globales.mp_licenciafecha2 || Globales.mp_clave == Globales.m_clienteDEMO)
            {
                if (function.ExisteBaseDatos())
                {
                    var forma = new formCatalogoCuentas();
                    forma.ShowDialog();
                }
                else
                    MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("Licencia de software vencida.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The accounts report opens after the licence test alone, without ExisteBaseDatos.
        /// </summary>
        private void cuentasToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (DateTime.Today <= Globales.mp_licenciafecha2 || Globales.mp_clave == Globales.m_clienteDEMO)
            {
                var forma = new formRepCuentas();
                forma.ShowDialog();
            }
            else
            {
                MessageBox.Show("Licencia de software vencida.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The three póliza menus share formPolizas. They pass matching polizas* and asientos*
        /// table names: diario here, ingreso and egreso below.
        /// </summary>
        private void pólizasDiarioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (function.ExisteBaseDatos())
            {
                var forma = new formPolizas();
                forma.m_tipopoliza = "polizasdiario";
                forma.m_tipoasiento = "asientosdiario";
                forma.ShowDialog();
            }
            else
                MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void pólizasIngresoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (function.ExisteBaseDatos())
            {
                var forma = new formPolizas();
                forma.m_tipopoliza = "polizasingreso";
                forma.m_tipoasiento = "asientosingreso";
                forma.ShowDialog();
            }
            else
                MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void pólizasEgresoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (function.ExisteBaseDatos())
            {
                var forma = new formPolizas();
                forma.m_tipopoliza = "polizasegreso";
                forma.m_tipoasiento = "asientosegreso";
                forma.ShowDialog();
            }
            else
                MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Opened with Show instead of ShowDialog, so the main window stays usable and this handler
        /// returns at once. The same holds for verificar pólizas and cambiar cuentas.
        /// </summary>
        private void configurarPeríodoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            //valida que la licencia del software no este vencida
            if (DateTime.Today <= Globales.mp_licenciafecha2 || Globales.mp_clave == Globales.m_clienteDEMO)
            {
                if (function.ExisteBaseDatos())
                {
                    new formConfigurarPeriodo().Show();
                }
                else
                    MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("Licencia de software vencida.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void verificarPólizasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //valida que la licencia del software no este vencida
            if (DateTime.Today <= Globales.mp_licenciafecha2 || Globales.mp_clave == Globales.m_clienteDEMO)
            {
                if (function.ExisteBaseDatos())
                {
                    new formVerificarPolizas().Show();
                }
                else
                    MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("Licencia de software vencida.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void cambiarCuentasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //valida que la licencia del software no este vencida
            if (DateTime.Today <= Globales.mp_licenciafecha2 || Globales.mp_clave == Globales.m_clienteDEMO)
            {
                if (function.ExisteBaseDatos())
                {
                    new formCambiarCuenta().Show();
                }
                else
                    MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("Licencia de software vencida.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void contribuyenteToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Initial balances: the licence gate, then the database check, then a modal form.
        /// </summary>
        private void saldosInicialesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //valida que la licencia del software no este vencida
            if (DateTime.Today <= Globales.mp_licenciafecha2 || Globales.mp_clave == Globales.m_clienteDEMO)
            {
                if (function.ExisteBaseDatos())
                {
                    new formSaldosIniciales().ShowDialog();
                }
                else
                    MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else MessageBox.Show("Licencia de software vencida.", Globales.mp_titulo, MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Balanza flow: CargaPeriodo loads m_anio and m_mes, CalBalanzaPeriodo computes the saldos
        /// for that period, and only on success the joined cuentas and saldos query goes to
        /// CrearReporteBalanza.
        /// </summary>
        private void balanzaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //valida que la licencia del software no este vencida
            if (DateTime.Today <= Globales.mp_licenciafecha2 || Globales.mp_clave == Globales.m_clienteDEMO)
            {
                if (function.ExisteBaseDatos())
                {
                    Cursor.Current = Cursors.WaitCursor;
                    CargaPeriodo();
                    // An empty m_mes means CargaPeriodo read no period and has already shown its
                    // error.
                    if (m_mes == "")
                        return;
                    if (function.CalBalanzaPeriodo(m_anio, m_mes))
                    {
                        // The anio and mes values from opciones are inserted without quotes, so
                        // both are compared as numbers.
                        string m_sql = "SELECT cuentas.cuenta,descripcion,naturaleza,saldos.inicial,saldos.cargos,saldos.abonos,saldos.saldo FROM cuentas INNER JOIN saldos ON cuentas.cuenta=saldos.cuenta WHERE anio=" + m_anio + " AND mes=" + m_mes + " ORDER BY cuentas.cuenta";
                        CrearReporteBalanza(m_sql);
                    }
                    else MessageBox.Show("No se pudo crear la balanza, intente nuevamente", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Restores the normal cursor after the report window closes, because
                    // CrearReporteBalanza shows it modally.
                    Cursor.Current = Cursors.Default;

                    
                }
                else
                    MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("Licencia de software vencida.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Copies the period from the first opciones row into m_anio and m_mes. With no rows it
        /// only warns and leaves both fields as they were.
        /// </summary>
        private void CargaPeriodo()
        {
            var consulta = (DataTable)function.inicia("SELECT * FROM opciones", "opciones");
            if (consulta.Rows.Count > 0)
            {
                try
                {
                    m_anio = consulta.Rows[0]["anio"].ToString();
                    m_mes = consulta.Rows[0]["mes"].ToString();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
            else
                MessageBox.Show("Error: no se ha configurado ningún período.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Builds the balanza report: the query result is copied into TablaOrigen, saldos are
        /// summed by naturaleza, and seven parameters are passed to formVisorReporte.
        /// </summary>
        private void CrearReporteBalanza(string m_sql)
        {
            var forma = new formVisorReporte();
            forma.m_nomreporte = "rvBalanza.rdlc";
            forma.m_datasetreporte = "DSsaldos";
            var consulta = (DataTable) function.inicia(m_sql, "saldos");
            // TablaOrigen receives a copy, so the viewer's data is separate from the table summed
            // below.
            forma.TablaOrigen = consulta.Copy();

            decimal m_saldoinicialA = new decimal(0);
            decimal m_saldoinicialD = new decimal(0);

            // Totals per naturaleza: rows marked A add to m_saldoinicialA, rows marked D add to
            // m_saldoinicialD, and other rows are ignored. A saldos of 100 and 50 with one D saldo
            // of 30 give 150 and 30.
            foreach (DataRow m_op in consulta.Rows)
            {
                if (m_op["naturaleza"].ToString() == "A") m_saldoinicialA = m_saldoinicialA + Convert.ToDecimal(m_op["saldo"].ToString());
                if (m_op["naturaleza"].ToString() == "D") m_saldoinicialD = m_saldoinicialD + Convert.ToDecimal(m_op["saldo"].ToString());
            }

            // Seven slots are filled by index, 0 to 6; changing the array size means keeping every
            // index assigned.
            forma.m_parametros = new Microsoft.Reporting.WinForms.ReportParameter[7];
            forma.m_parametros[0] = new Microsoft.Reporting.WinForms.ReportParameter("Empresa", Globales.m_nomempresa);
            // The title uses today's day and year with the name of month m_mes, except for period
            // 13, which shows the current month's name instead.
            forma.m_parametros[1] = new Microsoft.Reporting.WinForms.ReportParameter("Reporte", "Balanza de comprobación al " + DateTime.Now.Day.ToString() + " " + (Convert.ToInt32(m_mes) == 13 ? function.letras_mes(DateTime.Today.Month) : function.letras_mes(Convert.ToInt32(m_mes))) + " de " + DateTime.Now.Year.ToString());
            forma.m_parametros[2] = new Microsoft.Reporting.WinForms.ReportParameter("Anio", m_anio);
            // Period 13 has no calendar month, so its Mes parameter is Globales.m_mestrece; months
            // 1 to 12 use letras_mes.
            if (Convert.ToInt32(m_mes) == 13)
                forma.m_parametros[3] = new Microsoft.Reporting.WinForms.ReportParameter("Mes", Globales.m_mestrece);
            else
                forma.m_parametros[3] = new Microsoft.Reporting.WinForms.ReportParameter("Mes", function.letras_mes(Convert.ToInt32(m_mes)));
            forma.m_parametros[4] = new Microsoft.Reporting.WinForms.ReportParameter("SaldoInicialA", m_saldoinicialA.ToString());
            forma.m_parametros[5] = new Microsoft.Reporting.WinForms.ReportParameter("SaldoInicialD", m_saldoinicialD.ToString());
            // Carpeta is the single space set in Load for Estandar; otherwise it carries whatever
            // Globales.m_paramcarpeta holds.
            forma.m_parametros[6] = new Microsoft.Reporting.WinForms.ReportParameter("Carpeta", Globales.m_paramcarpeta);
            
            forma.ShowDialog();
        }

        /// <summary>
        /// The XML exports of accounts and of the balanza share formExportarAXml, told apart by
        /// m_tipoarchivo; pólizas use their own export form. None of the three checks
        /// ExisteBaseDatos.
        /// </summary>
        private void cuentasToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            //valida que la licencia del software no este vencida
            if (DateTime.Today <= Globales.mp_licenciafecha2 || Globales.mp_clave == Globales.m_clienteDEMO)
            {
                var forma = new formExportarAXml();
                forma.m_tipoarchivo = "cuentas";
                forma.ShowDialog();
            }
            else
            {
                MessageBox.Show("Licencia de software vencida.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        private void pólizasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //valida que la licencia del software no este vencida
            if (DateTime.Today <= Globales.mp_licenciafecha2 || Globales.mp_clave == Globales.m_clienteDEMO)
            {
                var forma = new formExportarPolizasAXml();
                forma.m_tipoarchivo = "polizas";
                forma.ShowDialog();
            }
            else
            {
                MessageBox.Show("Licencia de software vencida.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void balanzaDeComprobaciónToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //valida que la licencia del software no este vencida
            if (DateTime.Today <= Globales.mp_licenciafecha2 || Globales.mp_clave == Globales.m_clienteDEMO)
            {
                var forma = new formExportarAXml();
                forma.m_tipoarchivo = "balanza";
                forma.ShowDialog();
            }
            else
            {
                MessageBox.Show("Licencia de software vencida.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Balance and estado de resultados share formRepBalance, chosen by m_tiporeporte.
        /// </summary>
        private void balanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //valida que la licencia del software no este vencida
            if (DateTime.Today <= Globales.mp_licenciafecha2 || Globales.mp_clave == Globales.m_clienteDEMO)
            {
                if (function.ExisteBaseDatos())
                {
                    var forma = new formRepBalance();
                    forma.m_tiporeporte = "Balance";
                    forma.ShowDialog();
                }
                else
                    MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("Licencia de software vencida.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void estadoDeResultadosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //valida que la licencia del software no este vencida
            if (DateTime.Today <= Globales.mp_licenciafecha2 || Globales.mp_clave == Globales.m_clienteDEMO)
            {
                if (function.ExisteBaseDatos())
                {
                    var forma = new formRepBalance();
                    forma.m_tiporeporte = "Resultados";
                    forma.ShowDialog();
                }
                else
                    MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("Licencia de software vencida.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// m_formpadre tells formListaCfdis which window opened it.
        /// </summary>
        private void listaDeCFDIsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //valida que la licencia del software no este vencida
            if (DateTime.Today <= Globales.mp_licenciafecha2 || Globales.mp_clave == Globales.m_clienteDEMO)
            {
                if (function.ExisteBaseDatos())
                {
                    var forma = new formListaCfdis();
                    forma.m_formpadre = "formMiviTra";
                    forma.ShowDialog();
                }
                else
                    MessageBox.Show("Error: no se puede encontrar el archivo de base de datos", Globales.mp_titulo,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("Licencia de software vencida.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// After confirmation, replaces the codigoagrupador, bancos and metodospago tables with the
        /// contents of the template mivitra.001.
        /// </summary>
        private void actualizarCódigosAgrupadoresToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //valida que la licencia del software no este vencida
            if (DateTime.Today <= Globales.mp_licenciafecha2 || Globales.mp_clave == Globales.m_clienteDEMO)
            {
                if (MessageBox.Show("¿Está seguro que desea actualizar los códigos agrupadores de las cuentas?. Antes de realizar este proceso, es recomendable que respalde sus datos.",
                    Globales.mp_titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // Any leftover auxiliary copy is deleted first, because File.Copy does not
                        // overwrite an existing file.
                        if (File.Exists(Application.StartupPath + "\\lscyvozoaux.accdb"))
                            File.Delete(Application.StartupPath + "\\lscyvozoaux.accdb");
                        File.Copy(Application.StartupPath + "\\mivitra.001", Application.StartupPath + "\\lscyvozoaux.accdb");

                        // The three reads run against the auxiliary copy. The connection is
                        // switched back before the transaction so the writes go to the working
                        // database. A null result returns, and finally still restores the
                        // connection and deletes the copy.
                        AdministradorBD.CadConexion = function.conectaaux();
                        var consulta = AdministradorBD.Consultar("SELECT * from codigoagrupador");
                        if (consulta == null)
                            return;

                        var consulta2 = AdministradorBD.Consultar("SELECT * from bancos");
                        if (consulta2 == null)
                            return;

                        var consulta3 = AdministradorBD.Consultar("SELECT * from metodospago");
                        if (consulta3 == null)
                            return;

                        AdministradorBD.CadConexion = function.conecta();

                        // All deletes and inserts share one transaction, committed only after the
                        // last table. A table with no source rows rolls back the replacements
                        // already made.
                        TransactionGlobal global = new TransactionGlobal();
                        if (!global.BeginTransaction())
                            return;

                        if (consulta.Rows.Count > 0)
                        {
                            // DELETE * FROM is the Access SQL form, matching the .accdb databases.
                            if (!global.EjecutaCommandTransaction("DELETE * FROM codigoagrupador"))
                                return;

                            string sqlcual;
                            foreach (DataRow rowcual in consulta.Rows)
                            {
                                // Both values go through EscapaSql, so a quote in a description
                                // cannot break the statement.
                                sqlcual = "INSERT INTO codigoagrupador(codigoagrupador,descripcion) VALUES ('" + EscapaSql(rowcual["codigoagrupador"].ToString()) +
                                          "','" + EscapaSql(rowcual["descripcion"].ToString()) + "')";
                                if (!global.EjecutaCommandTransaction(sqlcual))
                                {
                                    if (File.Exists(Application.StartupPath + "\\lscyvozoaux.accdb"))
                                        File.Delete(Application.StartupPath + "\\lscyvozoaux.accdb");
                                    return;
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("La nueva base de datos de códigos agrupadores esta vacía.", Globales.mp_titulo, 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            global.RollbackTransaction();
                            return;
                        }

                        if (consulta2.Rows.Count > 0)
                        {
                            // Same delete-and-reload for bancos, keyed by clave and nombre.
                            if (!global.EjecutaCommandTransaction("DELETE * FROM bancos"))
                                return;

                            string sqlcual;
                            foreach (DataRow rowcual in consulta2.Rows)
                            {
                                sqlcual = "INSERT INTO bancos(clave,nombre) VALUES ('" + EscapaSql(rowcual["clave"].ToString()) +
                                          "','" + EscapaSql(rowcual["nombre"].ToString()) + "')";
                                if (!global.EjecutaCommandTransaction(sqlcual))
                                {
                                    if (File.Exists(Application.StartupPath + "\\lscyvozoaux.accdb"))
                                        File.Delete(Application.StartupPath + "\\lscyvozoaux.accdb");
                                    return;
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("La nueva base de datos de bancos esta vacía.", Globales.mp_titulo,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            global.RollbackTransaction();
                            return;
                        }

                        if (consulta3.Rows.Count > 0)
                        {
                            // Last table; the commit happens only here, and the success message
                            // appears only if the commit succeeds.
                            if (!global.EjecutaCommandTransaction("DELETE * FROM metodospago"))
                                return;

                            string sqlcual;
                            foreach (DataRow rowcual in consulta3.Rows)
                            {
                                sqlcual = "INSERT INTO metodospago(metodopago,descripcion) VALUES ('" + EscapaSql(rowcual["metodopago"].ToString()) +
                                          "','" + EscapaSql(rowcual["descripcion"].ToString()) + "')";
                                if (!global.EjecutaCommandTransaction(sqlcual))
                                {
                                    if (File.Exists(Application.StartupPath + "\\lscyvozoaux.accdb"))
                                        File.Delete(Application.StartupPath + "\\lscyvozoaux.accdb");
                                    return;
                                }
                            }
                            if(global.CommitTransaction())
                            {
                                MessageBox.Show("Los datos fueron actualizados con éxito.", Globales.mp_titulo,
                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            MessageBox.Show("La nueva base de datos de los métodos de pago esta vacía.", Globales.mp_titulo,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            global.RollbackTransaction();
                            return;
                        }

                        Cursor.Current = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("No se pudo actualizar los códigos agrupadores: " + ex.Message, 
                            Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // Runs on every exit path, including the early returns, so the main
                        // connection is restored and the auxiliary file is removed.
                        AdministradorBD.CadConexion = function.conecta();
                        if (File.Exists(Application.StartupPath + "\\lscyvozoaux.accdb"))
                            File.Delete(Application.StartupPath + "\\lscyvozoaux.accdb");
                    }

                    DialogResult = DialogResult.OK;
                    
                }
            }
            else
            {
                MessageBox.Show("Licencia de software vencida.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void formMiviTra_FormClosed(object sender, FormClosedEventArgs e)
        {
            
        }

        /// <summary>
        /// Company data: after the modal form closes, MostrarRFC refreshes the RFC label with
        /// whatever was saved.
        /// </summary>
        private void datosEmpresaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!(DateTime.Today <= Globales.mp_licenciafecha2 || Globales.mp_clave == Globales.m_clienteDEMO))
            {
                MessageBox.Show("Licencia de software vencida.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                var forma = new formDatosEmpresa();
                forma.ShowDialog();
                MostrarRFC();
            }
        }

        private void cargarSaldosInicialesDelPeriodoAnteriorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DateTime.Today <= Globales.mp_licenciafecha2 || Globales.mp_clave == Globales.m_clienteDEMO)
            {
                CargaPeriodo();
                if (m_mes == "")
                    return;
                // Month 1 has no earlier month in the same year, so balances are imported through
                // formSaldoAnteriorImportar. Other months copy from the previous month: mes 5
                // loads month 4, and the message names it with letras_mes(4).
                if (Convert.ToInt32(m_mes) == 1)
                    new formSaldoAnteriorImportar().ShowDialog();
                else
                {
                    if (function.CargarSaldosIniciales(m_anio, m_mes))
                    {
                        MessageBox.Show("Los saldos de las cuentas del mes de " + function.letras_mes(Convert.ToInt32(m_mes) - 1) +
                            " se cargaron como saldo inicial de las cuentas del período actual.", Globales.mp_titulo, 
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                MessageBox.Show("Licencia de software vencida.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The licence and user forms open without date or database checks, so they still work when
        /// the licence has expired.
        /// </summary>
        private void licenciaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new formLicencia().ShowDialog();
        }

        private void usuariosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new formUsuarios().ShowDialog();
        }

        private void formMiviTra_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removes every controldecomputadoras row with this machine's name, freeing the seat
            // taken in Load. It runs on every close, including the queued closes after a failed
            // startup check.
            function.ejecuta2("DELETE from controldecomputadoras WHERE computadora='" + Environment.MachineName + "'");
        }

        /// <summary>
        /// Anchors the pictures and contact labels near the bottom left; nothing moves while the
        /// window is smaller than MinimumSize. With height 600, the first picture goes to y 340 and
        /// the second to x 263+50=313. The e-mail label sits 5 below the 144-pixel picture at y
        /// 489, and the phone label 2 below it at y 504.
        /// </summary>
        private void ColocaLogo()
        {
            int wd = Width;
            int ht = Height;

            if (wd >= MinimumSize.Width && ht >= MinimumSize.Height)
            {
                pb_lsfacturacion.Location = new Point(10, ht - 260);
                pb_logols.Location = new Point(pb_lsfacturacion.Width + 50, pb_lsfacturacion.Location.Y);
                l_correo.Location = new Point(pb_logols.Location.X + 5, pb_logols.Location.Y + pb_logols.Height + 5);
                l_telefono.Location = new Point(pb_logols.Location.X + 5, l_correo.Location.Y + l_correo.Height + 2);
            }
        }

        private void formMiviTra_SizeChanged(object sender, EventArgs e)
        {
            // Runs on every resize, including the maximise set by WindowState.
            ColocaLogo();
        }

        private void registrarMiviTraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Demo registration: only an OK dialog whose values pass ValidaSeries is saved. The
            // program then exits, so Load applies the new key on the next start.
            if (new formRegistro().ShowDialog() == DialogResult.OK)
            {
                if (!function.ValidaSeries(Globales.mp_version, Globales.mp_propietario, Globales.mp_clave,
                    Globales.mp_serie1, Globales.mp_serie2, Globales.mp_serie3, Globales.mp_serie4))
                {
                    MessageBox.Show("Datos de registro no válidos.", Globales.mp_titulo, 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    function.ejecuta2("UPDATE propietario SET propietario = '" + EscapaSql(Globales.mp_propietario) +
                                  "', version = '" + EscapaSql(Globales.mp_version) + "', clave = '" + EscapaSql(Globales.mp_clave) +
                                  "', serie1 = '" + EscapaSql(Globales.mp_serie1) + "', serie2 = '" + EscapaSql(Globales.mp_serie2) +
                                  "', serie3 = '" + EscapaSql(Globales.mp_serie3) + "', serie4 = '" + EscapaSql(Globales.mp_serie4) + "'");
                    MessageBox.Show("Registro de MiviTra realizado con éxito. Debe reiniciar el sistema.", 
                        Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Application.Exit();
                }
            }
        }
    }
}
