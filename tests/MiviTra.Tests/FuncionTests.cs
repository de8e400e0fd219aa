using System.Windows.Forms;
using Xunit;

namespace MiviTra.Tests
{
    public class FuncionTests
    {
        static DialogResult Entrar(string usuario, string clave)
        {
            Entorno.NuevaAplicacion();
            var forma = new formAcceso();
            return Entorno.Dialogo(forma, () =>
            {
                forma.t_usuario.Text = usuario;
                forma.t_password.Text = clave;
                Entorno.Control<Button>(forma, "b_aceptar").PerformClick();
            });
        }

        [Fact]
        public void AccesoDejaEntrarAlUsuarioDelProgramaYRechazaOtraClave()
        {
            Entorno.Mensajes.Clear();
            Globales.mp_usuario = "";
            Assert.Equal(DialogResult.OK, Entrar("ADMIN", "admin"));
            Assert.Equal("ADMIN", Globales.mp_usuario);
            Assert.Empty(Entorno.Mensajes);

            Assert.Equal(DialogResult.Cancel, Entrar("ADMIN", "otra"));
            Assert.Contains("La contraseña del usuario es incorrecta.", Entorno.Mensajes);
            Assert.Equal(DialogResult.Cancel, Entrar("NADIE", "admin"));
            Assert.Contains("El usuario no es válido.", Entorno.Mensajes);
        }

        static void Asiento(string tabla, string cuenta, string cargo, string abono)
        {
            // Como lo escribe formPolizaAsientosAgregar: importes entre comillas y con separador de miles
            AdministradorBD.EjecutarSql("INSERT INTO " + tabla + " (anio,mes,folio,cuenta,concepto,cargo,abono,referencia,moneda) VALUES ('2026','3','1','"
                + cuenta + "','Asiento','" + cargo + "','" + abono + "','','MXN')");
        }

        [Fact]
        public void BalanzaDelPeriodoSumaLosAsientosDeLasTresPolizas()
        {
            Entorno.NuevaEmpresa();
            AdministradorBD.EjecutarSql("INSERT INTO cuentas (cuenta,descripcion,naturaleza,codigoagrupador,nivel) VALUES ('1010','Caja','D','101.01',1)");
            AdministradorBD.EjecutarSql("INSERT INTO cuentas (cuenta,descripcion,naturaleza,codigoagrupador,nivel) VALUES ('2010','Proveedores','A','201.01',1)");
            AdministradorBD.EjecutarSql("INSERT INTO saldos (anio,mes,cuenta,inicial) VALUES ('2026','3','1010','500')");
            Asiento("asientosdiario", "1010", "1,234.50", "0.00");
            Asiento("asientosingreso", "1010", "100.00", "34.50");
            Asiento("asientosegreso", "2010", "0.00", "2,000.00");

            Assert.True(function.CalBalanzaPeriodo("2026", "3"));

            var caja = Entorno.Leer("SELECT cargos, abonos, saldo FROM saldos WHERE anio=2026 AND mes=3 AND cuenta='1010'").Rows[0];
            Assert.Equal(1334.50, System.Convert.ToDouble(caja["cargos"]));
            Assert.Equal(34.50, System.Convert.ToDouble(caja["abonos"]));
            Assert.Equal(1800.00, System.Convert.ToDouble(caja["saldo"]));
            var proveedores = Entorno.Leer("SELECT inicial, abonos, saldo FROM saldos WHERE anio=2026 AND mes=3 AND cuenta='2010'").Rows[0];
            Assert.Equal(0.0, System.Convert.ToDouble(proveedores["inicial"]));
            Assert.Equal(2000.00, System.Convert.ToDouble(proveedores["saldo"]));
        }

        [Fact]
        public void CargarSaldosInicialesLlevaLosSaldosDelMesAnteriorComoIniciales()
        {
            Entorno.NuevaEmpresa();
            AdministradorBD.EjecutarSql("INSERT INTO saldos (anio,mes,cuenta,inicial,cargos,abonos,saldo) VALUES (2025,12,'1010',0,750.25,0,750.25)");
            AdministradorBD.EjecutarSql("INSERT INTO saldos (anio,mes,cuenta,inicial,cargos,abonos,saldo) VALUES (2025,12,'2010',0,0,0,0)");
            AdministradorBD.EjecutarSql("INSERT INTO saldos (anio,mes,cuenta,inicial) VALUES (2026,1,'1010',1)");

            Assert.True(function.CargarSaldosIniciales("2026", "1"));

            var enero = Entorno.Leer("SELECT cuenta, inicial FROM saldos WHERE anio=2026 AND mes=1 ORDER BY cuenta");
            Assert.Equal(1, enero.Rows.Count);
            Assert.Equal(750.25, System.Convert.ToDouble(enero.Rows[0]["inicial"]));
        }
    }
}
