using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace MiviTra.Tests
{
    // Lo que comparten las pruebas: bases de datos nuevas, lectura directa de ellas y los mensajes mostrados.
    static class Entorno
    {
        /// <summary>
        /// Test output folder; the templates "mivitra.001" and "empresa2010.accdb" are copied from
        /// here.
        /// </summary>
        public static readonly string Salida = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Shared across tests. Every MessageBox text that ConMensajes closes piles up here until
        /// NuevaEmpresa clears it.
        /// </summary>
        public static readonly List<string> Mensajes = new List<string>();
        /// <summary>
        /// Answer given to every MessageBox. NuevaEmpresa resets it to OK so that a Yes set by one
        /// test does not carry into the next.
        /// </summary>
        public static DialogResult Respuesta = DialogResult.OK;

        // Una copia nueva de la plantilla como base de datos de la empresa, en una carpeta temporal
        public static string NuevaEmpresa()
        {
            // A GUID-named folder per call, so no two tests ever share a database file.
            string carpeta = Path.Combine(Path.GetTempPath(), "mivitra-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(carpeta);
            File.Copy(Path.Combine(Salida, "mivitra.001"), Path.Combine(carpeta, "mivitra.accdb"));
            // These globals must be set before function.conecta builds the connection string from
            // them.
            Globales.DirectorioActual = carpeta;
            Globales.CarpetaActual = "MiviTra";
            AdministradorBD.CadConexion = function.conecta();
            Mensajes.Clear();
            Respuesta = DialogResult.OK;
            return carpeta;
        }

        // Una copia nueva de la base de datos de la aplicación donde function.conecta2 la busca
        public static void NuevaAplicacion()
        {
            // Overwrites the earlier copy, so each test starts from the unchanged application
            // database.
            File.Copy(Path.Combine(Salida, "empresa2010.accdb"), Path.Combine(Application.StartupPath, "empresa2010.accdb"), true);
        }

        /// <summary>
        /// Reads through SQLite directly, bypassing AdministradorBD. FailIfMissing makes a wrong
        /// path throw instead of creating an empty file. By default it reads the current company
        /// database.
        /// </summary>
        public static DataTable Leer(string sql, string archivo = null)
        {
            archivo = archivo ?? Path.Combine(Globales.DirectorioActual, "mivitra.accdb");
            using (var conexion = new SqliteConnection("Data Source=" + archivo + ";FailIfMissing=True"))
            using (var adaptador = new SqliteDataAdapter(sql, conexion))
            {
                var tabla = new DataTable();
                adaptador.Fill(tabla);
                return tabla;
            }
        }

        // Un asiento de 2026 como lo escribe formPolizaAsientosAgregar: importes entre comillas y con separador de miles
        public static void Asiento(string mes, string tabla, string cuenta, string cargo, string abono)
        {
            // Arguments are concatenated into the SQL, so none may contain a single quote. Year,
            // folio and concepto are fixed.
            AdministradorBD.EjecutarSql("INSERT INTO " + tabla + " (anio,mes,folio,cuenta,concepto,cargo,abono,referencia,moneda) VALUES ('2026','" + mes + "','1','"
                + cuenta + "','Asiento','" + cargo + "','" + abono + "','','MXN')");
        }

        public static object Valor(string sql, string archivo = null)
        {
            DataTable tabla = Leer(sql, archivo);
            // Null only when there are no rows; a null first column comes back as DBNull.
            return tabla.Rows.Count == 0 ? null : tabla.Rows[0][0];
        }

        // Corre la acción cerrando cada MessageBox que muestre con la Respuesta y guardando su texto en Mensajes
        public static void ConMensajes(Action accion)
        {
            // A WinForms Timer ticks on the UI message loop, so it still fires while a modal
            // MessageBox pumps messages.
            var reloj = new Timer { Interval = 50 };
            reloj.Tick += (s, e) =>
            {
                // Copied first because closing forms changes Application.OpenForms during the
                // loop.
                foreach (Form forma in new List<Form>(EnumerarFormas()))
                {
                    // Matched by type name. The "cerrado" tag keeps a box that is still closing
                    // from being recorded twice.
                    if (forma.GetType().Name != "MessageBoxForm" || forma.Tag as string == "cerrado") continue;
                    var campo = forma.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    // If there is no msgbox_text field, the window caption is recorded instead.
                    Mensajes.Add(campo != null ? (string)campo.GetValue(forma) : forma.Text);
                    forma.Tag = "cerrado";
                    // Setting DialogResult on a modal form closes it.
                    forma.DialogResult = Respuesta;
                }
            };
            reloj.Start();
            try { accion(); }
            finally { reloj.Stop(); reloj.Dispose(); }
        }

        // Muestra la forma como diálogo, corre la acción ya mostrada y devuelve su resultado
        public static DialogResult Dialogo(Form forma, Action accion)
        {
            DialogResult resultado = DialogResult.None;
            // BeginInvoke runs the action after Shown returns, inside the modal loop. ShowDialog
            // returns only once the form closes, so the action has to end up closing it.
            forma.Shown += (s, e) => forma.BeginInvoke(accion);
            ConMensajes(() => resultado = forma.ShowDialog());
            return resultado;
        }

        // Corre la acción; cada forma que se muestra (no los mensajes) pasa una vez por manejar
        public static void ConFormas(Action accion, Action<Form> manejar)
        {
            // Kept for the whole call, so a form that stays open is not handed to manejar again on
            // every tick.
            var atendidas = new List<Form>();
            var reloj = new Timer { Interval = 100 };
            reloj.Tick += (s, e) =>
            {
                foreach (Form forma in new List<Form>(EnumerarFormas()))
                {
                    // Forms that are not yet visible wait for a later tick. Message boxes are left
                    // to the inner ConMensajes.
                    if (!forma.Visible || atendidas.Contains(forma) || forma.GetType().Name == "MessageBoxForm") continue;
                    atendidas.Add(forma);
                    manejar(forma);
                }
            };
            reloj.Start();
            // Message boxes shown during the action are also answered.
            try { ConMensajes(accion); }
            finally { reloj.Stop(); reloj.Dispose(); }
        }

        // Corre la acción; cada forma del tipo que se muestra pasa una vez por manejar y se cierra si sigue abierta.
        // Lo que falle en manejar se lanza al terminar la acción
        public static void ConForma<T>(Action accion, Action<T> manejar) where T : Form
        {
            ConForma(typeof(T), accion, forma => manejar((T)forma));
        }

        public static void ConForma(Type tipo, Action accion, Action<Form> manejar)
        {
            // Only the first failure is kept. ExceptionDispatchInfo rethrows it with its original
            // stack trace.
            Exception fallo = null;
            ConFormas(accion, forma =>
            {
                if (!tipo.IsInstanceOfType(forma)) return;
                try { manejar(forma); }
                catch (Exception error) { fallo = fallo ?? error; }
                // Closed only if manejar did not close it already.
                if (forma.Visible) forma.Close();
            });
            if (fallo != null) ExceptionDispatchInfo.Capture(fallo).Throw();
        }

        static IEnumerable<Form> EnumerarFormas()
        {
            foreach (Form forma in Application.OpenForms) yield return forma;
        }

        // El usuario borra la caja y teclea el texto: cada letra le llega como WM_CHAR, igual que del teclado
        public static void Teclear(TextBox caja, string texto)
        {
            // Cleared first, so the result is exactly the typed text.
            caja.Text = "";
            var wndProc = typeof(TextBox).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            ConMensajes(() =>
            {
                // WndProc is protected, so it is called by reflection. Reading caja.Handle creates
                // the window if it does not exist yet. Any message box the keystrokes raise is
                // answered.
                foreach (char letra in texto) wndProc.Invoke(caja, new object[] { Message.Create(caja.Handle, 0x0102, (IntPtr)letra, IntPtr.Zero) });
            });
        }

        // Acceso a los controles y manejadores privados de una forma
        public static T Control<T>(object forma, string nombre)
        {
            // Also finds public fields. A name that does not exist makes GetField return null, and
            // the call fails with NullReferenceException.
            return (T)forma.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(forma);
        }

        public static void Invocar(object forma, string metodo)
        {
            // The handler gets the form as sender and EventArgs.Empty, matching an (object,
            // EventArgs) signature.
            forma.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .Invoke(forma, new object[] { forma, EventArgs.Empty });
        }
    }
}
