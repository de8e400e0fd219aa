/*
 * Drives the main form formMiviTra the way a user would: it starts the application, clicks menu
 * items and fills dialogs by control name. It then checks which forms appeared, what messages were
 * shown and what reached the database. Registrado prepares a registered, licensed company for the
 * menu tests, while the startup test uses a bare application so registration is demanded. Forms
 * opened during an action are handled in the callback given to Entorno.ConFormas, and the texts of
 * the messages shown are read from Entorno.Mensajes. The balance, opening-balance and group-code
 * tests seed the company database with EjecutarSql first, setting the working period through the
 * opciones table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Mono.Data.Sqlite;
using Xunit;

namespace MiviTra.Tests
{
    public class InicioTests
    {
        static void Clic(Form forma, string boton)
        {
            Entorno.Control<Button>(forma, boton).PerformClick();
        }

        static void Texto(Form forma, string control, string texto)
        {
            Entorno.Control<Control>(forma, control).Text = texto;
        }

        static void Series(Form forma, string serie)
        {
            // The serial is split across four boxes, t_serie1 to t_serie4, and the tests put the
            // same text in each.
            for (int i = 1; i <= 4; i++) Texto(forma, "t_serie" + i, serie);
        }

        static void Menu(formMiviTra principal, string elemento)
        {
            Entorno.Control<ToolStripMenuItem>(principal, elemento).PerformClick();
        }

        // Lo que el menú abre: el nombre de la primera forma que se muestra, ya cerrada
        static string Abre(formMiviTra principal, string elemento)
        {
            // Stays null when no form appears within the wait, so the caller sees the menu item
            // followed by a blank form name.
            string abierta = null;
            Entorno.ConFormas(() =>
            {
                // The loop below keeps pumping Windows messages after the click until the callback
                // has recorded a form or three seconds have passed.
                Menu(principal, elemento);
                // las que se abren con Show() siguen abiertas al volver
                for (var limite = DateTime.Now.AddSeconds(3); abierta == null && DateTime.Now < limite; ) Application.DoEvents();
            }, forma =>
            {
                // Only the first form is named, but every form is closed, so the next menu item
                // starts with none open.
                if (abierta == null) abierta = forma.GetType().Name;
                forma.Close();
            });
            return abierta;
        }

        // Como queda el sistema tras un registro y una licencia válidos
        static formMiviTra Registrado()
        {
            // Starts from NuevaAplicacion and NuevaEmpresa, then sets the globals a valid
            // registration and licence would leave: edition, owner, key and licence end.
            Entorno.NuevaAplicacion();
            Entorno.NuevaEmpresa();
            Globales.mp_version = "Estandar";
            Globales.mp_propietario = "MI EMPRESA";
            Globales.mp_clave = "CLIENTE";
            // A licence end 30 days ahead keeps the menus usable; PolizasTests shows that an end
            // date in the past refuses printing.
            Globales.mp_licenciafecha2 = DateTime.Today.AddDays(30);
            return new formMiviTra();
        }

        [Fact]
        public void ElInicioMuestraLaPresentacionYElRegistroYSeCierraSinRegistroValido()
        {
            Entorno.NuevaAplicacion();
            // Unlike Registrado, no owner or licence globals are set here, so startup has to ask
            // for registration.
            var principal = new formMiviTra();
            // Records each shown form in the order it appears, beginning with the main form
            // itself.
            var mostradas = new List<string>();
            // como lo arranca Program.Main: Mono no debe mostrar la forma ya cerrada en su Load
            Entorno.ConFormas(() => Application.Run(principal), forma =>
            {
                mostradas.Add(forma.GetType().Name);
                // The registration dialog receives data that fails validation, so startup ends
                // without a valid registration.
                if (forma is formRegistro)
                {
                    Texto(forma, "t_propietario", "ACME");
                    Texto(forma, "t_clave", "123");
                    Series(forma, "abcde");
                    Clic(forma, "b_aceptar");
                }
            });
            // The main form comes first, then the presentation screen, then registration, and
            // nothing opens after the rejected registration.
            Assert.Equal(new[] { "formMiviTra", "formPresentacion", "formRegistro" }, mostradas);
            Assert.False(principal.Visible);
            // The rejected owner must not reach the propietario table of empresa2010.accdb in the
            // startup folder.
            Assert.Equal("", Entorno.Valor("SELECT propietario FROM propietario", Path.Combine(Application.StartupPath, "empresa2010.accdb")));
        }

        [Fact]
        public void RegistrarYLicenciaRechazanDatosNoValidos()
        {
            var principal = Registrado();
            // Opens registration from the menu on an already registered system and gives it the
            // same invalid data as at startup.
            Entorno.ConFormas(() => Menu(principal, "registrarMiviTraToolStripMenuItem"), forma =>
            {
                Texto(forma, "t_propietario", "ACME");
                Texto(forma, "t_clave", "123");
                Series(forma, "abcde");
                Clic(forma, "b_aceptar");
            });
            Assert.Contains("Datos de registro no válidos.", Entorno.Mensajes);

            Entorno.ConFormas(() => Menu(principal, "licenciaToolStripMenuItem"), forma =>
            {
                // Asks for two computers with a bad serial; the stored count has to stay at 1.
                Texto(forma, "t_computadoras", "2");
                Series(forma, "abcde");
                Clic(forma, "b_aceptar");
                // The handler closes the licence form itself after the rejected accept.
                forma.Close();
            });
            Assert.Contains("Datos de licencia no válidos.", Entorno.Mensajes);
            string aplicacion = Path.Combine(Application.StartupPath, "empresa2010.accdb");
            // Owner, serial and licence serial are joined into one string that is expected to be
            // empty, so none of the rejected data was written.
            Assert.Equal("", Entorno.Valor("SELECT propietario || serie1 || licenciaserie1 FROM propietario", aplicacion));
            Assert.Equal(1, Convert.ToInt32(Entorno.Valor("SELECT numcomputadoras FROM propietario", aplicacion)));
        }

        [Fact]
        public void CadaMenuAbreSuForma()
        {
            var principal = Registrado();
            // Keyed by the menu item's control name. Several items share one form, such as the
            // three póliza kinds that all open formPolizas, or both result entries that open
            // formRepBalance.
            var esperadas = new Dictionary<string, string>
            {
                { "crearCarpetaToolStripMenuItem", "formCrearCarpeta" },
                { "activarCarpetaToolStripMenuItem", "formActivarCarpeta" },
                { "datosEmpresaToolStripMenuItem", "formDatosEmpresa" },
                { "usuariosToolStripMenuItem", "formUsuarios" },
                { "pólizasIngresoToolStripMenuItem", "formPolizas" },
                { "pólizasEgresoToolStripMenuItem", "formPolizas" },
                { "pólizasDiarioToolStripMenuItem", "formPolizas" },
                { "saldosInicialesToolStripMenuItem", "formSaldosIniciales" },
                { "entradasToolStripMenuItem1", "formOperaciones" },
                { "salidasToolStripMenuItem1", "formOperaciones" },
                { "cuentasToolStripMenuItem", "formCatalogoCuentas" },
                { "listaDeCFDIsToolStripMenuItem", "formListaCfdis" },
                { "clientesToolStripMenuItem", "formCatalogoClientes" },
                { "proveedoresToolStripMenuItem", "formCatalagoProveedores" },
                { "entradasToolStripMenuItem", "formTiposEntradas" },
                { "salidasToolStripMenuItem", "formTiposSalidas" },
                { "cuentasToolStripMenuItem1", "formRepCuentas" },
                { "clientesToolStripMenuItem1", "formRepNombres" },
                { "proveedoresToolStripMenuItem1", "formRepNombres" },
                { "tipoDeEntradasToolStripMenuItem", "formRepTipoEntSal" },
                { "tipoDeSalidasToolStripMenuItem", "formRepTipoEntSal" },
                { "estadoDeResultadosToolStripMenuItem", "formRepBalance" },
                { "balanceToolStripMenuItem", "formRepBalance" },
                { "porClienteToolStripMenuItem", "formRepOperacionNombre" },
                { "porTipoToolStripMenuItem", "formRepOperacionTipo" },
                { "porPeríodoToolStripMenuItem", "formRepPeriodo" },
                { "porProveedorToolStripMenuItem", "formRepOperacionNombre" },
                { "porTipoToolStripMenuItem1", "formRepOperacionTipo" },
                { "porPeríodoToolStripMenuItem1", "formRepPeriodo" },
                { "resultadosToolStripMenuItem", "formRepPeriodo" },
                { "clientesToolStripMenuItem2", "formRepMejores" },
                { "proveedoresToolStripMenuItem2", "formRepMejores" },
                { "importeAnualToolStripMenuItem1", "formRepGrafico" },
                { "comparativaDeAñosToolStripMenuItem1", "formRepGraficoComparativo" },
                { "respaldoDeDatosToolStripMenuItem", "formRespaldo" },
                { "restauraciónDeRespaldosToolStripMenuItem", "formRestauracion" },
                { "verificarPólizasToolStripMenuItem", "formVerificarPolizas" },
                { "cuentasToolStripMenuItem2", "formExportarAXml" },
                { "pólizasToolStripMenuItem", "formExportarPolizasAXml" },
                { "balanzaDeComprobaciónToolStripMenuItem", "formExportarAXml" },
                { "configurarPeríodoToolStripMenuItem1", "formConfigurarPeriodo" },
                { "cambiarCuentasToolStripMenuItem", "formCambiarCuenta" },
                { "licenciaToolStripMenuItem", "formLicencia" },
                { "registrarMiviTraToolStripMenuItem", "formRegistro" },
            };
            // Each entry becomes "item form", so a mismatch in the assert names the menu item. An
            // item that opens nothing gives "item " with an empty form name.
            var abiertas = esperadas.Keys.Select(elemento => elemento + " " + Abre(principal, elemento)).ToList();
            Assert.Equal(esperadas.Select(e => e.Key + " " + e.Value), abiertas);
            // No menu may show a message box while opening its form.
            Assert.Empty(Entorno.Mensajes);
        }

        [Fact]
        public void BalanzaDelPeriodoSumaLosAsientosDeLasTresPolizasYVaAlVisor()
        {
            var principal = Registrado();
            // The working period is March 2026, and the 500 opening balance of 1010 is stored for
            // that period.
            AdministradorBD.EjecutarSql("UPDATE opciones SET anio=2026, mes=3");
            AdministradorBD.EjecutarSql("INSERT INTO cuentas (cuenta,descripcion,naturaleza,codigoagrupador,nivel) VALUES ('1010','Caja','D','101.01',1)");
            AdministradorBD.EjecutarSql("INSERT INTO cuentas (cuenta,descripcion,naturaleza,codigoagrupador,nivel) VALUES ('2010','Proveedores','A','201.01',1)");
            AdministradorBD.EjecutarSql("INSERT INTO saldos (anio,mes,cuenta,inicial) VALUES ('2026','3','1010','500')");
            // los abonos de asientosdiario son todos 0: su suma no debe quedar entera y truncar los 34.50 de asientosingreso
            Entorno.Asiento("3", "asientosdiario", "1010", "1,234.50", "0.00");
            // Each póliza kind posts to its own asientos table, so the balance must add all three;
            // amounts carry thousands separators, as in 1,234.50.
            Entorno.Asiento("3", "asientosingreso", "1010", "100.00", "34.50");
            Entorno.Asiento("3", "asientosegreso", "2010", "0.00", "2,000.00");

            ReportViewer visor = null;
            // The menu opens the report viewer form. Its ReportViewer is kept after the form
            // closes so the report's parameters and data can be checked.
            Entorno.ConFormas(() => Menu(principal, "balanzaToolStripMenuItem"), forma =>
            {
                visor = ((formVisorReporte)forma).reportViewer1;
                forma.Close();
            });

            Assert.Equal("MiviTra.rvBalanza.rdlc", visor.LocalReport.ReportEmbeddedResource);
            Assert.Equal("Marzo", visor.LocalReport.GetParameters()["Mes"].Values.Single());
            // Traced: 1010, nature D, has 500 plus charges of 1,234.50 and 100.00 less a 34.50
            // credit, so 500 + 1334.50 − 34.50 = 1800. 2010, nature A, has only 2000 in credits.
            // The two parameters are therefore 1800 and 2000.
            Assert.Equal(1800m, Convert.ToDecimal(visor.LocalReport.GetParameters()["SaldoInicialD"].Values.Single()));
            Assert.Equal(2000m, Convert.ToDecimal(visor.LocalReport.GetParameters()["SaldoInicialA"].Values.Single()));
            var saldos = ((DataTable)visor.LocalReport.DataSources.Single(d => d.Name == "DSsaldos").Value).Rows.Cast<DataRow>();
            Assert.Equal(new[] { "1010", "2010" }, saldos.Select(r => r["cuenta"]));
            // The values for each account are inicial, cargos, abonos and saldo. 1010 gives 500,
            // 1334.50, 34.50, 1800; 2010 gives 0, 0, 2000, 2000, its credit balance shown as a
            // positive figure.
            Assert.Equal(new[] { 500m, 1334.50m, 34.50m, 1800m, 0m, 0m, 2000m, 2000m },
                saldos.SelectMany(r => new[] { r["inicial"], r["cargos"], r["abonos"], r["saldo"] }).Select(Convert.ToDecimal));
        }

        [Fact]
        public void CargarSaldosInicialesLlevaLosSaldosDelMesAnteriorComoIniciales()
        {
            var principal = Registrado();
            // The current period is April 2026, so the month whose closing balances are carried
            // forward is March.
            AdministradorBD.EjecutarSql("UPDATE opciones SET anio=2026, mes=4");
            // March closing balances: 1010 at 820, 2010 at 300.25 and 3010 at zero.
            AdministradorBD.EjecutarSql("INSERT INTO saldos (anio,mes,cuenta,inicial,cargos,abonos,saldo) VALUES (2026,3,'1010',0,820,0,820), (2026,3,'2010',0,0,300.25,300.25), (2026,3,'3010',0,0,0,0)");
            // April already has a 2010 row with opening balance 1, which has to be overwritten
            // rather than duplicated.
            AdministradorBD.EjecutarSql("INSERT INTO saldos (anio,mes,cuenta,inicial) VALUES (2026,4,'2010',1)");

            Entorno.ConMensajes(() => Menu(principal, "cargarSaldosInicialesDelPeriodoAnteriorToolStripMenuItem"));

            // 1010 se agrega, 2010 ya tenía renglón y se actualiza, 3010 sin saldo no pasa
            var abril = Entorno.Leer("SELECT cuenta, inicial FROM saldos WHERE anio=2026 AND mes=4 ORDER BY cuenta").Rows.Cast<DataRow>();
            Assert.Equal(new[] { "1010 820", "2010 300.25" }, abril.Select(r => r["cuenta"] + " " + Convert.ToDecimal(r["inicial"])));
            // The message names March, the month before the configured mes=4.
            Assert.Contains("Los saldos de las cuentas del mes de Marzo se cargaron como saldo inicial de las cuentas del período actual.", Entorno.Mensajes);
        }

        [Fact]
        public void ActualizarCodigosAgrupadoresLosVuelveATomarDeLaPlantilla()
        {
            var principal = Registrado();
            // Copies the template mivitra.001 from the test output folder next to the application,
            // where the update is expected to find it. The finally block removes the copy again
            // for later tests.
            File.Copy(Path.Combine(Entorno.Salida, "mivitra.001"), Path.Combine(Application.StartupPath, "mivitra.001"), true);
            try
            {
                // Three catalogues are damaged: group codes emptied, bank names changed and
                // payment methods emptied. Only a reload from the template can satisfy the
                // asserts.
                AdministradorBD.EjecutarSql("DELETE * FROM codigoagrupador");
                AdministradorBD.EjecutarSql("UPDATE bancos SET nombre='OTRO'");
                AdministradorBD.EjecutarSql("DELETE * FROM metodospago");
                // Answers Yes to the confirmation the update asks for.
                Entorno.Respuesta = DialogResult.Yes;

                Entorno.ConMensajes(() => Menu(principal, "actualizarCódigosAgrupadoresToolStripMenuItem"));

                string plantilla = Path.Combine(Entorno.Salida, "mivitra.001");
                foreach (string consulta in new[] { "SELECT codigoagrupador, descripcion FROM codigoagrupador ORDER BY 1",
                                                    "SELECT clave, nombre FROM bancos ORDER BY 1", "SELECT metodopago, descripcion FROM metodospago ORDER BY 1" })
                {
                    // Expected rows are read from the template itself as "key|description".
                    // NotEmpty keeps an empty template table from letting the comparison pass with
                    // nothing on both sides.
                    var esperado = Entorno.Leer(consulta, plantilla).Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1]).ToList();
                    Assert.NotEmpty(esperado);
                    Assert.Equal(esperado, Entorno.Leer(consulta).Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1]).ToList());
                }
                Assert.Contains("Los datos fueron actualizados con éxito.", Entorno.Mensajes);
                // The file lscyvozoaux.accdb must not remain in the startup folder once the update
                // ends.
                Assert.False(File.Exists(Path.Combine(Application.StartupPath, "lscyvozoaux.accdb")));
            }
            finally { File.Delete(Path.Combine(Application.StartupPath, "mivitra.001")); }
        }

        [Fact]
        public void ActualizarCodigosAgrupadoresConPlantillaIncompletaVuelveALaBaseDeLaEmpresa()
        {
            var principal = Registrado();
            string plantilla = Path.Combine(Application.StartupPath, "mivitra.001");
            // The copy is then opened as a SQLite database and its metodospago table dropped,
            // leaving a template that lacks one of the three catalogues.
            File.Copy(Path.Combine(Entorno.Salida, "mivitra.001"), plantilla, true);
            try
            {
                // una plantilla sin la tabla de métodos de pago
                using (var conexion = new SqliteConnection("Data Source=" + plantilla))
                using (var comando = new SqliteCommand("DROP TABLE metodospago", conexion)) { conexion.Open(); comando.ExecuteNonQuery(); }
                Entorno.Respuesta = DialogResult.Yes;

                Entorno.ConMensajes(() => Menu(principal, "actualizarCódigosAgrupadoresToolStripMenuItem"));

                // After the failed update, the connection string has to be back on the company
                // database that conecta builds.
                Assert.Equal(function.conecta(), AdministradorBD.CadConexion);
                // Even on failure, lscyvozoaux.accdb must not be left behind.
                Assert.False(File.Exists(Path.Combine(Application.StartupPath, "lscyvozoaux.accdb")));
            }
            finally { File.Delete(plantilla); }
        }

        [Fact]
        public void SinPeriodoConfiguradoCargarSaldosYBalanzaSoloAvisan()
        {
            var principal = Registrado();
            // With no row in opciones, there is no working period.
            AdministradorBD.EjecutarSql("DELETE FROM opciones");

            Entorno.ConMensajes(() => Menu(principal, "cargarSaldosInicialesDelPeriodoAnteriorToolStripMenuItem"));
            Entorno.ConMensajes(() => Menu(principal, "balanzaToolStripMenuItem"));

            // Each menu shows exactly one identical error and nothing more.
            Assert.Equal(new[] { "Error: no se ha configurado ningún período.", "Error: no se ha configurado ningún período." }, Entorno.Mensajes);
        }
    }
}
