/*
 * Exercises the póliza screens end to end. It covers adding, changing and deleting pólizas and
 * asientos, attaching CFDIs and the four payment kinds, printing, listing unbalanced pólizas and
 * exporting them to the SAT XML zip. The constructor builds a company for each test with the
 * current month as working period, an RFC and two accounts, and message boxes are answered with
 * Yes. Dialogs are opened modally through Dialogo and driven by invoking their private handlers by
 * name with Entorno.Invocar, while nested forms are caught with Entorno.ConForma. Results are read
 * back with SQL and joined into strings by Unir and Tablas, so one assertion covers the state of
 * several tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace MiviTra.Tests
{
    public class PolizasTests
    {
        /// <summary>
        /// The folder of the new company, where the tests write their XML files.
        /// </summary>
        readonly string carpeta;
        readonly DateTime hoy = DateTime.Today;
        /// <summary>
        /// The working year and month as text, pasted straight into the SQL the tests build.
        /// </summary>
        readonly string anio, mes;

        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own company from this
        /// constructor.
        /// </summary>
        public PolizasTests()
        {
            carpeta = Entorno.NuevaEmpresa();
            Entorno.Respuesta = DialogResult.Yes;
            // The licence stays valid for 30 more days, so printing works until a test moves this
            // date to yesterday.
            Globales.mp_licenciafecha2 = DateTime.Today.AddDays(30);
            Globales.mp_clave = "CLIENTE";
            anio = hoy.Year.ToString();
            mes = hoy.Month.ToString();
            // El periodo de trabajo es el mes actual, como lo deja el arranque
            Sql("UPDATE opciones SET anio=" + anio + ", mes=" + mes);
            // AAA010101AAA is the receptor in the CFDIs and the prefix of the exported file name.
            Sql("UPDATE empresa SET rfc='AAA010101AAA'");
            // Account 10200001 has nature D and 40100001 nature A, and both are used by the
            // asientos below.
            Sql("INSERT INTO cuentas (cuenta,descripcion,naturaleza,codigoagrupador,nivel) VALUES ('10200001','BANAMEX CUENTA 1234','D','102.01',2)");
            Sql("INSERT INTO cuentas (cuenta,descripcion,naturaleza,codigoagrupador,nivel) VALUES ('40100001','VENTAS NACIONALES','A','401.01',2)");
        }

        [Fact]
        public void PolizaDeCadaTipoSeAgregaModificaYEliminaConSusAsientos()
        {
            foreach (string tipo in new[] { "diario", "ingreso", "egreso" })
            {
                string tabla = "polizas" + tipo, asientos = "asientos" + tipo, letra = tipo.Substring(0, 1).ToUpper();
                object agregada = null, modificada = null;
                Dialogo(new formPolizas { m_tipopoliza = tabla, m_tipoasiento = asientos }, polizas =>
                {
                    // Agregar: folio, fecha y concepto; luego se abren sus asientos
                    Entorno.ConForma<formPolizasAgregar>(() => Entorno.Invocar(polizas, "b_agregar_Click"), nueva =>
                    {
                        Entorno.Control<TextBox>(nueva, "t_folio").Text = "7";
                        Entorno.Control<DateTimePicker>(nueva, "t_fecha").Value = hoy;
                        Entorno.Control<TextBox>(nueva, "t_conceptopoliza").Text = "PAGO DE RENTA";
                        // Accepting the header opens the asientos form, which is accepted at once
                        // with no asientos.
                        Entorno.ConForma<formPolizaAsientos>(() => Entorno.Invocar(nueva, "b_aceptar_Click"), a => Entorno.Invocar(a, "b_aceptar_Click"));
                    });
                    // fecha comes back as text with a time part, so the assert expects "yyyy-MM-dd
                    // 00:00:00".
                    agregada = Entorno.Valor("SELECT concepto || ' ' || fecha FROM " + tabla + " WHERE folio=7");

                    // Modificar: fecha y concepto en la forma de sus asientos
                    Entorno.ConForma<formPolizaAsientos>(() => Entorno.Invocar(polizas, "b_modificar_Click"), a =>
                    {
                        // The first of the month keeps the date inside the working period; it
                        // differs from today's date unless today is the 1st.
                        Entorno.Control<DateTimePicker>(a, "t_fecha").Value = new DateTime(hoy.Year, hoy.Month, 1);
                        Entorno.Control<TextBox>(a, "t_conceptopoliza").Text = "PAGO DE RENTA DEL MES";
                        Entorno.Invocar(a, "b_aceptar_Click");
                    });
                    modificada = Entorno.Valor("SELECT concepto || ' ' || fecha FROM " + tabla + " WHERE folio=7");

                    // Eliminar con un asiento que tiene un cheque y un CFDI
                    Sql("INSERT INTO " + asientos + " (anio,mes,folio,cuenta,concepto,cargo,abono,moneda) VALUES (" + anio + "," + mes + ",7,'10200001','RENTA','100','0','MXN')");
                    // A cheque tied to asiento 1 through asientocheques, plus a CFDI link, both
                    // with the kind's letter. Deleting the póliza has to reach both link tables
                    // and the cheque row.
                    Sql("INSERT INTO cheques (numero,bancoemisornal,monto) VALUES ('55',14,'100')");
                    // MAX(id) picks the cheque just inserted.
                    Sql("INSERT INTO asientocheques (asiento,tipoasiento,id) SELECT 1,'" + letra + "',MAX(id) FROM cheques");
                    Sql("INSERT INTO asientocfdis (asiento,tipoasiento,uuid) VALUES (1,'" + letra + "','UUID-1')");
                    // The deletion is confirmed by the Yes answer set in the constructor.
                    Entorno.Invocar(polizas, "b_Eliminar_Click");
                    polizas.Close();
                });

                Assert.Equal("PAGO DE RENTA " + hoy.ToString("yyyy-MM-dd") + " 00:00:00", agregada);
                Assert.Equal("PAGO DE RENTA DEL MES " + hoy.ToString("yyyy-MM-") + "01 00:00:00", modificada);
                // All five tables must be empty (póliza, asientos, cheque and both links), so each
                // kind leaves nothing behind for the next one.
                foreach (string resto in new[] { tabla, asientos, "cheques", "asientocheques", "asientocfdis" })
                    Assert.Equal(0L, Entorno.Valor("SELECT COUNT(*) FROM " + resto));
            }
        }

        [Fact]
        public void AsientoSeAgregaModificaYEliminaConCfdisYMetodosDePago()
        {
            // A traslado CFDI file with UUID AAAA-0001 from issuer TRA010101AB1, who is not yet in
            // contribuyentes.
            string xml = Xml("traslado.xml");
            Sql("INSERT INTO contribuyentes (rfc,nombre) VALUES ('PRO020202BB2','PROVEEDORA DEL CENTRO')");
            // A CFDI already in the register, BBBB-0002, with the company as receptor, to be
            // picked from the list.
            Sql("INSERT INTO cfdis (rfcemisor,rfcreceptor,folio,serie,fecha,total,uuid,xml,tipo,moneda,tipocambio) VALUES " +
                "('PRO020202BB2','AAA010101AAA','15','A','" + hoy.ToString("yyyy-MM-dd") + " 09:00:00','1160.00','BBBB-0002','<xml/>','I','MXN','1')");
            // The diario póliza, folio 1, that owns the asiento.
            Sql("INSERT INTO polizasdiario (anio,mes,folio,fecha,concepto) VALUES (" + anio + "," + mes + ",1,'" + hoy.ToString("yyyy-MM-dd") + "','COMPRAS')");
            string fecha = hoy.ToString("dd/MM/yyyy");
            // Values read inside the dialogs, compared only after every form has closed.
            var leido = new Dictionary<string, string>();

            Dialogo(Asientos("1"), asientos =>
            {
                // Agregar el asiento con un CFDI de un archivo, otro del registro y los cuatro métodos de pago
                Entorno.ConForma<formPolizaAsientosAgregar>(() => Entorno.Invocar(asientos, "b_agregar_Click"), nuevo =>
                {
                    Entorno.Control<TextBox>(nuevo, "t_cuenta").Text = "10200001";
                    // Setting Text raises no Leave event, so the leave handler is called
                    // explicitly for the typed account.
                    Entorno.Invocar(nuevo, "t_cuenta_Leave");
                    Entorno.Control<TextBox>(nuevo, "t_conceptoasiento").Text = "COMPRA DE MERCANCIA";
                    // Typed with a thousands separator; Tablas later shows it as 1500.
                    Entorno.Control<TextBox>(nuevo, "t_cargo").Text = "1,500.00";
                    Entorno.ConForma<formExploradorArchivos>(() => Entorno.Invocar(nuevo, "b_buscarxml_Click"), explorador =>
                    {
                        // The test fills the file browser instead of a user: one path and OK.
                        explorador.m_nombrearchivos.Add(xml);
                        explorador.DialogResult = DialogResult.OK;
                    });
                    Entorno.ConForma<formSeleccionarListaCfdi>(() => Entorno.Invocar(nuevo, "button1_Click"), lista =>
                    {
                        // Selecting every row of the list and accepting adds the registered
                        // BBBB-0002 to the asiento.
                        Entorno.Invocar(lista, "b_seleccionartodos_Click");
                        Entorno.Invocar(lista, "b_seleccionar_Click");
                    });
                    Entorno.ConForma<formPolizaAsientosAgregarTransferencia>(() => Entorno.Invocar(nuevo, "b_agregart_Click"), t =>
                    {
                        // Bank codes 14 and 72 are chosen by value; the modify step reads them
                        // back as SANTANDER and BANORTE.
                        Poner(t, "t_cuentaorigen", "1234"); Entorno.Control<ComboBox>(t, "cb_bancoorigennal").SelectedValue = 14;
                        Poner(t, "t_cuentadestino", "9876"); Entorno.Control<ComboBox>(t, "cb_bancodestinonal").SelectedValue = 72;
                        Poner(t, "t_fecha", fecha); Poner(t, "t_beneficiario", "PROVEEDORA DEL CENTRO"); Poner(t, "t_rfc", "PRO020202BB2"); Poner(t, "t_monto", "800.00");
                        Entorno.Invocar(t, "b_aceptar_Click");
                    });
                    Entorno.ConForma<formPolizaAsientosAgregarCheque>(() => Entorno.Invocar(nuevo, "b_agregarch_Click"), c =>
                    {
                        Poner(c, "t_numero", "101"); Entorno.Control<ComboBox>(c, "cb_bancoemisornal").SelectedValue = 14;
                        Poner(c, "t_cuentaorigen", "1234"); Poner(c, "t_fecha", fecha); Poner(c, "t_beneficiario", "PROVEEDORA DEL CENTRO"); Poner(c, "t_monto", "700.00");
                        // The cheque, foreign-invoice and other-method dialogs name their accept
                        // handler B_aceptarClick, while the transfer dialog uses b_aceptar_Click.
                        Entorno.Invocar(c, "B_aceptarClick");
                    });
                    Entorno.ConForma<formPolizaAsientosAgregarComprobanteExt>(() => Entorno.Invocar(nuevo, "b_agregarce_Click"), c =>
                    {
                        Poner(c, "t_numfactext", "INV-100"); Poner(c, "t_taxid", "US123456"); Poner(c, "t_monto", "50.00");
                        // A foreign invoice for 50 in USD at an exchange rate of 20.
                        Entorno.Control<ComboBox>(c, "t_moneda").SelectedItem = "USD"; Poner(c, "t_tipocambio", "20.00");
                        Entorno.Invocar(c, "B_aceptarClick");
                    });
                    Entorno.ConForma<formPolizaAsientosAgregarOtrosMetodosPago>(() => Entorno.Invocar(nuevo, "b_agregarotrosmetodos_Click"), o =>
                    {
                        // Method 4, which the modify step reads back as Tarjeta de crédito.
                        Entorno.Control<ComboBox>(o, "cb_metodopago").SelectedValue = 4;
                        Poner(o, "t_fecha", fecha); Poner(o, "t_beneficiario", "PROVEEDORA DEL CENTRO"); Poner(o, "t_rfc", "PRO020202BB2"); Poner(o, "t_monto", "1,000.00");
                        Entorno.Invocar(o, "B_aceptarClick");
                    });
                    Entorno.Invocar(nuevo, "b_aceptar_Click");
                });
                // Snapshot after adding; the first assert spells out what it must hold.
                leido["agregado"] = Tablas();

                // Modificar: el cargo, cada pago en su diálogo (los bancos guardados se muestran) y quitar el CFDI del archivo
                Entorno.ConForma<formPolizaAsientosAgregar>(() => Entorno.Invocar(asientos, "b_modificar_Click"), asiento =>
                {
                    Entorno.Control<TextBox>(asiento, "t_cargo").Text = "2,000.00";
                    // Each payment kind has its own tab, which is selected before its modify
                    // button is invoked.
                    Pestana(asiento, "tab_transferencia");
                    Entorno.ConForma<formPolizaAsientosAgregarTransferencia>(() => Entorno.Invocar(asiento, "b_modificart_Click"), t =>
                    {
                        // Records the bank names the combos show for the stored codes 14 and 72.
                        leido["bancos"] = Entorno.Control<ComboBox>(t, "cb_bancoorigennal").Text + "," + Entorno.Control<ComboBox>(t, "cb_bancodestinonal").Text;
                        Poner(t, "t_monto", "900.00");
                        Entorno.Invocar(t, "b_aceptar_Click");
                    });
                    Pestana(asiento, "tab_cheques");
                    Entorno.ConForma<formPolizaAsientosAgregarCheque>(() => Entorno.Invocar(asiento, "b_modificarch_Click"), c =>
                    {
                        leido["bancos"] += "," + Entorno.Control<ComboBox>(c, "cb_bancoemisornal").Text;
                        Poner(c, "t_numero", "102");
                        Entorno.Invocar(c, "B_aceptarClick");
                    });
                    Pestana(asiento, "tab_comprobantesext");
                    Entorno.ConForma<formPolizaAsientosAgregarComprobanteExt>(() => Entorno.Invocar(asiento, "b_modifcarce_Click"), c =>
                    {
                        Poner(c, "t_monto", "60.00");
                        Entorno.Invocar(c, "B_aceptarClick");
                    });
                    Pestana(asiento, "tab_otrosmetodospago");
                    // Other methods are opened for modifying by double-clicking their grid rather
                    // than through a button.
                    Entorno.ConForma<formPolizaAsientosAgregarOtrosMetodosPago>(() => Entorno.Invocar(asiento, "GridOtrosMetodosPago_DoubleClick"), o =>
                    {
                        leido["metodo"] = Entorno.Control<ComboBox>(o, "cb_metodopago").Text;
                        Entorno.Control<ComboBox>(o, "cb_metodopago").SelectedValue = 28;
                        Entorno.Invocar(o, "B_aceptarClick");
                    });
                    Pestana(asiento, "tab_cfdis");
                    var cfdis = Entorno.Control<DataGridView>(asiento, "GridCfdis");
                    // The current cell is put on the AAAA-0001 row, so b_eliminar_Click removes
                    // that CFDI and leaves BBBB-0002.
                    cfdis.CurrentCell = cfdis.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["uuid"].Value == "AAAA-0001").Cells["rfcemisor"];
                    Entorno.Invocar(asiento, "b_eliminar_Click");
                    Entorno.Invocar(asiento, "b_aceptar_Click");
                });
                leido["modificado"] = Tablas();

                // Deleting the asiento is confirmed by the Yes answer.
                Entorno.Invocar(asientos, "b_Eliminar_Click");
                leido["eliminado"] = Tablas();
                asientos.Close();
            });

            // Traced: cargo 1,500.00 shows as "1500 0". Both CFDIs and the traslado issuer
            // TRA010101AB1 are stored, and each payment carries the amount typed, cut to whole
            // numbers.
            Assert.Equal("asiento 1500 0 | cfdis AAAA-0001 T, BBBB-0002 I | contribuyentes PRO020202BB2, TRA010101AB1 | asientocfdis AAAA-0001, BBBB-0002 | " +
                "transferencias 14 72 800 | cheques 101 14 700 | comprobantes INV-100 US123456 50 USD 20 | otros 4 1000", leido["agregado"]);
            Assert.Equal("SANTANDER,BANORTE,SANTANDER", leido["bancos"]);
            Assert.Equal("Tarjeta de crédito", leido["metodo"]);
            // After modifying, only the edited values differ: cargo 2000, transfer 900, cheque
            // 102, foreign amount 60 and method 28. AAAA-0001 is unlinked but stays in cfdis.
            Assert.Equal("asiento 2000 0 | cfdis AAAA-0001 T, BBBB-0002 I | contribuyentes PRO020202BB2, TRA010101AB1 | asientocfdis BBBB-0002 | " +
                "transferencias 14 72 900 | cheques 102 14 700 | comprobantes INV-100 US123456 60 USD 20 | otros 28 1000", leido["modificado"]);
            // Deleting the asiento empties it, its CFDI links and every payment reached through
            // the link tables. cfdis and contribuyentes keep their rows.
            Assert.Equal("asiento  | cfdis AAAA-0001 T, BBBB-0002 I | contribuyentes PRO020202BB2, TRA010101AB1 | asientocfdis  | " +
                "transferencias  | cheques  | comprobantes  | otros ", leido["eliminado"]);
        }

        [Fact]
        public void SinPeriodoLasPolizasSeCierranYElFolioPegadoSeComparaTalCual()
        {
            // Un folio pegado (sin pasar por el filtro de dígitos) se compara como texto, no como una resta que da la póliza 6
            Sql("INSERT INTO polizasdiario (anio,mes,folio,fecha,concepto) VALUES (" + anio + "," + mes + ",6,'" + hoy.ToString("yyyy-MM-dd") + "','COMPRAS')");
            // The add form is built directly and never shown; it gets the working year and month
            // so the folio check has a period.
            var nueva = new formPolizasAgregar { m_tipopoliza = "polizasdiario", m_tipoasiento = "asientosdiario", m_anio = anio, m_mes = mes };
            // ExistFolioPoliza is private, so it is reached through reflection and called on the
            // unshown form.
            var existe = typeof(formPolizasAgregar).GetMethod("ExistFolioPoliza", BindingFlags.NonPublic | BindingFlags.Instance);
            Poner(nueva, "t_folio", "7-1");
            // "7-1" must not match folio 6; it is compared as a different folio text.
            bool pegado = (bool)existe.Invoke(nueva, null);
            Poner(nueva, "t_folio", "6");
            bool repetido = (bool)existe.Invoke(nueva, null);

            // Sin período configurado: el aviso y la forma se cierra
            Sql("DELETE FROM opciones");
            var polizas = new formPolizas { m_tipopoliza = "polizasdiario", m_tipoasiento = "asientosdiario" };
            // ShowDialog returns without the test closing anything.
            Entorno.ConMensajes(() => polizas.ShowDialog());

            Assert.False(pegado);
            Assert.True(repetido);
            Assert.Equal(new[] { "Error: no se ha configurado ningún período." }, Entorno.Mensajes);
        }

        [Fact]
        public void ChequeDeBancoExtranjeroPideSuNombreYTransferenciaSinTipoDeCambioSeAgrega()
        {
            string fecha = hoy.ToString("dd/MM/yyyy");
            // m_tbasientocheques holds the asiento's existing cheques; an empty table means no
            // duplicate can be found.
            var cheque = new formPolizaAsientosAgregarCheque { m_funcion = Globales.m_agregar, m_tbasientocheques = new DSEstructuraReportes.asientochequesDataTable() };
            Dialogo(cheque, c =>
            {
                // With national bank 0 and no foreign bank name given, the accept is refused with
                // the message checked below.
                Poner(c, "t_numero", "101"); Entorno.Control<ComboBox>(c, "cb_bancoemisornal").SelectedValue = 0;
                Poner(c, "t_cuentaorigen", "1234"); Poner(c, "t_fecha", fecha); Poner(c, "t_monto", "700.00");
                Entorno.Invocar(c, "B_aceptarClick");
            });
            // El tipo de cambio vaciado y aceptado con Alt+A, sin salir del cuadro
            var transferencia = new formPolizaAsientosAgregarTransferencia { m_funcion = Globales.m_agregar, m_tbasientotransferencias = new DSEstructuraReportes.asientotransferenciasDataTable() };
            Dialogo(transferencia, t =>
            {
                Poner(t, "t_cuentaorigen", "1234"); Poner(t, "t_cuentadestino", "9876"); Poner(t, "t_fecha", fecha); Poner(t, "t_monto", "800.00");
                // The emptied exchange rate is accepted and ends up as 0.00, as the last assert
                // shows.
                Poner(t, "t_tipocambio", "");
                Entorno.Invocar(t, "b_aceptar_Click");
            });

            Assert.Equal(new[] { "Debe indicar el banco emisor extranjero." }, Entorno.Mensajes);
            Assert.NotEqual(DialogResult.OK, cheque.DialogResult);
            Assert.Equal(DialogResult.OK, transferencia.DialogResult);
            // Amount 800.00 and the emptied exchange rate as 0.00.
            Assert.Equal("800.00 0.00", transferencia.m_monto + " " + transferencia.m_tipocambio);
        }

        [Fact]
        public void AsientoTomaCfdisDeFolioAlfanumericoOSinFolioYDescartaLosXmlInvalidos()
        {
            // The registered CFDI BBBB-0002 has the alphanumeric folio A15.
            Sql("INSERT INTO contribuyentes (rfc,nombre) VALUES ('ABA010101CC3','ABARROTES LUNA'), ('PRO020202BB2','PROVEEDORA DEL CENTRO')");
            Sql("INSERT INTO cfdis (rfcemisor,rfcreceptor,folio,serie,fecha,total,uuid,xml,tipo,moneda,tipocambio) VALUES " +
                "('PRO020202BB2','AAA010101AAA','A15','A','" + hoy.ToString("yyyy-MM-dd") + " 09:00:00','1160.00','BBBB-0002','<xml/>','I','MXN','1')");
            Sql("INSERT INTO polizasdiario (anio,mes,folio,fecha,concepto) VALUES (" + anio + "," + mes + ",1,'" + hoy.ToString("yyyy-MM-dd") + "','COMPRAS')");
            string texto = File.ReadAllText(Xml("traslado.xml"));
            // Three variants of the traslado XML: one without the folio attribute, one without
            // fecha, and one holding only the first 120 characters, which cuts it off inside the
            // Comprobante tag.
            string sinfolio = Path.Combine(carpeta, "sinfolio.xml"), sinfecha = Path.Combine(carpeta, "sinfecha.xml"), roto = Path.Combine(carpeta, "roto.xml");
            File.WriteAllText(sinfolio, texto.Replace(" folio=\"88\"", ""));
            File.WriteAllText(sinfecha, System.Text.RegularExpressions.Regex.Replace(texto, " fecha=\"[^\"]*\"", ""));
            File.WriteAllText(roto, texto.Substring(0, 120));
            string folios = null;

            Dialogo(Asientos("1"), asientos =>
            {
                Entorno.ConForma<formPolizaAsientosAgregar>(() => Entorno.Invocar(asientos, "b_agregar_Click"), nuevo =>
                {
                    Entorno.Control<TextBox>(nuevo, "t_cuenta").Text = "10200001";
                    Entorno.Invocar(nuevo, "t_cuenta_Leave");
                    Entorno.Control<TextBox>(nuevo, "t_cargo").Text = "1,160.00";
                    Entorno.ConForma<formExploradorArchivos>(() => Entorno.Invocar(nuevo, "b_buscarxml_Click"), explorador =>
                    {
                        // All three files are chosen at once; the message below shows how many
                        // were loaded.
                        explorador.m_nombrearchivos.AddRange(new[] { roto, sinfecha, sinfolio });
                        explorador.DialogResult = DialogResult.OK;
                    });
                    // En la lista el RFC del proveedor se escribe completo
                    Entorno.ConForma<formSeleccionarListaCfdi>(() => Entorno.Invocar(nuevo, "button1_Click"), lista =>
                    {
                        // The provider's full RFC goes into t_rfc, and t_clave_Leave is invoked by
                        // hand because no focus change happens here.
                        Entorno.Teclear(Entorno.Control<TextBox>(lista, "t_rfc"), "PRO020202BB2");
                        Entorno.Invocar(lista, "t_clave_Leave");
                        Entorno.Invocar(lista, "b_seleccionartodos_Click");
                        Entorno.Invocar(lista, "b_seleccionar_Click");
                    });
                    Entorno.Invocar(nuevo, "b_aceptar_Click");
                });
                // Opens the asiento for modify only to read its CFDI grid, and leaves without
                // accepting.
                Entorno.ConForma<formPolizaAsientosAgregar>(() => Entorno.Invocar(asientos, "b_modificar_Click"), asiento =>
                    folios = string.Join(", ", Entorno.Control<DataGridView>(asiento, "GridCfdis").Rows.Cast<DataGridViewRow>()
                        .Select(r => r.Cells["uuid"].Value + " " + r.Cells["folio"].Value).OrderBy(f => f)));
                asientos.Close();
            });

            // Only sinfolio loads; the truncated file and the one without fecha are dropped.
            Assert.Equal(new[] { "Se cargaron 1 de 3 seleccionados." }, Entorno.Mensajes);
            // Sorted "uuid folio" pairs: AAAA-0001 with an empty folio from the file, and
            // BBBB-0002 with A15 from the register.
            Assert.Equal("AAAA-0001 , BBBB-0002 A15", folios);
            // The same pairs have to be in the database through the asientocfdis link.
            Assert.Equal("AAAA-0001 , BBBB-0002 A15", Unir("SELECT uuid || ' ' || folio FROM cfdis JOIN asientocfdis USING (uuid) ORDER BY uuid"));
        }

        [Fact]
        public void ComprobanteExtranjeroYOtroMetodoRechazanElRepetidoYSinCambiosCancelan()
        {
            // Each table stands for rows the asiento already has: foreign invoice INV-1 and a
            // payment with method 4.
            var comprobantes = new DSEstructuraReportes.asientocomprobantesextDataTable();
            comprobantes.Rows.Add(Fila(comprobantes, "numfactext", "INV-1", "taxid", "US1", "monto", "1,000.00", "moneda", "USD", "tipocambio", "20.00"));
            var otros = new DSEstructuraReportes.asientootrosmetodospagoDataTable();
            otros.Rows.Add(Fila(otros, "metodopagopol", 4, "fecha", "01/12/2026", "beneficiario", "JUAN", "rfc", "", "monto", "300.00", "moneda", "MXN", "tipocambio", "0.00"));

            // Copy gives each dialog its own table, so a row one dialog adds cannot affect the
            // next.
            var nuevo = new formPolizaAsientosAgregarComprobanteExt { m_funcion = Globales.m_agregar, m_tbasientocomprobantesext = comprobantes.Copy() };
            Dialogo(nuevo, c =>
            {
                Poner(c, "t_numfactext", "INV-1"); Poner(c, "t_taxid", "US1"); Poner(c, "t_monto", "1,000.00");
                Entorno.Control<ComboBox>(c, "t_moneda").SelectedItem = "USD"; Poner(c, "t_tipocambio", "20.00");
                // This first accept repeats INV-1 exactly and is refused; the second, with INV-2,
                // is accepted.
                Entorno.Invocar(c, "B_aceptarClick");
                Poner(c, "t_numfactext", "INV-2");
                Entorno.Invocar(c, "B_aceptarClick");
            });
            // Modify with every field equal to stored row 1: accepting changes nothing and the
            // dialog ends as Cancel.
            var igual = new formPolizaAsientosAgregarComprobanteExt { m_funcion = Globales.m_modificar, m_tbasientocomprobantesext = comprobantes.Copy(),
                m_numerofila = "1", m_numfactext = "INV-1", m_taxid = "US1", m_monto = "1,000.00", m_moneda = "USD", m_tipocambio = "20.00" };
            Dialogo(igual, c => Entorno.Invocar(c, "B_aceptarClick"));

            var otro = new formPolizaAsientosAgregarOtrosMetodosPago { m_funcion = Globales.m_agregar, m_tbasientootrosmetodospago = otros.Copy() };
            Dialogo(otro, o =>
            {
                Entorno.Control<ComboBox>(o, "cb_metodopago").SelectedValue = 4;
                Poner(o, "t_fecha", "01/12/2026"); Poner(o, "t_beneficiario", "JUAN"); Poner(o, "t_monto", "300.00");
                Entorno.Invocar(o, "B_aceptarClick");
                Entorno.Control<ComboBox>(o, "cb_metodopago").SelectedValue = 1;
                // Method 4 repeats the existing payment and is refused; method 1 is then accepted.
                Entorno.Invocar(o, "B_aceptarClick");
            });
            var otroigual = new formPolizaAsientosAgregarOtrosMetodosPago { m_funcion = Globales.m_modificar, m_tbasientootrosmetodospago = otros.Copy(),
                m_numerofila = "1", m_metodopagopol = "4", m_fecha = "01/12/2026", m_beneficiario = "JUAN", m_rfc = "", m_monto = "300.00", m_moneda = "MXN", m_tipocambio = "0.00" };
            Dialogo(otroigual, o => Entorno.Invocar(o, "B_aceptarClick"));

            // One refusal message from each add dialog, and none from the unchanged modifies.
            Assert.Equal(new[] { "Ya existe en este asiento un comprobante extranjero con los datos indicados.", "Ya existe en este asiento un pago con los datos indicados." }, Entorno.Mensajes);
            Assert.Equal(DialogResult.OK, nuevo.DialogResult);
            Assert.Equal("INV-2 US1 1,000.00 USD 20.00", string.Join(" ", nuevo.m_numfactext, nuevo.m_taxid, nuevo.m_monto, nuevo.m_moneda, nuevo.m_tipocambio));
            Assert.Equal(DialogResult.OK, otro.DialogResult);
            Assert.Equal("1 01/12/2026 JUAN 300.00 MXN", string.Join(" ", otro.m_metodopagopol, otro.m_fecha, otro.m_beneficiario, otro.m_monto, otro.m_moneda));
            Assert.Equal(DialogResult.Cancel, igual.DialogResult);
            Assert.Equal(DialogResult.Cancel, otroigual.DialogResult);
        }

        [Fact]
        public void ImprimeLosAsientosYNoConLaLicenciaVencida()
        {
            // Ingreso póliza folio 3 with a balanced pair: 1160 charged to 10200001 and credited
            // to 40100001.
            Sql("INSERT INTO asientosingreso (anio,mes,folio,cuenta,concepto,cargo,abono,referencia,moneda) VALUES (" + anio + "," + mes + ",3,'10200001','COBRO','1160','0','F-15','MXN')");
            Sql("INSERT INTO asientosingreso (anio,mes,folio,cuenta,concepto,cargo,abono,referencia,moneda) VALUES (" + anio + "," + mes + ",3,'40100001','VENTA','0','1160','F-15','MXN')");
            string impreso = null;
            // Opens folio 3 in the ingreso tables instead of the diario defaults.
            var asientos = Asientos("3", "polizasingreso", "asientosingreso");
            Dialogo(asientos, a =>
            {
                Entorno.ConForma<formVisorReporte>(() => Entorno.Invocar(a, "b_imprimir_Click"), visor =>
                {
                    var reporte = Entorno.Control<ReportViewer>(visor, "reportViewer1");
                    // The rows come from a DataGridView named DSasientospoliza, found among the
                    // viewer's child controls.
                    var renglones = reporte.Controls.Find("DSasientospoliza", true).Cast<DataGridView>().Single().Rows.Cast<DataGridViewRow>();
                    impreso = reporte.LocalReport.GetParameters()["Folio"].Values[0] + ": " +
                        string.Join(", ", renglones.Select(r => r.Cells["cuenta"].Value + " " + r.Cells["cargo"].Value + " " + r.Cells["abono"].Value));
                });
                // With the licence end moved to yesterday, printing is refused with a message and
                // no viewer appears, so impreso keeps its first value.
                Globales.mp_licenciafecha2 = hoy.AddDays(-1);
                Entorno.ConForma<formVisorReporte>(() => Entorno.Invocar(a, "b_imprimir_Click"), visor => impreso = "impreso con la licencia vencida");
                a.Close();
            });

            Assert.Equal("3: 10200001 1160 0, 40100001 0 1160", impreso);
            // The message shows the licence end in the short date format of the current culture.
            Assert.Equal(new[] { "La licencia del sofware solo le permite trabajar hasta el dia " + hoy.AddDays(-1).ToShortDateString() }, Entorno.Mensajes);
        }

        [Fact]
        public void VerificarPolizasListaLaDescuadradaYLaAbre()
        {
            // Three diario pólizas: 1 balances at 500/500, 2 does not (300 against 250), and 3
            // balances with cents.
            foreach (string folio in new[] { "1", "2", "3" })
                Sql("INSERT INTO polizasdiario (anio,mes,folio,fecha,concepto) VALUES (" + anio + "," + mes + "," + folio + ",'" + hoy.ToString("yyyy-MM-dd") + "','POLIZA " + folio + "')");
            Sql("INSERT INTO asientosdiario (anio,mes,folio,cuenta,concepto,cargo,abono,moneda) VALUES (" + anio + "," + mes + ",1,'10200001','A','500','0','MXN')");
            Sql("INSERT INTO asientosdiario (anio,mes,folio,cuenta,concepto,cargo,abono,moneda) VALUES (" + anio + "," + mes + ",1,'40100001','A','0','500','MXN')");
            Sql("INSERT INTO asientosdiario (anio,mes,folio,cuenta,concepto,cargo,abono,moneda) VALUES (" + anio + "," + mes + ",2,'10200001','B','300','0','MXN')");
            Sql("INSERT INTO asientosdiario (anio,mes,folio,cuenta,concepto,cargo,abono,moneda) VALUES (" + anio + "," + mes + ",2,'40100001','B','0','250','MXN')");
            // cuadrada con centavos: Access suma la moneda exacta
            foreach (string importes in new[] { "'100.10','0'", "'200.20','0'", "'0','300.30'" })
                Sql("INSERT INTO asientosdiario (anio,mes,folio,cuenta,concepto,cargo,abono,moneda) VALUES (" + anio + "," + mes + ",3,'10200001','C'," + importes + ",'MXN')");
            string listadas = null, abierta = null;

            // formVerificarPolizas lists in GridPolizas the pólizas whose charges and credits
            // differ.
            Dialogo(new formVerificarPolizas(), v =>
            {
                listadas = string.Join(", ", Entorno.Control<DataGridView>(v, "GridPolizas").Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells["folio"].Value + " " + r.Cells["sumcargos"].Value + " " + r.Cells["sumabonos"].Value));
                // Modify on the listed row opens that póliza's asientos. The string joins the form
                // title, folio, date, row count and both totals.
                Entorno.ConForma<formPolizaAsientos>(() => Entorno.Invocar(v, "b_modificar_Click"), a => abierta = a.Text + " " + Entorno.Control<TextBox>(a, "t_folio").Text + " " + Entorno.Control<DateTimePicker>(a, "t_fecha").Value.ToString("yyyy-MM-dd")
                    + " " + Entorno.Control<DataGridView>(a, "GridAsientosPoliza").Rows.Count + " " + Entorno.Control<TextBox>(a, "t_totalcargos").Text + " " + Entorno.Control<TextBox>(a, "t_totalabonos").Text);
                v.Close();
            });

            // Only folio 2 is listed; folio 3's 100.10 + 200.20 against 300.30 has to count as
            // balanced.
            Assert.Equal("2 300 250", listadas);
            Assert.Equal("Asiento de pólizas diario 2 " + hoy.ToString("yyyy-MM-dd") + " 2 300.00 250.00", abierta);
        }

        [Fact]
        public void ExportarPolizasEscribeElZipConLosAsientosSusPagosYCfdis()
        {
            // Today's date, already quoted for SQL.
            string dia = "'" + hoy.ToString("yyyy-MM-dd") + "'";
            Sql("INSERT INTO polizasegreso (anio,mes,folio,fecha,concepto) VALUES (" + anio + "," + mes + ",4," + dia + ",'PAGO A PROVEEDOR')");
            Sql("INSERT INTO asientosegreso (anio,mes,folio,cuenta,concepto,cargo,abono,moneda) VALUES (" + anio + "," + mes + ",4,'10200001','PAGO','0','1160','MXN')");
            Sql("INSERT INTO cfdis (rfcemisor,rfcreceptor,folio,fecha,total,uuid,tipo,moneda,tipocambio) VALUES ('PRO020202BB2','AAA010101AAA','15'," + dia + ",'1160','BBBB-0002','I','MXN','1')");
            Sql("INSERT INTO asientocfdis (asiento,tipoasiento,uuid) VALUES (1,'E','BBBB-0002')");
            // A transfer from national bank 14 to a foreign bank: national destination code 0 with
            // the name CHASE.
            Sql("INSERT INTO transferencias (cuentaorigen,bancoorigennal,bancoorigenext,cuentadestino,bancodestinonal,bancodestinoext,fecha,beneficiario,rfc,monto,moneda,tipocambio) VALUES ('1234',14,'','9876',0,'CHASE'," + dia + ",'PROVEEDORA','PRO020202BB2','800','MXN','0')");
            Sql("INSERT INTO cheques (numero,bancoemisornal,bancoemisorext,cuentaorigen,fecha,beneficiario,rfc,monto,moneda,tipocambio) VALUES ('101',14,'','1234'," + dia + ",'PROVEEDORA','PRO020202BB2','200','MXN','0')");
            Sql("INSERT INTO comprobantesextranjeros (numfactext,taxid,monto,moneda,tipocambio) VALUES ('INV-100','US123456','50','USD','20')");
            Sql("INSERT INTO otrosmetodospago (metodopagopol,fecha,beneficiario,rfc,monto,moneda,tipocambio) VALUES (4," + dia + ",'PROVEEDORA','PRO020202BB2','160','MXN','0')");
            // Each payment row has id 1 in its own table, and the four link tables tie it to
            // asiento 1 of kind E.
            foreach (string relacion in new[] { "asientotransferencias", "asientocheques", "asientocomprobantesextranjeros", "asientootrosmetodospago" })
                Sql("INSERT INTO " + relacion + " (asiento,tipoasiento,id) VALUES (1,'E',1)");
            string destino = Directory.CreateDirectory(Path.Combine(carpeta, "sat")).FullName;

            // t_ruta is the destination folder, and t_valordecampo the order number that becomes
            // NumOrden.
            Dialogo(new formExportarPolizasAXml { m_tipoarchivo = "polizas" }, x =>
            {
                Poner(x, "t_ruta", destino);
                Poner(x, "t_valordecampo", "ABC1234567890");
                Entorno.Invocar(x, "b_aceptar_Click");
            });

            // The file name is the company RFC, the year, the two-digit month and PL; for month 3
            // the middle part ends in 03.
            string nombre = "AAA010101AAA" + anio + hoy.ToString("MM") + "PL";
            string texto;
            // The zip holds one XML entry with the same base name, which is read in full.
            using (var zip = new ZipFile(Path.Combine(destino, nombre + ".zip")))
            using (var lector = new StreamReader(zip.GetInputStream(zip.GetEntry(nombre + ".xml"))))
                texto = lector.ReadToEnd();
            Assert.Contains("Se exportó con éxito.", Entorno.Mensajes);
            Assert.Contains("<PLZ:Polizas NumOrden=\"ABC1234567890\" TipoSolicitud=\"AF\" Anio=\"" + anio + "\" Mes=\"" + hoy.ToString("MM") + "\" RFC=\"AAA010101AAA\"", texto);
            // The expected block fixes the format. NumUnIdenPol is folio plus kind letter (4E),
            // bank codes and the method are padded to three digits (014, 004), and amounts have
            // two decimals. Bank 0 with a name becomes BancoDestExt. Line ends are turned into \n
            // before comparing.
            Assert.Contains("<PLZ:Poliza Concepto=\"PAGO A PROVEEDOR\" Fecha=\"" + hoy.ToString("yyyy-MM-dd") + "\" NumUnIdenPol=\"4E\">\n" +
                "<PLZ:Transaccion Concepto=\"PAGO\" Haber=\"1160.00\" Debe=\"0.00\" DesCta=\"BANAMEX CUENTA 1234\" NumCta=\"10200001\">\n" +
                "<PLZ:CompNal RFC=\"PRO020202BB2\" Moneda=\"MXN\" MontoTotal=\"1160.00\" UUID_CFDI=\"BBBB-0002\"/>\n" +
                "<PLZ:Transferencia CtaOri=\"1234\" BancoOriNal=\"014\" CtaDest=\"9876\" BancoDestExt=\"CHASE\" Fecha=\"" + hoy.ToString("yyyy-MM-dd") + "\" Benef=\"PROVEEDORA\" RFC=\"PRO020202BB2\" Monto=\"800.00\" Moneda=\"MXN\"/>\n" +
                "<PLZ:Cheque Num=\"101\" BancoEmisNal=\"014\" CtaOri=\"1234\" Fecha=\"" + hoy.ToString("yyyy-MM-dd") + "\" Benef=\"PROVEEDORA\" RFC=\"PRO020202BB2\" Monto=\"200.00\" Moneda=\"MXN\"/>\n" +
                "<PLZ:CompExt NumFactExt=\"INV-100\" TaxID=\"US123456\" MontoTotal=\"50.00\" Moneda=\"USD\" TipCamb=\"20.00\"/>\n" +
                "<PLZ:OtrMetodoPago MetPagoPol=\"004\" Fecha=\"" + hoy.ToString("yyyy-MM-dd") + "\" Benef=\"PROVEEDORA\" RFC=\"PRO020202BB2\" Monto=\"160.00\" Moneda=\"MXN\"/>\n" +
                "</PLZ:Transaccion>\n</PLZ:Poliza>", texto.Replace("\r\n", "\n"));
        }

        // Asientos de una póliza, abierta como la abre formPolizas (la fecha tal como la da su grid)
        formPolizaAsientos Asientos(string folio, string tipopoliza = "polizasdiario", string tipoasiento = "asientosdiario")
        {
            // m_anio and m_mes are the working period, so the form reads that month's asientos of
            // the given folio.
            return new formPolizaAsientos { m_tipopoliza = tipopoliza, m_tipoasiento = tipoasiento, m_anio = anio, m_mes = mes, m_folio = folio,
                m_fecha = hoy.ToString(), m_conceptopoliza = "COMPRAS" };
        }

        // Lo que quedó en las tablas del asiento y sus comprobantes
        static string Tablas()
        {
            // CAST AS INT drops decimals, so 1500.00 shows as 1500 and 20.00 as 20. An empty table
            // leaves its part blank, as in "asiento ". The asiento part covers every row of
            // asientosdiario.
            return string.Join(" | ",
                "asiento " + Unir("SELECT CAST(cargo AS INT) || ' ' || CAST(abono AS INT) FROM asientosdiario"),
                "cfdis " + Unir("SELECT uuid || ' ' || tipo FROM cfdis ORDER BY uuid"),
                "contribuyentes " + Unir("SELECT rfc FROM contribuyentes ORDER BY rfc"),
                "asientocfdis " + Unir("SELECT uuid FROM asientocfdis ORDER BY uuid"),
                "transferencias " + Unir("SELECT bancoorigennal || ' ' || bancodestinonal || ' ' || CAST(monto AS INT) FROM transferencias JOIN asientotransferencias USING (id)"),
                "cheques " + Unir("SELECT numero || ' ' || bancoemisornal || ' ' || CAST(monto AS INT) FROM cheques JOIN asientocheques USING (id)"),
                "comprobantes " + Unir("SELECT numfactext || ' ' || taxid || ' ' || CAST(monto AS INT) || ' ' || moneda || ' ' || CAST(tipocambio AS INT) FROM comprobantesextranjeros JOIN asientocomprobantesextranjeros USING (id)"),
                "otros " + Unir("SELECT metodopagopol || ' ' || CAST(monto AS INT) FROM otrosmetodospago JOIN asientootrosmetodospago USING (id)"));
        }

        static string Unir(string sql)
        {
            // Joins the first column of every row with ", "; with no rows the result is an empty
            // string.
            return string.Join(", ", Entorno.Leer(sql).Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        static void Sql(string sql)
        {
            // A failing statement fails the test at once, with the SQL as the message.
            Assert.True(AdministradorBD.EjecutarSql(sql), sql);
        }

        static void Poner(Form forma, string control, string texto)
        {
            Entorno.Control<Control>(forma, control).Text = texto;
        }

        static void Pestana(formPolizaAsientosAgregar asiento, string pestana)
        {
            // DoEvents lets the tab switch be processed before the test invokes the buttons on
            // that tab.
            asiento.tabPrincipal.SelectedTab = Entorno.Control<TabPage>(asiento, pestana);
            Application.DoEvents();
        }

        static DataRow Fila(DataTable tabla, params object[] valores)
        {
            DataRow fila = tabla.NewRow();
            // Arguments alternate column name and value, so ("numfactext", "INV-1", …) sets
            // numfactext to INV-1. The row is returned without being added to the table.
            for (int i = 0; i < valores.Length; i += 2) fila[(string)valores[i]] = valores[i + 1];
            return fila;
        }

        // Un CFDI 3.2 de traslado, como lo lee formPolizaAsientosAgregar
        string Xml(string nombre)
        {
            // Written into the company folder. The fields the tests rely on are serie T, folio 88,
            // issuer TRA010101AB1, receptor AAA010101AAA and UUID AAAA-0001, all dated today.
            string ruta = Path.Combine(carpeta, nombre);
            File.WriteAllText(ruta, "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" +
                "<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/3\" xmlns:tfd=\"http://www.sat.gob.mx/TimbreFiscalDigital\" version=\"3.2\" serie=\"T\" folio=\"88\" " +
                "fecha=\"" + hoy.ToString("yyyy-MM-dd") + "T10:15:00\" subTotal=\"0.00\" total=\"0.00\" Moneda=\"MXN\" TipoCambio=\"1\" tipoDeComprobante=\"traslado\">\n" +
                "  <cfdi:Emisor rfc=\"TRA010101AB1\" nombre=\"TRANSPORTES DEL NORTE\"/>\n" +
                "  <cfdi:Receptor rfc=\"AAA010101AAA\" nombre=\"MI EMPRESA\"/>\n" +
                "  <cfdi:Complemento><tfd:TimbreFiscalDigital version=\"1.0\" UUID=\"AAAA-0001\" FechaTimbrado=\"" + hoy.ToString("yyyy-MM-dd") + "T10:16:00\"/></cfdi:Complemento>\n" +
                "</cfdi:Comprobante>\n");
            return ruta;
        }

        // Muestra la forma como diálogo y la maneja con los pasos, cerrando los mensajes con Entorno.Respuesta
        static void Dialogo<T>(T forma, Action<T> pasos) where T : Form
        {
            // In each test, the steps end by closing the form or by an accept that sets its
            // DialogResult, which lets ShowDialog return.
            Entorno.ConForma(() => forma.ShowDialog(), pasos);
        }
    }
}
