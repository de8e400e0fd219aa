/*
 * Drives the company-level forms end to end: creating and activating data folders, editing company
 * data, backup and restore, user maintenance and the chart-of-accounts report. Each form is shown
 * modally through Entorno.Dialogo. The action queued after the form appears fills its controls,
 * found by field name, and clicks its buttons, while Entorno answers every message box with
 * Entorno.Respuesta and records its text in Entorno.Mensajes. Each test then checks the dialog
 * result, the captured messages and the data, read through the application's own data layer or
 * straight from the file with Entorno.Leer. Respuesta, Mensajes and the Globales folder settings
 * are shared static state, so tests clear Mensajes before acting and tests that change Respuesta
 * set it back to OK.
 */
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
    public class EmpresaTests
    {
        // Muestra la forma como lo hace el menú, corre la acción y la cierra si sigue abierta
        static DialogResult Dialogo(Form forma, Action accion)
        {
            return Entorno.Dialogo(forma, () =>
            {
                accion();
                // A form that rejects its input and stays open would keep ShowDialog waiting
                // forever; closing it ends the modal loop, and the rejection tests then expect
                // Cancel back.
                if (forma.DialogResult == DialogResult.None) forma.Close();
            });
        }

        /// <summary>
        /// Buttons are read by field name through reflection, so a renamed control fails only when
        /// the test runs, not when it compiles.
        /// </summary>
        static void Clic(Form forma, string boton)
        {
            Entorno.Control<Button>(forma, boton).PerformClick();
        }

        /// <summary>
        /// Returns OK only when the form accepts the name and closes itself; a rejected name leaves
        /// the form open until Dialogo closes it.
        /// </summary>
        static DialogResult CrearCarpeta(string nombre)
        {
            var forma = new formCrearCarpeta();
            return Dialogo(forma, () =>
            {
                Entorno.Control<TextBox>(forma, "t_nombre").Text = nombre;
                Clic(forma, "b_aceptar");
            });
        }

        /// <summary>
        /// Selects the folder by its display string, so the name must match an entry of lb_carpetas
        /// exactly.
        /// </summary>
        static DialogResult ActivarCarpeta(string nombre)
        {
            var forma = new formActivarCarpeta();
            return Dialogo(forma, () =>
            {
                Entorno.Control<ListBox>(forma, "lb_carpetas").SelectedItem = nombre;
                Clic(forma, "b_aceptar");
            });
        }

        static void Cuenta(string cuenta, string descripcion)
        {
            // Inserts a level-1 debit account with a fixed grouping code into whichever database
            // the application is connected to at the moment; the values are spliced straight into
            // the SQL text.
            AdministradorBD.EjecutarSql("INSERT INTO cuentas (cuenta,descripcion,naturaleza,codigoagrupador,nivel) VALUES ('" + cuenta + "','" + descripcion + "','D','101.01',1)");
        }

        static int Cuentas(string cuenta)
        {
            // Counts matching rows through function.inicia, so the count reflects the folder that
            // is active when the call is made.
            return ((DataTable)function.inicia("SELECT * FROM cuentas WHERE cuenta='" + cuenta + "'", "cuentas")).Rows.Count;
        }

        [Fact]
        public void CarpetasCreadasSeActivanCadaUnaConSusDatos()
        {
            // Eight hex digits of a fresh GUID give each folder name its own suffix, so the two
            // folders cannot collide with each other or with folders left from another run.
            string a = "PruebaA" + Guid.NewGuid().ToString("N").Substring(0, 8), b = "PruebaB" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Puts a copy of the template database in the application folder, overwriting any
            // earlier copy, before any folder is created; the finally block removes it again.
            string plantilla = Path.Combine(Application.StartupPath, "mivitra.001");
            File.Copy(Path.Combine(Entorno.Salida, "mivitra.001"), plantilla, true);
            Entorno.Mensajes.Clear();
            try
            {
                Assert.Equal(DialogResult.OK, CrearCarpeta(a));
                Assert.Equal(DialogResult.OK, CrearCarpeta(b));
                // Only the second creation's message is checked, since both creations add to the
                // same list.
                Assert.Contains("La carpeta '" + b + "' se creó con éxito.", Entorno.Mensajes);
                // Reads the new folder's database directly from its file to confirm it starts on
                // the current year and month.
                var periodo = Entorno.Leer("SELECT anio, mes FROM opciones", Path.Combine(Application.StartupPath, b, "mivitra.accdb")).Rows[0];
                Assert.Equal(DateTime.Today.Year, Convert.ToInt32(periodo["anio"]));
                Assert.Equal(DateTime.Today.Month, Convert.ToInt32(periodo["mes"]));

                // Activation must switch both Globales.CarpetaActual and the connection: an
                // account inserted while a is active is invisible from b and visible again after
                // returning to a.
                Assert.Equal(DialogResult.OK, ActivarCarpeta(a));
                Assert.Equal(a, Globales.CarpetaActual);
                Cuenta("1010", "Caja");
                Assert.Equal(DialogResult.OK, ActivarCarpeta(b));
                Assert.Equal(0, Cuentas("1010"));
                Assert.Equal(DialogResult.OK, ActivarCarpeta(a));
                Assert.Equal(1, Cuentas("1010"));
                // Checked a second way through AdministradorBD.Consultar, so both query paths are
                // shown to follow the active folder.
                Assert.Equal(1, AdministradorBD.Consultar("SELECT * FROM cuentas WHERE cuenta='1010'").Rows.Count);
            }
            finally
            {
                // Cleanup runs even after a failed assertion; each folder is deleted recursively
                // only if its creation got that far.
                File.Delete(plantilla);
                foreach (string carpeta in new[] { a, b })
                    if (Directory.Exists(Path.Combine(Application.StartupPath, carpeta)))
                        Directory.Delete(Path.Combine(Application.StartupPath, carpeta), true);
            }
        }

        [Fact]
        public void CrearCarpetaRechazaUnNombreReservadoOUnaCarpetaQueYaExiste()
        {
            string existente = "PruebaC" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string ruta = Path.Combine(Application.StartupPath, existente);
            // The folder exists before the test clicks, so the second attempt meets a directory
            // that is already there.
            Directory.CreateDirectory(ruta);
            Entorno.Mensajes.Clear();
            try
            {
                // 'bin' is refused as a name and the existing folder is refused as a duplicate;
                // together they must produce exactly these two messages in this order.
                Assert.Equal(DialogResult.Cancel, CrearCarpeta("bin"));
                Assert.Equal(DialogResult.Cancel, CrearCarpeta(existente));
                Assert.Equal(new[] { "Error: el nombre de la carpeta no es válido", "Error: ya existe una carpeta con el nombre indicado" }, Entorno.Mensajes);
                // The refused attempt must not have put a database inside the folder that already
                // existed.
                Assert.False(File.Exists(Path.Combine(ruta, "mivitra.accdb")));
            }
            finally
            {
                Directory.Delete(ruta, true);
            }
        }

        [Fact]
        public void DatosEmpresaSeGuardanYSeLeenDeNuevo()
        {
            // A fresh template copy in a temporary folder, which also becomes
            // Globales.DirectorioActual for the forms and for Entorno.Leer.
            string carpeta = Entorno.NuevaEmpresa();
            string cer = Path.Combine(carpeta, "csd.cer"), key = Path.Combine(carpeta, "csd.key");
            // The certificate and key files only need contents that differ from each other,
            // because the test later compares the stored bytes with these files.
            File.WriteAllBytes(cer, new byte[] { 48, 130, 1, 2 });
            File.WriteAllBytes(key, new byte[] { 48, 129, 0, 7 });

            var forma = new formDatosEmpresa();
            Assert.Equal(DialogResult.OK, Dialogo(forma, () =>
            {
                Entorno.Control<TextBox>(forma, "t_nombre").Text = "PAPELERIA LA PLUMA SA DE CV";
                Entorno.Control<TextBox>(forma, "t_rfc").Text = "PPL010101AB1";
                Entorno.Control<TextBox>(forma, "t_nivel1").Text = "4";
                Entorno.Control<TextBox>(forma, "t_nivel2").Text = "3";
                Entorno.Control<TextBox>(forma, "t_archivocer").Text = cer;
                Entorno.Control<TextBox>(forma, "t_archivokey").Text = key;
                Clic(forma, "b_aceptar");
            }));

            // Al abrirla de nuevo muestra lo guardado; guardar sin elegir archivos conserva los que ya tiene
            forma = new formDatosEmpresa();
            // Filled inside the action because the controls can only be read while the form is
            // showing.
            string[] mostrado = null;
            Assert.Equal(DialogResult.OK, Dialogo(forma, () =>
            {
                // Collects the four text boxes and the Visible flag of l_guardadocer as a string,
                // so the expected "True" is that flag after the form is reopened.
                mostrado = new[] { "t_nombre", "t_rfc", "t_nivel1", "t_nivel2" }.Select(t => Entorno.Control<TextBox>(forma, t).Text)
                    .Concat(new[] { Entorno.Control<Label>(forma, "l_guardadocer").Visible.ToString() }).ToArray();
                Entorno.Control<TextBox>(forma, "t_nombre").Text = "PAPELERIA LA PLUMA";
                Clic(forma, "b_aceptar");
            }));
            Assert.Equal(new[] { "PAPELERIA LA PLUMA SA DE CV", "PPL010101AB1", "4", "3", "True" }, mostrado);

            var empresa = Entorno.Leer("SELECT * FROM empresa").Rows[0];
            // The name reflects the second save, while nivel1 and both files keep the first save's
            // values because the file boxes were left empty.
            Assert.Equal("PAPELERIA LA PLUMA", empresa["nombre"]);
            // Convert.ToInt64 accepts whichever integer type the reader returns for the column.
            Assert.Equal(4L, Convert.ToInt64(empresa["nivel1"]));
            Assert.Equal(File.ReadAllBytes(cer), (byte[])empresa["archivocer"]);
            Assert.Equal(File.ReadAllBytes(key), (byte[])empresa["archivokey"]);

            // Multiempresa sin carpeta activa todavía: no hay base de datos que leer ni donde guardar
            Globales.DirectorioActual = "";
            Entorno.Mensajes.Clear();
            // Nothing is typed; the expected error comes from opening the form while no data
            // folder is set, and the dialog must not end as OK.
            Assert.NotEqual(DialogResult.OK, Dialogo(new formDatosEmpresa(), () => { }));
            Assert.Equal(new[] { "Error: no se puede encontrar el archivo de base de datos" }, Entorno.Mensajes);
        }

        [Fact]
        public void RestaurarUnRespaldoDevuelveLosDatosComoEstaban()
        {
            Entorno.NuevaEmpresa();
            // Backups go to a folder of their own, so Single below sees only the zip written by
            // this run.
            string destino = Path.Combine(Path.GetTempPath(), "respaldos-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(destino);
            try
            {
                Cuenta("1010", "Caja");
                var respaldo = new formRespaldo();
                Assert.Equal(DialogResult.OK, Dialogo(respaldo, () =>
                {
                    Entorno.Control<TextBox>(respaldo, "t_ruta").Text = destino;
                    Clic(respaldo, "b_aceptar");
                }));
                // Single throws unless the backup wrote exactly one zip.
                string zip = Directory.GetFiles(destino, "*.zip").Single();

                // Changes the data after the backup so the restore has something to undo: 1010
                // removed, 2010 added.
                AdministradorBD.EjecutarSql("DELETE * FROM cuentas WHERE cuenta='1010'");
                Cuenta("2010", "Proveedores");

                // Every message box raised during the restore is answered Yes.
                Entorno.Respuesta = DialogResult.Yes;
                var restauracion = new formRestauracion();
                Assert.Equal(DialogResult.OK, Dialogo(restauracion, () =>
                {
                    Entorno.Control<TextBox>(restauracion, "t_archivo").Text = zip;
                    Clic(restauracion, "b_aceptar");
                }));
                // 1010 comes back and 2010 is gone, so the restored data replaces the current rows
                // rather than merging with them.
                Assert.Equal(1, Cuentas("1010"));
                Assert.Equal(0, Cuentas("2010"));

                // Un respaldo cortado a la mitad no se restaura y deja los datos actuales como estaban
                byte[] contenido = File.ReadAllBytes(zip);
                // Keeps the first half of the archive bytes by integer division, which cuts off
                // the zip's central directory that sits at the end of the file.
                File.WriteAllBytes(zip, contenido.Take(contenido.Length / 2).ToArray());
                Entorno.Mensajes.Clear();
                restauracion = new formRestauracion();
                Assert.NotEqual(DialogResult.OK, Dialogo(restauracion, () =>
                {
                    Entorno.Control<TextBox>(restauracion, "t_archivo").Text = zip;
                    Clic(restauracion, "b_aceptar");
                }));
                Assert.Contains(Entorno.Mensajes, m => m.StartsWith("Error: "));
                // Read straight from the file, bypassing the application's connection, to show the
                // database on disk kept the restored data.
                Assert.Equal(1, Entorno.Leer("SELECT * FROM cuentas WHERE cuenta='1010'").Rows.Count);
            }
            finally
            {
                // Respuesta is static, so it is put back to OK for the tests that follow.
                Entorno.Respuesta = DialogResult.OK;
                Directory.Delete(destino, true);
            }
        }

        /// <summary>
        /// Unlike Dialogo, this never closes the form afterwards, so a refused login must end the
        /// dialog on its own for the call to return; t_usuario and t_password are used as fields of
        /// the form directly.
        /// </summary>
        static DialogResult Entrar(string usuario, string clave)
        {
            var forma = new formAcceso();
            return Entorno.Dialogo(forma, () =>
            {
                forma.t_usuario.Text = usuario;
                forma.t_password.Text = clave;
                Clic(forma, "b_aceptar");
            });
        }

        [Fact]
        public void UsuarioAgregadoEntraConSuClaveHastaQueSeElimina()
        {
            // A fresh copy of the application database, so the user list holds only ADMIN before
            // CONTA is added.
            Entorno.NuevaAplicacion();
            Entorno.Mensajes.Clear();
            var usuarios = new formUsuarios();
            List<string> lista = null;
            Dialogo(usuarios, () =>
            {
                // Agregar is clicked before typing and Guardar stores the user; the grid is read
                // while the form is still open.
                Clic(usuarios, "b_agregar");
                Entorno.Control<TextBox>(usuarios, "t_usuario").Text = "CONTA";
                Entorno.Control<TextBox>(usuarios, "t_clave").Text = "conta1";
                Entorno.Control<ComboBox>(usuarios, "cb_tipousuario").SelectedItem = "USUARIO";
                Clic(usuarios, "b_guardar");
                var grid = Entorno.Control<DataGridView>(usuarios, "dg_usuarios");
                lista = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["usuario"].Value.ToString()).ToList();
            });
            Assert.Equal(new[] { "ADMIN", "CONTA" }, lista);

            Assert.Equal(DialogResult.OK, Entrar("CONTA", "conta1"));
            Assert.Equal("USUARIO", Globales.mp_tipousuario);
            // A correct login must not show any message.
            Assert.Empty(Entorno.Mensajes);
            Assert.Equal(DialogResult.Cancel, Entrar("CONTA", "otra"));
            Assert.Contains("La contraseña del usuario es incorrecta.", Entorno.Mensajes);

            usuarios = new formUsuarios();
            // Yes answers the deletion prompt; Respuesta goes back to OK once the dialog returns.
            Entorno.Respuesta = DialogResult.Yes;
            Dialogo(usuarios, () =>
            {
                var grid = Entorno.Control<DataGridView>(usuarios, "dg_usuarios");
                // Setting CurrentCell on CONTA's row chooses the user that b_eliminar removes.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["usuario"].Value.ToString() == "CONTA").Cells[0];
                Clic(usuarios, "b_eliminar");
            });
            Entorno.Respuesta = DialogResult.OK;

            Assert.Equal(DialogResult.Cancel, Entrar("CONTA", "conta1"));
            Assert.Contains("El usuario no es válido.", Entorno.Mensajes);
            // ADMIN still logs in, showing that only CONTA was deleted.
            Assert.Equal(DialogResult.OK, Entrar("ADMIN", "admin"));
            Assert.Equal("ADMIN", Globales.mp_usuario);
        }

        [Fact]
        public void ReporteDeCuentasListaLasCuentasCapturadas()
        {
            Entorno.NuevaEmpresa();
            Globales.m_nomempresa = "MI EMPRESA";
            Cuenta("2010", "Proveedores");
            // Inserted out of order: the report must list them sorted by account, 1010 before
            // 2010.
            Cuenta("1010", "Caja");

            ReportViewer visor = null;
            var forma = new formRepCuentas();
            // ConForma catches formVisorReporte when it appears and removes reportViewer1 from its
            // controls so the viewer survives the form being closed; the inner action clicks
            // Aceptar on the report dialog.
            Entorno.ConForma<formVisorReporte>(() => Dialogo(forma, () => Clic(forma, "b_aceptar")), v => v.Controls.Remove(visor = v.reportViewer1));

            Assert.Equal("MI EMPRESA", visor.LocalReport.GetParameters()["Empresa"].Values.Single());
            // Controls.Find searches the viewer's children recursively for the control named
            // DSCuentas, and Single requires exactly one.
            var tabla = (DataGridView)visor.Controls.Find("DSCuentas", true).Single();
            Assert.Equal(new[] { "1010", "2010" }, tabla.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["cuenta"].Value.ToString()));
            Assert.Equal(new[] { "Caja", "Proveedores" }, tabla.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["descripcion"].Value.ToString()));
        }
    }
}
