using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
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
            for (int i = 1; i <= 4; i++) Texto(forma, "t_serie" + i, serie);
        }

        static void Menu(formMiviTra principal, string elemento)
        {
            Entorno.Control<ToolStripMenuItem>(principal, elemento).PerformClick();
        }

        // Lo que el menú abre: el nombre de la primera forma que se muestra, ya cerrada
        static string Abre(formMiviTra principal, string elemento)
        {
            string abierta = null;
            Entorno.ConFormas(() =>
            {
                Menu(principal, elemento);
                // las que se abren con Show() siguen abiertas al volver
                for (var limite = DateTime.Now.AddSeconds(3); abierta == null && DateTime.Now < limite; ) Application.DoEvents();
            }, forma =>
            {
                if (abierta == null) abierta = forma.GetType().Name;
                forma.Close();
            });
            return abierta;
        }

        // Como queda el sistema tras un registro y una licencia válidos
        static formMiviTra Registrado()
        {
            Entorno.NuevaAplicacion();
            Entorno.NuevaEmpresa();
            Globales.mp_version = "Estandar";
            Globales.mp_propietario = "MI EMPRESA";
            Globales.mp_clave = "CLIENTE";
            Globales.mp_licenciafecha2 = DateTime.Today.AddDays(30);
            return new formMiviTra();
        }

        [Fact]
        public void ElInicioMuestraLaPresentacionYElRegistroYSeCierraSinRegistroValido()
        {
            Entorno.NuevaAplicacion();
            var principal = new formMiviTra();
            var mostradas = new List<string>();
            // como lo arranca Program.Main: Mono no debe mostrar la forma ya cerrada en su Load
            Entorno.ConFormas(() => Application.Run(principal), forma =>
            {
                mostradas.Add(forma.GetType().Name);
                if (forma is formRegistro)
                {
                    Texto(forma, "t_propietario", "ACME");
                    Texto(forma, "t_clave", "123");
                    Series(forma, "abcde");
                    Clic(forma, "b_aceptar");
                }
            });
            Assert.Equal(new[] { "formMiviTra", "formPresentacion", "formRegistro" }, mostradas);
            Assert.False(principal.Visible);
            Assert.Equal("", Entorno.Valor("SELECT propietario FROM propietario", Path.Combine(Application.StartupPath, "empresa2010.accdb")));
        }

        [Fact]
        public void RegistrarYLicenciaRechazanDatosNoValidos()
        {
            var principal = Registrado();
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
                Texto(forma, "t_computadoras", "2");
                Series(forma, "abcde");
                Clic(forma, "b_aceptar");
                forma.Close();
            });
            Assert.Contains("Datos de licencia no válidos.", Entorno.Mensajes);
            string aplicacion = Path.Combine(Application.StartupPath, "empresa2010.accdb");
            Assert.Equal("", Entorno.Valor("SELECT propietario || serie1 || licenciaserie1 FROM propietario", aplicacion));
            Assert.Equal(1, Convert.ToInt32(Entorno.Valor("SELECT numcomputadoras FROM propietario", aplicacion)));
        }

        [Fact]
        public void CadaMenuAbreSuForma()
        {
            var principal = Registrado();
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
            var abiertas = esperadas.Keys.Select(elemento => elemento + " " + Abre(principal, elemento)).ToList();
            Assert.Equal(esperadas.Select(e => e.Key + " " + e.Value), abiertas);
            Assert.Empty(Entorno.Mensajes);
        }

        [Fact]
        public void BalanzaDelPeriodoVaAlVisor()
        {
            var principal = Registrado();
            AdministradorBD.EjecutarSql("UPDATE opciones SET anio=2026, mes=3");
            AdministradorBD.EjecutarSql("INSERT INTO cuentas (cuenta,descripcion,naturaleza,codigoagrupador,nivel) VALUES ('1010','Caja','D','101.01',1)");
            AdministradorBD.EjecutarSql("INSERT INTO asientosdiario (anio,mes,folio,cuenta,concepto,cargo,abono,referencia,moneda) VALUES ('2026','3','1','1010','Venta','1,500.00','0.00','','MXN')");

            ReportViewer visor = null;
            Entorno.ConFormas(() => Menu(principal, "balanzaToolStripMenuItem"), forma =>
            {
                visor = ((formVisorReporte)forma).reportViewer1;
                forma.Close();
            });

            Assert.Equal("MiviTra.rvBalanza.rdlc", visor.LocalReport.ReportEmbeddedResource);
            Assert.Equal("Marzo", visor.LocalReport.GetParameters()["Mes"].Values.Single());
            Assert.Equal("1500", visor.LocalReport.GetParameters()["SaldoInicialD"].Values.Single().Split('.')[0]);
            var saldos = (DataTable)visor.LocalReport.DataSources.Single(d => d.Name == "DSsaldos").Value;
            Assert.Equal("1010", saldos.Rows.Cast<DataRow>().Single()["cuenta"]);
            Assert.Equal(1500m, Convert.ToDecimal(saldos.Rows[0]["saldo"]));
        }

        [Fact]
        public void CargarSaldosInicialesDeUnMesQueNoEsEnero()
        {
            var principal = Registrado();
            AdministradorBD.EjecutarSql("UPDATE opciones SET anio=2026, mes=4");
            AdministradorBD.EjecutarSql("INSERT INTO saldos (anio,mes,cuenta,inicial,cargos,abonos,saldo) VALUES (2026,3,'1010',0,820,0,820)");

            Entorno.ConMensajes(() => Menu(principal, "cargarSaldosInicialesDelPeriodoAnteriorToolStripMenuItem"));

            Assert.Equal(820m, Convert.ToDecimal(Entorno.Valor("SELECT inicial FROM saldos WHERE anio=2026 AND mes=4 AND cuenta='1010'")));
            Assert.Contains("Los saldos de las cuentas del mes de Marzo se cargaron como saldo inicial de las cuentas del período actual.", Entorno.Mensajes);
        }

        [Fact]
        public void ActualizarCodigosAgrupadoresLosVuelveATomarDeLaPlantilla()
        {
            var principal = Registrado();
            File.Copy(Path.Combine(Entorno.Salida, "mivitra.001"), Path.Combine(Application.StartupPath, "mivitra.001"), true);
            try
            {
                AdministradorBD.EjecutarSql("DELETE * FROM codigoagrupador");
                AdministradorBD.EjecutarSql("UPDATE bancos SET nombre='OTRO'");
                AdministradorBD.EjecutarSql("DELETE * FROM metodospago");
                Entorno.Respuesta = DialogResult.Yes;

                Entorno.ConMensajes(() => Menu(principal, "actualizarCódigosAgrupadoresToolStripMenuItem"));

                string plantilla = Path.Combine(Entorno.Salida, "mivitra.001");
                foreach (string consulta in new[] { "SELECT codigoagrupador, descripcion FROM codigoagrupador ORDER BY 1",
                                                    "SELECT clave, nombre FROM bancos ORDER BY 1", "SELECT metodopago, descripcion FROM metodospago ORDER BY 1" })
                {
                    var esperado = Entorno.Leer(consulta, plantilla).Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1]).ToList();
                    Assert.NotEmpty(esperado);
                    Assert.Equal(esperado, Entorno.Leer(consulta).Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1]).ToList());
                }
                Assert.Contains("Los datos fueron actualizados con éxito.", Entorno.Mensajes);
                Assert.False(File.Exists(Path.Combine(Application.StartupPath, "lscyvozoaux.accdb")));
            }
            finally { File.Delete(Path.Combine(Application.StartupPath, "mivitra.001")); }
        }
    }
}
