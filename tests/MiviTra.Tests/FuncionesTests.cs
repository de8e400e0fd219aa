/*
 * Calls the date helpers, the integer check and the box-code pair of function directly. It then
 * points the connection at a folder that does not exist, so the transactions of AdministradorBD
 * must report their failure as messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MiviTra.Tests
{
    // Cálculos y validaciones de function y las transacciones de AdministradorBD, llamados directamente
    public class FuncionesTests
    {
        [Fact]
        public void CuentaLosMesesYLosDiasEntreDosFechas()
        {
            // Dates are dd/MM/yyyy. SumarMeses counts both ends, so 202511 to 202601 covers
            // November, December and January, giving 3.
            Assert.Equal("1", function.calculameses("15/12/2025", "15/01/2026"));
            Assert.Equal("9", function.calculadias("01/02/2024", "10/02/2024"));
            Assert.Equal(3, function.SumarMeses("202511", "202601"));
        }

        [Fact]
        public void ValidaUnEnteroYCodificaElCodigoDeCaja()
        {
            var caja = new TextBox { Text = "25" };
            Entorno.Mensajes.Clear();
            Entorno.ConMensajes(() => function.ValidaCampoInt(ref caja));
            Assert.Equal("25", caja.Text);
            Assert.Empty(Entorno.Mensajes);

            Assert.Equal("ABC", function.CodificaCajon("ABC"));
            Assert.Equal("ABC", function.DecodificaCajon("ABC"));
        }

        [Fact]
        public void SinBaseDeDatosLasTransaccionesMuestranElError()
        {
            Entorno.NuevaEmpresa();
            // A GUID-named temp folder that the test never creates, so conecta yields a connection
            // to a database that is not there.
            Globales.DirectorioActual = Path.Combine(Path.GetTempPath(), "mivitra-" + Guid.NewGuid().ToString("N"));
            AdministradorBD.CadConexion = function.conecta();
            bool realizada = true;
            Entorno.ConMensajes(() =>
            {
                realizada = AdministradorBD.RealizarTransaccion(new[] { "DELETE * FROM cuentas" });
                AdministradorBD.AgregarCfdis(new List<CFDI> { new CFDI { uuid = "6F1B3C2A-0000-4000-8000-000000000001" } });
            });
            Assert.False(realizada);
            // One "Error: " message for each call: the failed transaction and the failed CFDI
            // insert.
            Assert.Equal(2, Entorno.Mensajes.Count(m => m.StartsWith("Error: ")));
        }
    }
}
