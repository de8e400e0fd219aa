/*
 * Exercises the account catalog forms against a fresh company made by Entorno.NuevaEmpresa in each
 * test: adding, modifying and deleting accounts, filtering grouping codes, renaming an account
 * across entries and balances, setting the period, loading opening balances from the previous
 * year, and exporting the catalog and trial balance as zipped XML. Accounts, entries and balances
 * are seeded with SQL through Cuenta, Entorno.Asiento and direct inserts, then the forms are
 * driven by invoking their handlers. Capturar nests two dialogs, the account dialog and the
 * grouping-code picker inside it, and records any exception in the static Fallas, which each test
 * using it clears first and asserts empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace MiviTra.Tests
{
    public class CuentasTests
    {
        /// <summary>
        /// Static because the static Capturar writes to it; shared across tests, so it is cleared
        /// before use.
        /// </summary>
        static readonly List<Exception> Fallas = new List<Exception>();

        /// <summary>
        /// Sets the current cell on each matching row, so with duplicates the last match wins and
        /// with no match the selection stays as it was.
        /// </summary>
        static void Seleccionar(DataGridView grid, string columna, string valor)
        {
            foreach (DataGridViewRow fila in grid.Rows)
                if (fila.Cells[columna].Value.ToString() == valor) grid.CurrentCell = fila.Cells[0];
        }

        // Agregar o Modificar del catálogo: llena el diálogo y toma el código agrupador de formCodigosAgrupadores
        static void Capturar(formCatalogoCuentas catalogo, string boton, string cuenta, string descripcion, string naturaleza, string codigo)
        {
            // Exceptions from either nested dialog are stored in Fallas, so the test asserts on
            // the list afterwards instead of stopping here.
            try
            {
                Entorno.ConForma<formCatalogoCuentasAgregar>(() => Entorno.Invocar(catalogo, boton), dialogo =>
                {
                    // null keeps the account number already shown, as when modifying.
                    if (cuenta != null) Entorno.Control<TextBox>(dialogo, "t_cuenta").Text = cuenta;
                    Entorno.Control<TextBox>(dialogo, "t_descripcion").Text = descripcion;
                    Entorno.Control<ComboBox>(dialogo, "t_naturaleza").Text = naturaleza;
                    // b_buscar_Click opens formCodigosAgrupadores; selecting the row and
                    // confirming is how the account gets its grouping code.
                    Entorno.ConForma<formCodigosAgrupadores>(() => Entorno.Invocar(dialogo, "b_buscar_Click"), codigos =>
                    {
                        Seleccionar(Entorno.Control<DataGridView>(codigos, "GridCodigosAgrupadores"), "codigoagrupador", codigo);
                        Entorno.Invocar(codigos, "b_seleccionar_Click");
                    });
                    Entorno.Invocar(dialogo, "b_aceptar_Click");
                });
            }
            catch (Exception ex) { Fallas.Add(ex); }
        }

        /// <summary>
        /// Inserts an account row directly, with description "Cuenta " plus its number and
        /// naturaleza stored as passed, such as D or A.
        /// </summary>
        static void Cuenta(string cuenta, string naturaleza, string codigo, int nivel)
        {
            AdministradorBD.EjecutarSql("INSERT INTO cuentas (cuenta,descripcion,naturaleza,codigoagrupador,nivel) VALUES ('" + cuenta + "','Cuenta " + cuenta + "','" + naturaleza + "','" + codigo + "'," + nivel + ")");
        }

        /// <summary>
        /// Counts rows of tabla with that cuenta; every table passed here has a cuenta column.
        /// </summary>
        static long Cuantos(string tabla, string cuenta)
        {
            return Convert.ToInt64(Entorno.Valor("SELECT COUNT(*) FROM " + tabla + " WHERE cuenta='" + cuenta + "'"));
        }

        [Fact]
        public void AgregaModificaYEliminaCuentasDeNivel1Y2()
        {
            Entorno.NuevaEmpresa();
            Fallas.Clear();
            var catalogo = new formCatalogoCuentas();
            catalogo.Show();
            var grid = Entorno.Control<DataGridView>(catalogo, "GridCuentas");

            Entorno.ConMensajes(() =>
            {
                // The 4-digit account is stored at level 1 and the 8-digit one below it at level
                // 2, as the rows read later show.
                Capturar(catalogo, "b_agregar_Click", "1020", "BANCOS", "Deudor", "102");
                Capturar(catalogo, "b_agregar_Click", "10200001", "BANAMEX", "Deudor", "102.01");
                Seleccionar(grid, "cuenta", "10200001");
                // cuenta is null, so 10200001 keeps its number while description and code change
                // to 102.02.
                Capturar(catalogo, "b_modificar_Click", null, "BBVA BANCOMER", "Deudor", "102.02");
            });
            Assert.Empty(Fallas);
            Assert.Empty(Entorno.Mensajes);
            var cuentas = Entorno.Leer("SELECT cuenta, descripcion, naturaleza, codigoagrupador, nivel FROM cuentas ORDER BY cuenta");
            Assert.Equal(2, cuentas.Rows.Count);
            // Naturaleza typed as Deudor is stored as D.
            Assert.Equal("1020|BANCOS|D|102|1", string.Join("|", cuentas.Rows[0].ItemArray));
            Assert.Equal("10200001|BBVA BANCOMER|D|102.02|2", string.Join("|", cuentas.Rows[1].ItemArray));
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("BBVA BANCOMER", grid.Rows[1].Cells["descripcion"].Value);

            // Reply Entorno gives to question boxes, set to Yes before deleting.
            Entorno.Respuesta = DialogResult.Yes;
            Seleccionar(grid, "cuenta", "10200001");
            Entorno.ConMensajes(() => Entorno.Invocar(catalogo, "b_Eliminar_Click"));
            Assert.Equal(0L, Cuantos("cuentas", "10200001"));
            Assert.Equal(1, grid.Rows.Count);
            catalogo.Close();
        }

        [Fact]
        public void ModificarConservaElCodigoAgrupadorConCeroFinal()
        {
            Entorno.NuevaEmpresa();
            Fallas.Clear();
            Cuenta("2160", "A", "216", 1);
            Cuenta("21600001", "A", "216.01", 2);
            var catalogo = new formCatalogoCuentas();
            catalogo.Show();
            Seleccionar(Entorno.Control<DataGridView>(catalogo, "GridCuentas"), "cuenta", "21600001");

            // 216.10 ends in zero; the stored code must keep both decimals rather than become
            // 216.1.
            Entorno.ConMensajes(() => Capturar(catalogo, "b_modificar_Click", null, "IVA RETENIDO", "Acreedor", "216.10"));
            catalogo.Close();

            Assert.Empty(Fallas);
            Assert.Equal("216.10", Entorno.Valor("SELECT codigoagrupador FROM cuentas WHERE cuenta='21600001'"));
        }

        [Fact]
        public void CodigosAgrupadoresMuestranTodosAlBorrarElFiltro()
        {
            Entorno.NuevaEmpresa();
            var forma = new formCodigosAgrupadores();
            forma.Show();
            var grid = Entorno.Control<DataGridView>(forma, "GridCodigosAgrupadores");
            var descripcion = Entorno.Control<TextBox>(forma, "t_descripcion");
            // Row count with no filter; clearing the filter later must return exactly this number.
            int todos = grid.Rows.Count;

            // Typing into t_descripcion narrows the grid at once, with no button pressed.
            descripcion.Text = "Bancos";
            Assert.True(grid.Rows.Count < todos);
            descripcion.Text = "";
            Assert.Equal(todos, grid.Rows.Count);
            forma.Close();
        }

        [Fact]
        public void CambiarCuentaLlevaSusAsientosYSaldos()
        {
            Entorno.NuevaEmpresa();
            Cuenta("1020", "D", "102", 1);
            Cuenta("2010", "A", "201", 1);
            // Entries for 1020 in each of the three entry tables, plus one for 2010 that must stay
            // untouched.
            Entorno.Asiento("1", "asientosdiario", "1020", "100.00", "0.00");
            Entorno.Asiento("1", "asientosingreso", "1020", "50.00", "0.00");
            Entorno.Asiento("1", "asientosegreso", "1020", "0.00", "20.00");
            Entorno.Asiento("1", "asientosegreso", "2010", "20.00", "0.00");
            // Two balance rows for 1020 in different periods; both must move to 1030.
            AdministradorBD.EjecutarSql("INSERT INTO saldos (anio,mes,cuenta,inicial) VALUES (2025,12,'1020',10)");
            AdministradorBD.EjecutarSql("INSERT INTO saldos (anio,mes,cuenta,inicial) VALUES (2026,1,'1020',10)");
            var forma = new formCambiarCuenta();
            forma.Show();
            Entorno.Control<TextBox>(forma, "t_cuentaactual").Text = "1020";
            Entorno.Control<TextBox>(forma, "t_cuentanueva").Text = "1030";
            Entorno.Respuesta = DialogResult.Yes;

            Entorno.ConMensajes(() => Entorno.Invocar(forma, "b_aceptar_Click"));

            Assert.Contains("La cuenta '1020' se cambió por '1030'.", Entorno.Mensajes);
            foreach (string tabla in new[] { "cuentas", "asientosdiario", "asientosingreso", "asientosegreso", "saldos" })
                Assert.Equal(0L, Cuantos(tabla, "1020"));
            Assert.Equal(1L, Cuantos("cuentas", "1030"));
            Assert.Equal(1L, Cuantos("asientosdiario", "1030"));
            Assert.Equal(1L, Cuantos("asientosingreso", "1030"));
            Assert.Equal(1L, Cuantos("asientosegreso", "1030"));
            Assert.Equal(2L, Cuantos("saldos", "1030"));
            Assert.Equal(1L, Cuantos("asientosegreso", "2010"));
            // The form disposes itself once the change succeeds.
            Assert.True(forma.IsDisposed);
        }

        [Fact]
        public void CambiarCuentaRechazaUnaCuentaNuevaQueYaExiste()
        {
            Entorno.NuevaEmpresa();
            Cuenta("1020", "D", "102", 1);
            // 1030 already exists, so the change must be refused.
            Cuenta("1030", "D", "102", 1);
            Entorno.Asiento("1", "asientosdiario", "1020", "100.00", "0.00");
            var forma = new formCambiarCuenta();
            forma.Show();
            Entorno.Control<TextBox>(forma, "t_cuentaactual").Text = "1020";
            Entorno.Control<TextBox>(forma, "t_cuentanueva").Text = "1030";
            Entorno.Respuesta = DialogResult.Yes;

            Entorno.ConMensajes(() => Entorno.Invocar(forma, "b_aceptar_Click"));

            // Exactly one message, and nothing moved: the entry and the account stay on 1020.
            Assert.Equal(new[] { "Error: ya existe una cuenta con el valor '1030'" }, Entorno.Mensajes);
            Assert.Equal(1L, Cuantos("asientosdiario", "1020"));
            Assert.Equal(1L, Cuantos("cuentas", "1020"));
            forma.Close();
        }

        [Fact]
        public void ConfigurarPeriodoMuestraYGuardaElAnioYElMes13()
        {
            Entorno.NuevaEmpresa();
            var forma = new formConfigurarPeriodo();
            forma.Show();
            // Values a new company shows before any change.
            Assert.Equal("2026", Entorno.Control<TextBox>(forma, "t_anio").Text);
            Assert.Equal("Enero", Entorno.Control<ComboBox>(forma, "cb_mes").Text);

            Entorno.Control<TextBox>(forma, "t_anio").Text = "2025";
            // m_mestrece is the combo text for the thirteenth month, stored as mes 13.
            Entorno.Control<ComboBox>(forma, "cb_mes").Text = Globales.m_mestrece;
            Entorno.ConMensajes(() => Entorno.Invocar(forma, "b_aceptar_Click"));

            Assert.Empty(Entorno.Mensajes);
            var opciones = Entorno.Leer("SELECT anio, mes FROM opciones").Rows[0];
            Assert.Equal(2025, Convert.ToInt32(opciones["anio"]));
            Assert.Equal(13, Convert.ToInt32(opciones["mes"]));
            Assert.True(forma.IsDisposed);
        }

        [Fact]
        public void CargaLosSaldosInicialesDeDiciembreODelMes13DelAnioAnterior()
        {
            Entorno.NuevaEmpresa();
            // Closing rows of the previous year: December for both accounts, and month 13 for 1020
            // only, with a different saldo.
            AdministradorBD.EjecutarSql("INSERT INTO saldos (anio,mes,cuenta,inicial,cargos,abonos,saldo) VALUES (2025,12,'1020',0,1500.50,0,1500.50)");
            AdministradorBD.EjecutarSql("INSERT INTO saldos (anio,mes,cuenta,inicial,cargos,abonos,saldo) VALUES (2025,12,'2010',0,0,300,300)");
            AdministradorBD.EjecutarSql("INSERT INTO saldos (anio,mes,cuenta,inicial,cargos,abonos,saldo) VALUES (2025,13,'1020',1500.50,99.50,0,1600)");

            var diciembre = new formSaldoAnteriorImportar();
            // By default December is read, and each account's saldo becomes inicial of month 1:
            // 1020 gets 1500.50 and 2010 gets 300.
            Assert.Equal(DialogResult.OK, Entorno.Dialogo(diciembre, () => Entorno.Invocar(diciembre, "b_aceptar_Click")));
            Assert.Contains("Los saldos de las cuentas de Diciembre de 2025 se cargaron como saldo inicial de las cuentas del período actual.", Entorno.Mensajes);
            Assert.Equal(2L, Convert.ToInt64(Entorno.Valor("SELECT COUNT(*) FROM saldos WHERE anio=2026 AND mes=1")));
            Assert.Equal(1500.50, Convert.ToDouble(Entorno.Valor("SELECT inicial FROM saldos WHERE anio=2026 AND mes=1 AND cuenta='1020'")));
            Assert.Equal(300.0, Convert.ToDouble(Entorno.Valor("SELECT inicial FROM saldos WHERE anio=2026 AND mes=1 AND cuenta='2010'")));

            var mestrece = new formSaldoAnteriorImportar();
            Assert.Equal(DialogResult.OK, Entorno.Dialogo(mestrece, () =>
            {
                // With month 13 chosen, 1020 takes 1600 from its month-13 row, while 2010, which
                // has none, still reads 300.
                Entorno.Control<RadioButton>(mestrece, "rb_mestrece").Checked = true;
                Entorno.Invocar(mestrece, "b_aceptar_Click");
            }));
            Assert.Equal(1600.0, Convert.ToDouble(Entorno.Valor("SELECT inicial FROM saldos WHERE anio=2026 AND mes=1 AND cuenta='1020'")));
            Assert.Equal(300.0, Convert.ToDouble(Entorno.Valor("SELECT inicial FROM saldos WHERE anio=2026 AND mes=1 AND cuenta='2010'")));
        }

        // Exporta como el menú Exportar a XML y devuelve la carpeta de destino
        static string Exportar(string tipoarchivo, int tipoenvio)
        {
            // Destination is a sat folder under the current directory, created beforehand.
            string destino = Path.Combine(Globales.DirectorioActual, "sat");
            Directory.CreateDirectory(destino);
            var forma = new formExportarAXml();
            // m_tipoarchivo chooses what is exported; these tests use cuentas and balanza.
            forma.m_tipoarchivo = tipoarchivo;
            Entorno.Dialogo(forma, () =>
            {
                Entorno.Control<TextBox>(forma, "t_ruta").Text = destino;
                // The balance test passes index 1 and expects TipoEnvio C.
                Entorno.Control<ComboBox>(forma, "cb_tipoenvio").SelectedIndex = tipoenvio;
                Entorno.Invocar(forma, "b_aceptar_Click");
                forma.Close();
            });
            return destino;
        }

        /// <summary>
        /// Each export must hold exactly one entry, which is loaded as the XML document.
        /// </summary>
        static XmlDocument LeerZip(string archivo)
        {
            using (var zip = new ZipFile(archivo))
            {
                Assert.Equal(1L, zip.Count);
                var documento = new XmlDocument();
                using (var contenido = zip.GetInputStream(zip[0])) documento.Load(contenido);
                return documento;
            }
        }

        [Fact]
        public void ExportaElCatalogoDeCuentasAXml()
        {
            Entorno.NuevaEmpresa();
            AdministradorBD.EjecutarSql("UPDATE empresa SET rfc='AAA010101AAA'");
            Cuenta("1020", "D", "102", 1);
            Cuenta("10200001", "D", "102.01", 2);

            string destino = Exportar("cuentas", 0);

            Assert.Contains("Se exportó con éxito.", Entorno.Mensajes);
            // The zip name is the RFC, the period year and two-digit month, then CT.
            var xml = LeerZip(Path.Combine(destino, "AAA010101AAA202601CT.zip"));
            var catalogo = xml.DocumentElement;
            Assert.Equal("AAA010101AAA|01|2026", catalogo.GetAttribute("RFC") + "|" + catalogo.GetAttribute("Mes") + "|" + catalogo.GetAttribute("Anio"));
            var ctas = catalogo.ChildNodes;
            Assert.Equal(2, ctas.Count);
            // A level-1 account leaves SubCtaDe empty, while the level-2 one points to 1020.
            Assert.Equal("1020|102|1|", ((XmlElement)ctas[0]).GetAttribute("NumCta") + "|" + ((XmlElement)ctas[0]).GetAttribute("CodAgrup") + "|" + ((XmlElement)ctas[0]).GetAttribute("Nivel") + "|" + ((XmlElement)ctas[0]).GetAttribute("SubCtaDe"));
            Assert.Equal("10200001|102.01|2|1020", ((XmlElement)ctas[1]).GetAttribute("NumCta") + "|" + ((XmlElement)ctas[1]).GetAttribute("CodAgrup") + "|" + ((XmlElement)ctas[1]).GetAttribute("Nivel") + "|" + ((XmlElement)ctas[1]).GetAttribute("SubCtaDe"));
            // Only the zip remains; no loose XML is left in the current directory.
            Assert.False(File.Exists(Path.Combine(Globales.DirectorioActual, "AAA010101AAA202601CT.xml")));
        }

        [Fact]
        public void ExportaLaBalanzaComplementariaAXml()
        {
            Entorno.NuevaEmpresa();
            AdministradorBD.EjecutarSql("UPDATE empresa SET rfc='AAA010101AAA'");
            Cuenta("1020", "D", "102", 1);
            Cuenta("2010", "A", "201", 1);
            AdministradorBD.EjecutarSql("INSERT INTO saldos (anio,mes,cuenta,inicial) VALUES (2026,1,'1020',1000)");
            // The amount is given with a thousands separator and exported as 1234.50.
            Entorno.Asiento("1", "asientosingreso", "1020", "1,234.50", "0.00");
            Entorno.Asiento("1", "asientosegreso", "2010", "0.00", "500.00");

            string destino = Exportar("balanza", 1);

            Assert.Contains("Se exportó con éxito.", Entorno.Mensajes);
            var balanza = LeerZip(Path.Combine(destino, "AAA010101AAA202601BC.zip")).DocumentElement;
            Assert.Equal("C", balanza.GetAttribute("TipoEnvio"));
            var ctas = balanza.ChildNodes;
            Assert.Equal(2, ctas.Count);
            // SaldoFin: debtor 1020 gives 1000 + 1234.50 − 0 = 2234.50; creditor 2010 gives 0 − 0
            // + 500 = 500.
            Assert.Equal("1020|1000.00|1234.50|0.00|2234.50", Atributos((XmlElement)ctas[0]));
            Assert.Equal("2010|0.00|0.00|500.00|500.00", Atributos((XmlElement)ctas[1]));
        }

        static string Atributos(XmlElement cta)
        {
            return string.Join("|", cta.GetAttribute("NumCta"), cta.GetAttribute("SaldoIni"), cta.GetAttribute("Debe"), cta.GetAttribute("Haber"), cta.GetAttribute("SaldoFin"));
        }

        [Fact]
        public void ExportarPideElRfcDelContribuyente()
        {
            Entorno.NuevaEmpresa();
            Cuenta("1020", "D", "102", 1);

            string destino = Exportar("cuentas", 0);

            // The company rfc was never set, so export stops with this sole message and writes
            // nothing to destino.
            Assert.Equal(new[] { "No ha registrado el rfc de contribuyente." }, Entorno.Mensajes);
            Assert.Empty(Directory.GetFiles(destino));
        }
    }
}
