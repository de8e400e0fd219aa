/*
 * Drives the CFDI list form and its add and modify dialog by invoking their handlers through
 * Entorno, each test against a fresh company database and folder made in the constructor, since
 * xUnit builds a new instance per test. Xml writes a minimal version 3.2 comprobante into that
 * folder, Pdf a small binary file, and Registrar stores a CFDI row directly, as the add dialog
 * would. File choices come from elegidos: a test queues one array of paths for each explorer it
 * expects, and ConDialogos hands the next array to every formExploradorArchivos that opens and
 * carpetaDestino to every folder dialog. Dispose closes the forms left open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MiviTra.Tests
{
    public class CfdiTests : IDisposable
    {
        /// <summary>
        /// Folder of the company created for this test; every generated XML and PDF is written
        /// here.
        /// </summary>
        readonly string carpeta;
        /// <summary>
        /// Set by AbrirLista; Capturar, Uuids and the grid lookups all act on it, so AbrirLista
        /// must run before them.
        /// </summary>
        formListaCfdis lista;
        /// <summary>
        /// One entry per explorer the test expects, consumed first in, first out by ConDialogos;
        /// opening more explorers than were queued makes Dequeue throw.
        /// </summary>
        readonly Queue<string[]> elegidos = new Queue<string[]>();
        /// <summary>
        /// Path given to any FolderBrowserDialog; only GuardaElXmlYElPdfEnUnaCarpeta sets it.
        /// </summary>
        string carpetaDestino;

        public CfdiTests()
        {
            carpeta = Entorno.NuevaEmpresa();
            // Set before any form is created, so every form a test opens sees mp_licenciafecha2
            // thirty days after today.
            Globales.mp_licenciafecha2 = DateTime.Today.AddDays(30);
        }

        public void Dispose()
        {
            // Application.OpenForms is copied into a list first because closing a form removes it
            // from that collection, which would break a live enumeration.
            foreach (Form forma in new List<Form>(Formas())) forma.Close();
        }

        [Fact]
        public void ImportaUnCfdiConSuPdf()
        {
            // Two candidates for the same day; only the second, with its PDF, should end up
            // stored.
            string primero = Xml("primero.xml", "1", "AAAA-0001", "AAA010101AAA", "2017-03-05T10:20:30", "ingreso");
            string segundo = Xml("segundo.xml", "2", "BBBB-0002", "BBB010101BBB", "2017-03-05T11:00:00", "ingreso");
            string pdf = Pdf("segundo.pdf", 7);
            AbrirLista();
            // Choosing the day of both files makes GridCfdiDia show the saved record, checked at
            // the end.
            Entorno.Control<DateTimePicker>(lista, "tp_fecha").Value = new DateTime(2017, 3, 5);

            // el usuario elige un xml, cambia de opinión y elige otro con su pdf
            elegidos.Enqueue(new[] { primero });
            elegidos.Enqueue(new[] { segundo });
            elegidos.Enqueue(new[] { pdf });
            // The three queued arrays answer the three explorer calls in this order; the second
            // XML search replaces the first choice, so AAAA-0001 is never saved.
            Capturar("b_agregar_Click", f =>
            {
                Entorno.Invocar(f, "b_buscarxml_Click");
                Entorno.Invocar(f, "b_buscarxml_Click");
                Entorno.Invocar(f, "b_buscarpdf_Click");
                Entorno.Invocar(f, "b_aceptar_Click");
            });

            var cfdis = Entorno.Leer("SELECT uuid, rfcemisor, folio, total, tipo, fecha, pdf FROM cfdis");
            Assert.Single(cfdis.Rows);
            Assert.Equal("BBBB-0002", cfdis.Rows[0]["uuid"]);
            Assert.Equal("BBB010101BBB", cfdis.Rows[0]["rfcemisor"]);
            // tipoDeComprobante "ingreso" is stored as the single letter I.
            Assert.Equal("I", cfdis.Rows[0]["tipo"]);
            // 1160 is the total attribute that every generated XML carries, read back as a
            // decimal.
            Assert.Equal(1160m, Convert.ToDecimal(cfdis.Rows[0]["total"]));
            Assert.Equal(File.ReadAllBytes(pdf), (byte[])cfdis.Rows[0]["pdf"]);
            // The unknown emitter is added to contribuyentes with the Emisor nombre from the XML,
            // which Xml builds as PROVEEDOR followed by the RFC.
            Assert.Equal("PROVEEDOR BBB010101BBB", Entorno.Valor("SELECT nombre FROM contribuyentes WHERE rfc='BBB010101BBB'"));
            Assert.Equal("BBBB-0002", Entorno.Control<DataGridView>(lista, "GridCfdiDia").Rows[0].Cells["uuid"].Value);
        }

        [Fact]
        public void ImportaVariosYOmiteElYaRegistrado()
        {
            // Pre-registers the first UUID, so a.xml is skipped and the count reads 2 saved of 3.
            Registrar("AAAA-0001", "AAA010101AAA", "2017-03-05 10:20:30", null);
            var archivos = new[]
            {
                Xml("a.xml", "1", "AAAA-0001", "AAA010101AAA", "2017-03-05T10:20:30", "ingreso"),
                Xml("b.xml", "2", "BBBB-0002", "BBB010101BBB", "2017-03-06T10:00:00", "egreso"),
                Xml("c.xml", "3", "CCCC-0003", "BBB010101BBB", "2017-03-07T10:00:00", "traslado"),
            };
            AbrirLista();

            elegidos.Enqueue(archivos);
            AgregarDesdeXml();

            Assert.Contains("Se guardaron 2 de 3 archivos seleccionados.", Entorno.Mensajes);
            var cfdis = Entorno.Leer("SELECT uuid, tipo FROM cfdis ORDER BY uuid");
            Assert.Equal(new[] { "AAAA-0001", "BBBB-0002", "CCCC-0003" }, Columna(cfdis, "uuid"));
            // Alongside ingreso as I, egreso maps to E and traslado to T.
            Assert.Equal(new[] { "I", "E", "T" }, Columna(cfdis, "tipo"));
            // b.xml and c.xml share one emitter RFC, yet only one contribuyentes row may exist for
            // it.
            Assert.Equal(1L, Entorno.Valor("SELECT COUNT(*) FROM contribuyentes WHERE rfc='BBB010101BBB'"));
        }

        [Fact]
        public void ListaPorDiaPorContribuyenteYPorMes()
        {
            int anio = DateTime.Today.Year - 1;
            // Two records on one day with different emitters and types, and one a month later for
            // the first emitter, so each tab's filter drops a different subset.
            Registrar("AAAA-0001", "AAA010101AAA", anio + "-03-05 10:20:30", null, "I");
            Registrar("BBBB-0002", "BBB010101BBB", anio + "-03-05 18:00:00", null, "E");
            Registrar("CCCC-0003", "AAA010101AAA", anio + "-04-02 09:00:00", null, "E");
            // Names are inserted so the contributor combo has entries to pick by RFC.
            AdministradorBD.EjecutarSql("INSERT INTO contribuyentes(rfc, nombre) VALUES ('AAA010101AAA', 'ALFA')");
            AdministradorBD.EjecutarSql("INSERT INTO contribuyentes(rfc, nombre) VALUES ('BBB010101BBB', 'BETA')");
            AbrirLista();
            var pestanas = Entorno.Control<TabControl>(lista, "tabPrincipal");

            Entorno.Control<DateTimePicker>(lista, "tp_fecha").Value = new DateTime(anio, 3, 5);
            Assert.Equal(new[] { "AAAA-0001", "BBBB-0002" }, Uuids("GridCfdiDia"));

            pestanas.SelectedIndex = 1;
            // SelectedValue is set to an RFC, so the combo's values are RFCs; both records of that
            // emitter appear across the two months.
            Entorno.Control<ComboBox>(lista, "t_nombre").SelectedValue = "AAA010101AAA";
            Assert.Equal(new[] { "AAAA-0001", "CCCC-0003" }, Uuids("GridCfdiContribuyente"));
            // Restricting to EGRESOS leaves only the E record of this emitter.
            Entorno.Control<ComboBox>(lista, "cb_tipocontribuyente").SelectedItem = "EGRESOS";
            Assert.Equal(new[] { "CCCC-0003" }, Uuids("GridCfdiContribuyente"));
            // el usuario teclea el RFC completo de otro contribuyente y sale de la caja
            Entorno.Teclear(Entorno.Control<TextBox>(lista, "t_rfc"), "BBB010101BBB");
            // Running t_clave_Leave after typing in t_rfc switches the listing to the typed RFC
            // while the EGRESOS filter still applies, leaving BBBB-0002.
            Entorno.ConMensajes(() => Entorno.Invocar(lista, "t_clave_Leave"));
            Assert.Equal(new[] { "BBBB-0002" }, Uuids("GridCfdiContribuyente"));

            pestanas.SelectedIndex = 2;
            Entorno.Control<ComboBox>(lista, "t_anio").SelectedItem = anio;
            // Index 3 must select month 3, the month of the first two records, so the record a
            // month later drops out.
            Entorno.Control<ComboBox>(lista, "t_mes").SelectedIndex = 3;
            Assert.Equal(new[] { "AAAA-0001", "BBBB-0002" }, Uuids("GridCfdiMes"));
            Entorno.Control<ComboBox>(lista, "cb_tipomes").SelectedItem = "EGRESOS";
            Assert.Equal(new[] { "BBBB-0002" }, Uuids("GridCfdiMes"));
        }

        [Fact]
        public void ModificaUnCfdiCambiandoSuPdf()
        {
            Registrar("AAAA-0001", "AAA010101AAA", "2017-03-05 10:20:30", new byte[] { 1, 2, 3 });
            // Currency and rate differ from the MXN and 0 that Registrar stores, so the assertions
            // show that modifying keeps them.
            AdministradorBD.EjecutarSql("UPDATE cfdis SET moneda='USD', tipocambio='18.50'");
            string pdf = Pdf("nuevo.pdf", 9);
            AbrirLista();
            Entorno.Control<DateTimePicker>(lista, "tp_fecha").Value = new DateTime(2017, 3, 5);
            var grid = Entorno.Control<DataGridView>(lista, "GridCfdiDia");
            // Modify acts on the current row of GridCfdiDia.
            grid.CurrentCell = grid.Rows[0].Cells["uuid"];

            elegidos.Enqueue(new[] { pdf });
            // Only the PDF is replaced and no XML is searched, so a single array was queued.
            Capturar("b_modificar_Click", f =>
            {
                Entorno.Invocar(f, "b_buscarpdf_Click");
                Entorno.Invocar(f, "b_aceptar_Click");
            });

            var cfdi = Entorno.Leer("SELECT uuid, fecha, total, pdf, moneda, tipocambio FROM cfdis").Rows[0];
            Assert.Equal("USD 18.5", cfdi["moneda"] + " " + Convert.ToDecimal(cfdi["tipocambio"]));
            Assert.Equal(File.ReadAllBytes(pdf), (byte[])cfdi["pdf"]);
            Assert.Equal("AAAA-0001", cfdi["uuid"]);
            // Date and total remain those registered, so only the PDF changed.
            Assert.Equal(new DateTime(2017, 3, 5, 10, 20, 30), Convert.ToDateTime(cfdi["fecha"]));
            Assert.Equal(1160m, Convert.ToDecimal(cfdi["total"]));
        }

        [Fact]
        public void EliminaUnCfdiYNoElQueUsaUnAsiento()
        {
            Registrar("AAAA-0001", "AAA010101AAA", "2017-03-05 10:20:30", null);
            Registrar("BBBB-0002", "BBB010101BBB", "2017-03-05 11:00:00", null);
            // Links AAAA-0001 to a journal entry in asientocfdis, which must block its deletion.
            AdministradorBD.EjecutarSql("INSERT INTO asientocfdis(asiento, tipoasiento, uuid) VALUES (1, 'D', 'AAAA-0001')");
            AbrirLista();
            var grid = Entorno.Control<DataGridView>(lista, "GridCfdiDia");
            Entorno.Control<DateTimePicker>(lista, "tp_fecha").Value = new DateTime(2017, 3, 5);

            // Rows follow the order seen in the listing test, so row 0 is AAAA-0001 and row 1 is
            // BBBB-0002.
            grid.CurrentCell = grid.Rows[0].Cells["uuid"];
            Entorno.ConMensajes(() => Entorno.Invocar(lista, "b_Eliminar_Click"));
            Assert.Contains("Existen asientos de pólizas que tienen como comprobante este CFDI, por lo tanto no se puede eliminar", Entorno.Mensajes);
            grid.CurrentCell = grid.Rows[1].Cells["uuid"];
            // The second record has no linked entry, so this deletion goes through and both the
            // table and the grid keep only AAAA-0001.
            Entorno.ConMensajes(() => Entorno.Invocar(lista, "b_Eliminar_Click"));

            Assert.Equal(new[] { "AAAA-0001" }, Columna(Entorno.Leer("SELECT uuid FROM cfdis"), "uuid"));
            Assert.Equal(new[] { "AAAA-0001" }, Uuids("GridCfdiDia"));
        }

        [Fact]
        public void GuardaElXmlYElPdfEnUnaCarpeta()
        {
            Registrar("AAAA-0001", "AAA010101AAA", "2017-03-05 10:20:30", new byte[] { 4, 5, 6 });
            // ConDialogos answers the folder dialog with this path.
            carpetaDestino = Directory.CreateDirectory(Path.Combine(carpeta, "destino")).FullName;
            AbrirLista();
            Entorno.Control<DateTimePicker>(lista, "tp_fecha").Value = new DateTime(2017, 3, 5);

            ConDialogos(() => Entorno.Invocar(lista, "b_gurdarcfdi_Click"));

            Assert.Contains("Archivo guardado.", Entorno.Mensajes);
            // File names are the emitter RFC, an underscore, then folio 1 and serie A as Registrar
            // stores them: AAA010101AAA_1A.
            Assert.Contains("UUID=\"AAAA-0001\"", File.ReadAllText(Path.Combine(carpetaDestino, "AAA010101AAA_1A.xml")));
            Assert.Equal(new byte[] { 4, 5, 6 }, File.ReadAllBytes(Path.Combine(carpetaDestino, "AAA010101AAA_1A.pdf")));
        }

        [Fact]
        public void ElExploradorMuestraYEligeUnXml()
        {
            string xml = Xml("a.xml", "1", "AAAA-0001", "AAA010101AAA", "2017-03-05T10:20:30", "ingreso");
            // The PDF in the same folder must not be listed because only .xml is in m_extensiones,
            // so row 0 is a.xml.
            Pdf("a.pdf", 1);
            var fx = new formExploradorArchivos();
            fx.m_extensiones.Add(".xml");
            fx.Show();
            // Listar is private, so it is reached through reflection, with the folder path ending
            // in a backslash.
            typeof(formExploradorArchivos).GetMethod("Listar", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fx, new object[] { carpeta + "\\" });
            var grid = fx.GridDirectorio;
            // Renders the grid once into an unused bitmap, as painting on screen would, before a
            // cell is selected.
            grid.DrawToBitmap(new Bitmap(grid.Width, grid.Height), grid.ClientRectangle);

            grid.CurrentCell = grid.Rows[0].Cells["nombre"];
            // Accepting a file row closes the explorer with OK and leaves its full path in
            // m_nombrearchivos.
            Entorno.Invocar(fx, "b_carpeta_Click");

            Assert.Equal(DialogResult.OK, fx.DialogResult);
            Assert.Equal(new[] { carpeta + "\\a.xml" }, fx.m_nombrearchivos);
            Assert.Equal(File.ReadAllText(xml), File.ReadAllText(fx.m_nombrearchivos[0]));
        }

        [Fact]
        public void AvisaDelXmlDanadoYGuardaLosDemas()
        {
            string danado = Path.Combine(carpeta, "danado.xml");
            // Unclosed, truncated XML that cannot be parsed.
            File.WriteAllText(danado, "<Comprobante folio=\"4\"><Emisor rfc=\"DDD010101DDD\">");
            // An empty fecha gives a file with no usable date.
            string sinFecha = Xml("sinfecha.xml", "2", "BBBB-0002", "BBB010101BBB", "", "ingreso");
            AbrirLista();

            // el usuario elige un xml dañado, ve el aviso y elige uno bueno
            elegidos.Enqueue(new[] { danado });
            elegidos.Enqueue(new[] { Xml("a.xml", "1", "AAAA-0001", "AAA010101AAA", "2017-03-05T10:20:30", "ingreso") });
            AgregarDesdeXml();
            Assert.Contains("Debe seleccionar un archivo Xml válido.", Entorno.Mensajes);

            // varios a la vez: el dañado y el que no tiene fecha no detienen a los demás
            elegidos.Enqueue(new[] { danado, sinFecha, Xml("c.xml", "3", "CCCC-0003", "CCC010101CCC", "2017-03-07T10:00:00", "egreso") });
            // Only c.xml is saved from this batch: the damaged file and the dateless one are
            // skipped but still counted among the 3 selected.
            AgregarDesdeXml();

            Assert.Contains("Se guardaron 1 de 3 archivos seleccionados.", Entorno.Mensajes);
            // AAAA-0001 comes from the earlier single import after the warning.
            Assert.Equal(new[] { "AAAA-0001", "CCCC-0003" }, Columna(Entorno.Leer("SELECT uuid FROM cfdis ORDER BY uuid"), "uuid"));
        }

        [Fact]
        public void AceptaElXmlConExtensionEnMayusculas()
        {
            string xml = Xml("B.XML", "2", "BBBB-0002", "BBB010101BBB", "2017-03-05T11:00:00", "ingreso");
            // el explorador que pide archivos .xml lo muestra
            var fx = new formExploradorArchivos();
            fx.m_extensiones.Add(".xml");
            fx.Show();
            typeof(formExploradorArchivos).GetMethod("Listar", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fx, new object[] { carpeta + "\\" });
            // The upper-case extension still matches the lower-case .xml filter.
            Assert.Equal("B.XML", Assert.Single(fx.GridDirectorio.Rows.Cast<DataGridViewRow>()).Cells["nombre"].Value);
            fx.Close();

            // elegido en el explorador, la lista lo importa sin pedir otro
            AbrirLista();
            elegidos.Enqueue(new[] { xml });
            elegidos.Enqueue(new[] { Xml("a.xml", "1", "AAAA-0001", "AAA010101AAA", "2017-03-05T10:20:30", "ingreso") });
            // a.xml is queued only as the answer to a second explorer; importing B.XML alone
            // leaves it unused.
            AgregarDesdeXml();
            Assert.Equal("BBBB-0002", Entorno.Valor("SELECT uuid FROM cfdis"));
        }

        // Catálogos › Lista de CFDIs, como la abre formMiviTra
        void AbrirLista()
        {
            lista = new formListaCfdis { m_formpadre = "formMiviTra" };
            // Shown inside ConMensajes so messages raised while the list loads go to Entorno's
            // capture.
            Entorno.ConMensajes(() => lista.Show());
        }

        // Pulsa el botón de la lista que abre formListaCfdiAgregar y lo maneja con los pasos dados
        void Capturar(string boton, Action<formListaCfdiAgregar> pasos)
        {
            // ConDialogos wraps the whole exchange so explorers and folder dialogs opened from the
            // add dialog are answered, while ConForma hands the form opened by the button to
            // pasos.
            ConDialogos(() => Entorno.ConForma(() => Entorno.Invocar(lista, boton), pasos));
        }

        // Agregar: elige los xml en el explorador y acepta
        void AgregarDesdeXml()
        {
            Capturar("b_agregar_Click", f =>
            {
                Entorno.Invocar(f, "b_buscarxml_Click");
                Entorno.Invocar(f, "b_aceptar_Click");
            });
        }

        // Contesta el explorador de archivos con los archivos elegidos y la carpeta de destino con carpetaDestino
        void ConDialogos(Action accion)
        {
            Entorno.ConFormas(accion, f =>
            {
                // An explorer takes the next queued array, with its first path as the selected
                // file.
                if (f is formExploradorArchivos fx)
                {
                    fx.m_nombrearchivos.AddRange(elegidos.Dequeue());
                    fx.m_rutaarchivoseleccionado = fx.m_nombrearchivos[0];
                }
                else if (f.GetType().Name == "DialogForm")
                {
                    // A form whose type is named DialogForm holds the FolderBrowserDialog in its
                    // private owner field, which is how SelectedPath is reached.
                    var dialogo = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    ((FolderBrowserDialog)dialogo).SelectedPath = carpetaDestino;
                }
                else return;
                f.DialogResult = DialogResult.OK;
            });
        }

        /// <summary>
        /// Yields Application.OpenForms as Form; Dispose copies the sequence before closing
        /// anything.
        /// </summary>
        static IEnumerable<Form> Formas()
        {
            foreach (Form forma in Application.OpenForms) yield return forma;
        }

        // Un CFDI 3.2 como lo lee formListaCfdiAgregar
        string Xml(string nombre, string folio, string uuid, string rfc, string fecha, string tipo)
        {
            string ruta = Path.Combine(carpeta, nombre);
            // Serie A, subtotal 1000, total 1160, MXN and the receptor are fixed; the same fecha
            // serves as issue date and stamping date.
            File.WriteAllText(ruta, "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" +
                "<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/3\" xmlns:tfd=\"http://www.sat.gob.mx/TimbreFiscalDigital\" " +
                "version=\"3.2\" serie=\"A\" folio=\"" + folio + "\" fecha=\"" + fecha + "\" subTotal=\"1000.00\" total=\"1160.00\" Moneda=\"MXN\" tipoDeComprobante=\"" + tipo + "\">\n" +
                "  <cfdi:Emisor rfc=\"" + rfc + "\" nombre=\"PROVEEDOR " + rfc + "\"/>\n" +
                "  <cfdi:Receptor rfc=\"XAXX010101000\" nombre=\"MI EMPRESA\"/>\n" +
                "  <cfdi:Complemento><tfd:TimbreFiscalDigital version=\"1.0\" UUID=\"" + uuid + "\" FechaTimbrado=\"" + fecha + "\"/></cfdi:Complemento>\n" +
                "</cfdi:Comprobante>\n");
            return ruta;
        }

        string Pdf(string nombre, byte relleno)
        {
            string ruta = Path.Combine(carpeta, nombre);
            // Four fixed bytes plus relleno, so files written with different relleno have distinct
            // contents to compare.
            File.WriteAllBytes(ruta, new byte[] { 0x25, 0x50, 0x44, 0x46, relleno });
            return ruta;
        }

        // Un CFDI ya registrado, guardado como lo guarda formListaCfdiAgregar
        void Registrar(string uuid, string rfc, string fecha, byte[] pdf, string tipo = "I")
        {
            // The XML gets the date in T form while the row keeps the spaced form given; tipo goes
            // only into the row, so the XML always says ingreso.
            string xml = File.ReadAllText(Xml(uuid + ".xml", "1", uuid, rfc, fecha.Replace(' ', 'T'), "ingreso"));
            var tg = new TransactionGlobal();
            tg.BeginTransaction();
            // pdf is bound to @archivo; tests pass null when the record has no PDF.
            tg.InsertarCFDI("INSERT INTO cfdis(rfcemisor,rfcreceptor,folio,serie,fecha,total,uuid,xml,tipo,moneda,tipocambio,pdf) VALUES ('" + rfc +
                "','XAXX010101000','1','A','" + fecha + "','1160.00','" + uuid + "','" + xml + "','" + tipo + "','MXN','0',@archivo)", pdf);
            tg.CommitTransaction();
        }

        string[] Uuids(string grid)
        {
            var uuids = new List<string>();
            // Reads uuid cells in display order, so the assertions also check the grid's ordering.
            foreach (DataGridViewRow fila in Entorno.Control<DataGridView>(lista, grid).Rows) uuids.Add(fila.Cells["uuid"].Value.ToString());
            return uuids.ToArray();
        }

        static string[] Columna(System.Data.DataTable tabla, string columna)
        {
            var valores = new List<string>();
            foreach (System.Data.DataRow fila in tabla.Rows) valores.Add(fila[columna].ToString());
            return valores.ToArray();
        }
    }
}
