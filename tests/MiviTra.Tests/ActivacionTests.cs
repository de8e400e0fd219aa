/*
 * Checks that the activation form, given an installation number and a wrong code, shows that
 * number, reports the code as invalid, leaves the program unactivated and does not end with OK.
 */
using System.Windows.Forms;
using Xunit;

namespace MiviTra.Tests
{
    public class ActivacionTests
    {
        [Fact]
        public void RechazaUnCodigoDeActivacionIncorrecto()
        {
            // The flag is static and shared by the whole program, so it is reset here; the final
            // assertion only shows something if it starts false.
            Globales.mp_activado = false;
            var forma = new formActivacion { mp_instalacion = "123456789012" };
            Entorno.Mensajes.Clear();
            Entorno.ConMensajes(() =>
            {
                Entorno.Invocar(forma, "formActivacion_Load");
                Entorno.Control<TextBox>(forma, "t_activacion").Text = "0123456789abcdef";
                Entorno.Invocar(forma, "b_aceptar_Click");
            });
            Assert.Equal("123456789012", Entorno.Control<TextBox>(forma, "t_instalacion").Text);
            Assert.Contains("El código de activación no es válido.", Entorno.Mensajes);
            Assert.False(Globales.mp_activado);
            Assert.NotEqual(DialogResult.OK, forma.DialogResult);
        }
    }
}
