/*
 * Static helpers for a Windows Forms accounting program that reads and writes an Access database
 * through OLE DB. The export methods read the company RFC and the current period from the
 * database. They rebuild the period balances where needed, build XML text, write it to a temporary
 * file in Globales.DirectorioActual, zip that file into the chosen folder and then delete the
 * temporary copy. The balance routines work inside a TransactionGlobal: they gather every read
 * first and run the writes last, and they commit only if every command succeeds. The rest are
 * textbox validators, date arithmetic, registry-based activation checks built on GetSHA1, simple
 * string codecs, fixed-width record packing, and query wrappers that each choose one of several
 * connection strings. Most errors are shown in a MessageBox and turned into a false, an empty
 * string or an empty table instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Text;
using System.Data;
using System.IO;  // Use for StreamReader, File, and Directory namespaces
using System.Drawing;
using System.Management;
using System.Runtime.InteropServices;
using System.Data.Odbc;
using System.Security.Cryptography;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;

namespace MiviTra
{
    /// <summary>
    /// Holds only static members; the only state it keeps itself is two public static path strings,
    /// and everything else comes from the database, the registry and Globales.
    /// </summary>
    class function
    {
        public static string mp_rutaempresa = "";
        public static string mp_ruta = "";

        // METODO PARA EXPORTAR ARCHIVO DE BALANZA -----------------------------------------------------
        public static bool ExportarBalanza(string m_ruta, string m_nombrearchivo, string m_tipo)
        {
            // Exports the trial balance for the period stored in opciones. It returns true only
            // when the balance recalculation succeeds and both the XML and the zip are written;
            // every other path shows a message and returns false. m_tipo is copied as is into the
            // TipoEnvio attribute.
            bool retorno = false;
            //Obtenemos el rfc del contribuyente
            System.Data.DataTable vl_dtempresa = (System.Data.DataTable)function.inicia("SELECT * FROM empresa", "empresa");
            //Obtenemos la fecha del sistema
            System.Data.DataTable vl_dtperiodo = (System.Data.DataTable)function.inicia("SELECT * FROM opciones", "periodo");
            // Only row 0 of empresa is read. The period table is also read at row 0 with no count
            // check, so a period row is assumed to exist.
            if (vl_dtempresa.Rows.Count > 0)
            {
                string vl_rfc = vl_dtempresa.Rows[0]["rfc"].ToString();
                string vl_anio = vl_dtperiodo.Rows[0]["anio"].ToString();
                // The month is zero-padded to two digits (3 becomes "03", 11 stays "11"). The same
                // string is used in the SQL filters and in the Mes attribute, so both always
                // agree.
                string vl_mes;
                //si el mes seleccionado es menor a 10, le agregamos un "0" a la izquierda para hacerlo de dos digitos.
                if (Convert.ToInt32(vl_dtperiodo.Rows[0]["mes"]) < 10) { vl_mes = "0" + vl_dtperiodo.Rows[0]["mes"].ToString(); }
                else { vl_mes = vl_dtperiodo.Rows[0]["mes"].ToString(); }

                // Saldos are recalculated from the entry tables before they are read, so the
                // export reflects the current entries. If that transaction fails, no file is
                // created.
                if (CalBalanzaPeriodo(vl_anio, vl_mes))
                {
                    //Realizamos un select a la tabla saldos para recuperar los datos.
                    System.Data.DataTable vl_resultado = (System.Data.DataTable)function.inicia("SELECT cuenta,inicial,cargos,abonos,saldo FROM saldos WHERE anio=" + vl_anio + " AND mes=" + vl_mes + " ORDER BY cuenta", "saldos");
                    string vl_regcon = vl_resultado.Rows.Count.ToString();
                    //creamos un control para almacenar el texto.
                    RichTextBox rt1 = new RichTextBox();
                    //Agregamos los datos de la BD al control, ademas del encabezado y el pie de pagina.
                    rt1.Text = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" +
                               "<BCE:Balanza xmlns:BCE=\"www.sat.gob.mx/esquemas/ContabilidadE/1_1/BalanzaComprobacion\" TipoEnvio=\"" + m_tipo + "\" Anio=\"" + vl_anio + "\" Mes=\"" + vl_mes + "\" RFC=\"" + vl_rfc + "\" Version=\"1.1\" xsi:schemaLocation=\"www.sat.gob.mx/esquemas/ContabilidadE/1_1/BalanzaComprobacion http://www.sat.gob.mx/esquemas/ContabilidadE/1_1/BalanzaComprobacion/BalanzaComprobacion_1_1.xsd\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">\n";
                    // Each saldos row, in account order, becomes one Ctas element. Only NumCta is
                    // escaped. The amounts use "########0.00", which always keeps one integer
                    // digit and two decimals with the current culture's separator: 1234.5 gives
                    // "1234.50" and 0 gives "0.00".
                    int rRegistros = 0;
                    for (rRegistros = 0; rRegistros < vl_resultado.Rows.Count; rRegistros++)
                    {
                        rt1.Text += "<BCE:Ctas NumCta=\"" + FormatoCadenaXML(vl_resultado.Rows[rRegistros]["cuenta"].ToString()) + "\" SaldoIni=\"" + Convert.ToDecimal(vl_resultado.Rows[rRegistros]["inicial"].ToString()).ToString("########0.00") + "\" Debe=\"" + Convert.ToDecimal(vl_resultado.Rows[rRegistros]["cargos"].ToString()).ToString("########0.00") + "\" Haber=\"" + Convert.ToDecimal(vl_resultado.Rows[rRegistros]["abonos"].ToString()).ToString("########0.00") +"\" SaldoFin=\"" + Convert.ToDecimal(vl_resultado.Rows[rRegistros]["saldo"].ToString()).ToString("########0.00") + "\" />\n";
                    }
                    // Closes the root element opened in the header; the text is one well-formed
                    // document only if every row was appended between the two.
                    rt1.Text += "\n</BCE:Balanza>";
                    //Generamos el XML  
                    try
                    {
                        // RichTextBox.Lines splits the text at its newlines. WriteAllLines writes
                        // those lines with Encoding.UTF8, which includes a byte-order mark, to a
                        // temporary file in the application directory.
                        File.WriteAllLines(Globales.DirectorioActual + "\\" + m_nombrearchivo + ".xml", rt1.Lines, Encoding.UTF8);

                        // The zip goes into m_ruta under the same base name and holds a single
                        // entry named after the XML file, without a folder path. The whole XML is
                        // read into one buffer sized to the file length, so large exports are held
                        // in memory once.
                        ZipOutputStream s = new ZipOutputStream(File.Create(m_ruta + "\\" + m_nombrearchivo + ".zip"));
                        FileInfo fi = new FileInfo(Globales.DirectorioActual + "\\" + m_nombrearchivo + ".xml");
                        ZipEntry entry = new ZipEntry(fi.Name);
                        FileStream fs = File.OpenRead(Globales.DirectorioActual + "\\" + m_nombrearchivo + ".xml");
                        byte[] buffer = new byte[Convert.ToInt32(fs.Length)];
                        fs.Read(buffer, 0, (int)fs.Length);
                        // The entry's timestamp and size must be set before PutNextEntry, because
                        // the local entry header is written at that call.
                        entry.DateTime = fi.LastWriteTime;
                        entry.Size = fs.Length;
                        fs.Close();
                        s.PutNextEntry(entry);
                        s.Write(buffer, 0, buffer.Length);
                        // Finish writes the zip central directory. Close then closes the
                        // underlying FileStream that File.Create created.
                        s.Finish();
                        s.Close();

                        MessageBox.Show("Se exportó con éxito.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        retorno = true;
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message);
                    }
                    // The temporary XML is deleted whether zipping succeeded or failed, so a
                    // successful run leaves only the zip in m_ruta.
                    if (File.Exists(Globales.DirectorioActual + "\\" + m_nombrearchivo + ".xml")) { File.Delete(Globales.DirectorioActual + "\\" + m_nombrearchivo + ".xml"); }
                }
                else { MessageBox.Show("Hubo un error al calcular la balanza, intente nuevamente.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            }
            else { MessageBox.Show("No ha registrado el rfc de contribuyente.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            return retorno;
        }
        // ---------------------------------------------------------------------------------------------

        // METODO PARA EXPORTAR ARCHIVO DE POLIZAS -----------------------------------------------------
        public static bool ExportarPolizas(string m_ruta, string m_nombrearchivo, string m_tiposolicitud)
        {
            // Exports the period's policies (pólizas) with their entries and linked CFDIs. Unlike
            // ExportarBalanza, it does not recalculate saldos first and does not check for an
            // empty RFC text. m_tiposolicitud is not written into the XML.
            bool retorno = false;
            System.Data.DataTable vl_dtempresa = (System.Data.DataTable)inicia("SELECT * FROM empresa", "empresa");
            System.Data.DataTable vl_dtperiodo = (System.Data.DataTable)inicia("SELECT * FROM opciones", "periodo");
            if (vl_dtempresa.Rows.Count > 0)
            {
                string vl_rfc = vl_dtempresa.Rows[0]["rfc"].ToString();
                string vl_anio = vl_dtperiodo.Rows[0]["anio"].ToString();
                string vl_mes;
                //si el mes seleccionado es menor a 10, le agregamos un "0" a la izquierda para hacerlo de dos digitos.
                if (Convert.ToInt32(vl_dtperiodo.Rows[0]["mes"]) < 10) { vl_mes = "0" + vl_dtperiodo.Rows[0]["mes"].ToString(); }
                else { vl_mes = vl_dtperiodo.Rows[0]["mes"].ToString(); }

                //obtenemos los datos de ingreso
                System.Data.DataTable vl_dtpolizasdiario = (System.Data.DataTable)inicia("SELECT folio,fecha,concepto FROM polizasdiario WHERE anio=" + vl_anio + " AND mes=" + vl_mes, "polizasdiario");
                System.Data.DataTable vl_dtpolizasingreso = (System.Data.DataTable)inicia("SELECT folio,fecha,concepto FROM polizasingreso WHERE anio=" + vl_anio + " AND mes=" + vl_mes, "polizasingreso");
                System.Data.DataTable vl_dtpolizasegreso = (System.Data.DataTable)inicia("SELECT folio,fecha,concepto FROM polizasegreso WHERE anio=" + vl_anio + " AND mes=" + vl_mes, "polizasegreso");
                string vl_regcon = Convert.ToString(vl_dtpolizasdiario.Rows.Count + vl_dtpolizasingreso.Rows.Count + vl_dtpolizasegreso.Rows.Count);
                //creamos un control para almacenar el texto.
                RichTextBox rt1 = new RichTextBox();

                // The root element has no namespace or schema location, and no newline follows it.
                // Sections are then appended in a fixed order, ingreso, egreso and diario, and
                // each one starts with the blank lines that CrearCodigoXML adds.
                rt1.Text = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                           "<Polizas Version=\"1.0\" RFC=\"" + FormatoCadenaXML(vl_rfc) + "\" Mes=\"" + vl_mes + "\" Ano=\"" + vl_anio + "\"  >";
                
                //ahora realizaremos el INGRESO
                rt1.Text += CrearCodigoXML("polizasingreso", "asientosingreso", vl_anio, vl_mes);
                //REALIZANDO EL EGRESO
                rt1.Text += CrearCodigoXML("polizasegreso", "asientosegreso", vl_anio, vl_mes);
                //REALIZANDO EL DIARIO
                rt1.Text += CrearCodigoXML("polizasdiario", "asientosdiario", vl_anio, vl_mes);

                // An empty period yields a root element with no children, and it is still zipped
                // and reported as a success.
                rt1.Text += "\n\n</Polizas>";
                //Generamos el XML  
                try
                {
                    // Same temporary-file and zip sequence as the balance export; any exception in
                    // it becomes a message and a false result.
                    File.WriteAllLines(Globales.DirectorioActual + "\\" + m_nombrearchivo + ".xml", rt1.Lines, Encoding.UTF8);

                    ZipOutputStream s = new ZipOutputStream(File.Create(m_ruta + "\\" + m_nombrearchivo + ".zip"));
                    FileInfo fi = new FileInfo(Globales.DirectorioActual + "\\" + m_nombrearchivo + ".xml");
                    ZipEntry entry = new ZipEntry(fi.Name);
                    FileStream fs = File.OpenRead(Globales.DirectorioActual + "\\" + m_nombrearchivo + ".xml");
                    byte[] buffer = new byte[Convert.ToInt32(fs.Length)];
                    fs.Read(buffer, 0, (int)fs.Length);
                    entry.DateTime = fi.LastWriteTime;
                    entry.Size = fs.Length;
                    fs.Close();
                    s.PutNextEntry(entry);
                    s.Write(buffer, 0, buffer.Length);
                    s.Finish();
                    s.Close();

                    MessageBox.Show("Se exportó con éxito.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    retorno = true;
                }
                catch (Exception er)
                {
                    MessageBox.Show(er.Message);
                }
                // The temporary XML is removed in every case that reaches this point.
                if (File.Exists(Globales.DirectorioActual + "\\" + m_nombrearchivo + ".xml")) { File.Delete(Globales.DirectorioActual + "\\" + m_nombrearchivo + ".xml"); }
            }
            else { MessageBox.Show("No ha registrado el rfc de contribuyente.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            return retorno;
        }

        //CODIGO PARA CREAR LA ESTRUCTURA XML     
        public static string CrearCodigoXML(string m_tipopoliza, string m_tipoasiento, string m_anio, string m_mes)
        {
            // Maps a policy table name to the Tipo attribute (ingreso 1, egreso 2, diario 3) and
            // to the letter that asientocfdis.tipoasiento stores (I, E, D). Any other table name
            // leaves both values empty but still queries that table.
            string vl_tipopoliza = "";
            string vl_texto = "";
            string vl_xml = "";
            if (m_tipopoliza == "polizasingreso") { vl_tipopoliza = "1"; vl_texto = "I"; }
            if (m_tipopoliza == "polizasegreso") { vl_tipopoliza = "2"; vl_texto = "E"; }
            if (m_tipopoliza == "polizasdiario") { vl_tipopoliza = "3"; vl_texto = "D"; }

            // One query per policy, then one per entry, then one per entry for its CFDIs; the
            // output nests Poliza, then Transaccion, then Comprobantes.
            System.Data.DataTable vl_dtpoliza = (System.Data.DataTable)inicia("SELECT folio,fecha,concepto FROM " + m_tipopoliza + " WHERE anio=" + m_anio + " AND mes=" + m_mes, m_tipopoliza);

            for (int i = 0; i < vl_dtpoliza.Rows.Count; i++)
            {
                // The Poliza start tag is left open here; the entry count decides whether it
                // closes as an element with children or self-closes. Fecha is reformatted to ISO
                // form, so a stored 05/03/2024 in a day-first culture becomes "2024-03-05".
                vl_xml += "\n\n<Poliza Tipo=\"" + vl_tipopoliza + "\" Num=\"" + vl_dtpoliza.Rows[i]["folio"].ToString() + "\" Fecha=\"" + Convert.ToDateTime(vl_dtpoliza.Rows[i]["fecha"].ToString()).ToString("yyyy-MM-dd") + "\" Concepto=\"" + FormatoCadenaXML(vl_dtpoliza.Rows[i]["concepto"].ToString()) + "\"";
                // Entries are matched on the same year, month and folio. The table-name argument
                // only names the DataTable; the rows come from m_tipoasiento.
                System.Data.DataTable dtpolizas = (System.Data.DataTable)inicia("SELECT id,cuenta,concepto,cargo,abono,uuid,rfc FROM " + m_tipoasiento + " WHERE anio=" + m_anio + " AND mes=" + m_mes + " AND folio=" + vl_dtpoliza.Rows[i]["folio"].ToString(), "asientosdiario");
                if (dtpolizas.Rows.Count > 0)
                {
                    // With entries, the tag is closed with ">" and gets an explicit end tag after
                    // the loop. Without entries, it self-closes with "/>" so every Poliza stays
                    // balanced.
                    vl_xml += "  >";
                    for (int i1 = 0; i1 < dtpolizas.Rows.Count; i1++)
                    {
                        // Moneda is always MXN and TipCamb is always 0. Only Concepto is escaped
                        // here, while NumCta is inserted as stored. Amounts use the same
                        // two-decimal format as the balance export.
                        vl_xml += "\n<Transaccion NumCta=\"" + dtpolizas.Rows[i1]["cuenta"].ToString() + "\" Concepto=\"" + FormatoCadenaXML(dtpolizas.Rows[i1]["concepto"].ToString()) + "\" Debe=\"" + Convert.ToDecimal(dtpolizas.Rows[i1]["cargo"].ToString()).ToString("########0.00") + "\" Haber=\"" + Convert.ToDecimal(dtpolizas.Rows[i1]["abono"].ToString()).ToString("########0.00") + "\" Moneda=\"MXN\" TipCamb=\"0\"";

                        // CFDIs are found through the link table by entry id and by the
                        // policy-type letter, so an id shared across entry tables is told apart by
                        // the letter. The total and issuer RFC come from cfdis.
                        System.Data.DataTable vl_dtcfdis = (System.Data.DataTable)inicia("SELECT id,rfcemisor,total,cfdis.uuid from asientocfdis INNER JOIN cfdis ON asientocfdis.uuid=cfdis.uuid WHERE asiento=" + dtpolizas.Rows[i1]["id"].ToString() + " AND tipoasiento='" + vl_texto + "'", "asientocfdis");
                        if (vl_dtcfdis.Rows.Count > 0)
                        {
                            // Same open-or-self-close rule as Poliza: the Transaccion tag gets an
                            // end tag only when at least one Comprobantes element was written.
                            vl_xml += " >";
                            for (int i2 = 0; i2 < vl_dtcfdis.Rows.Count; i2++)
                            {
                                vl_xml += "\n<Comprobantes UUID_CFDI=\"" + FormatoCadenaXML(vl_dtcfdis.Rows[i2]["uuid"].ToString()) + "\" Monto=\"" + Convert.ToDecimal(vl_dtcfdis.Rows[i2]["total"].ToString()).ToString("########0.00") + "\" RFC=\"" + FormatoCadenaXML(vl_dtcfdis.Rows[i2]["rfcemisor"].ToString()) + "\"  />";
                            }
                            vl_xml += "\n</Transaccion>";
                        }
                        else { vl_xml += " />"; }
                    }
                    vl_xml += "\n</Poliza>";
                }
                else { vl_xml += "  />"; }
            }
            // Returns only the fragment of Poliza elements, or an empty string when the period has
            // no policies. The caller supplies the root element.
            return vl_xml;
        }
        // ---------------------------------------------------------------------------------------------

        // METODO PARA EXPORTAR ARCHIVO DE CUENTAS ------------------------------------------------------
        public static bool ExportarCuentas(string m_ruta, string m_nombrearchivo)
        {
            // Exports the chart of accounts, but only accounts whose code length matches level 1
            // or level 2; deeper accounts are left out. It returns true only when the zip was
            // written.
            bool retorno = false;
            //Obtenemos el rfc del contribuyente
            System.Data.DataTable vl_dtempresa = (System.Data.DataTable)function.inicia("SELECT * FROM empresa", "empresa");
            //Obtenemos la fecha del sistema
            System.Data.DataTable vl_dtperiodo = (System.Data.DataTable)function.inicia("SELECT * FROM opciones", "periodo");
            if (vl_dtempresa.Rows.Count > 0)
            {
                // An RFC that is empty or equal to "SIN RFC" counts as not registered, so this
                // returns false before any file is touched.
                if (vl_dtempresa.Rows[0]["rfc"].ToString() == "" || vl_dtempresa.Rows[0]["rfc"].ToString() == "SIN RFC")
                {
                    MessageBox.Show("No ha registrado el rfc de contribuyente.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return retorno;
                }
                //Obtenemos la lista de cuentas almacenadas en la BD.
                System.Data.DataTable vl_dtcuentas = (System.Data.DataTable)inicia("SELECT * FROM cuentas ORDER BY cuenta", "cuentas");
                string vl_rfc = vl_dtempresa.Rows[0]["rfc"].ToString();
                // nivel1 and nivel2 are the digit lengths of the two code segments, and an
                // account's level comes only from its code length. With nivel1 3 and nivel2 2,
                // "101" is level 1, "10101" is level 2 with SubCtaDe "101", and a seven-digit code
                // is skipped.
                int vl_nivel1 = Convert.ToInt32(vl_dtempresa.Rows[0]["nivel1"].ToString());
                int vl_nivel2 = Convert.ToInt32(vl_dtempresa.Rows[0]["nivel2"].ToString());
                string vl_anio = vl_dtperiodo.Rows[0]["anio"].ToString();
                string vl_mes;
                //si el mes seleccionado es menor a 10, le agregamos un "0" a la izquierda para hacerlo de dos digitos.
                if (Convert.ToInt32(vl_dtperiodo.Rows[0]["mes"]) < 10) { vl_mes = "0" + vl_dtperiodo.Rows[0]["mes"].ToString(); }
                else { vl_mes = vl_dtperiodo.Rows[0]["mes"].ToString(); }

                string vl_regcon = vl_dtcuentas.Rows.Count.ToString();
                //creamos un control para almacenar el texto.
                RichTextBox rt1 = new RichTextBox();
                
                //Agregamos los datos de la BD al control, ademas del encabezado y el pie de pagina.
                rt1.Text = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" +
                           "<catalogocuentas:Catalogo Version=\"1.1\" RFC=\"" + FormatoCadenaXML(vl_rfc) + "\" Mes=\"" + vl_mes + "\" Anio=\"" + vl_anio + "\" xsi:schemaLocation=\"www.sat.gob.mx/esquemas/ContabilidadE/1_1/CatalogoCuentas http://www.sat.gob.mx/esquemas/ContabilidadE/1_1/CatalogoCuentas/CatalogoCuentas_1_1.xsd\" xmlns:catalogocuentas=\"www.sat.gob.mx/esquemas/ContabilidadE/1_1/CatalogoCuentas\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">\n";
                string vl_cuenta;
                // Each account produces at most one Ctas element; codes whose length matches
                // neither level produce nothing.
                for (int i = 0; i < vl_dtcuentas.Rows.Count; i++)
                {
                    vl_cuenta = vl_dtcuentas.Rows[i]["cuenta"].ToString();
                    //Si es nivel 1
                    if (vl_cuenta.Length == vl_nivel1)
                    {
                        rt1.Text += "<catalogocuentas:Ctas CodAgrup=\"" + vl_dtcuentas.Rows[i]["codigoagrupador"].ToString() + "\" NumCta=\"" + FormatoCadenaXML(vl_dtcuentas.Rows[i]["cuenta"].ToString()) + "\" Desc=\"" + FormatoCadenaXML(vl_dtcuentas.Rows[i]["descripcion"].ToString()) + "\" Nivel=\"1\" Natur=\"" + vl_dtcuentas.Rows[i]["naturaleza"].ToString() + "\" />\n";
                    }
                    //si es nivel 2
                    else if (vl_cuenta.Length == (vl_nivel1 + vl_nivel2))
                    {
                        // The parent code is always the first nivel1 characters of the child. The
                        // parent itself does not have to exist in the table for the element to be
                        // written.
                        rt1.Text += "<catalogocuentas:Ctas CodAgrup=\"" + vl_dtcuentas.Rows[i]["codigoagrupador"].ToString() + "\" NumCta=\"" + FormatoCadenaXML(vl_dtcuentas.Rows[i]["cuenta"].ToString()) + "\" Desc=\"" + FormatoCadenaXML(vl_dtcuentas.Rows[i]["descripcion"].ToString()) + "\" SubCtaDe=\"" + FormatoCadenaXML(vl_cuenta.Substring(0, vl_nivel1)) + "\" Nivel=\"2\" Natur=\"" + vl_dtcuentas.Rows[i]["naturaleza"].ToString() + "\" />\n";
                    }
                }
                // The closing tag is appended without a trailing newline; WriteAllLines adds one
                // when writing the file.
                rt1.Text += "</catalogocuentas:Catalogo>";
                //Generamos el XML  
                try
                {
                    // Same temporary-file and zip sequence as the other exports; the temporary
                    // file is deleted afterwards in every case.
                    File.WriteAllLines(Globales.DirectorioActual + "\\" + m_nombrearchivo + ".xml", rt1.Lines, Encoding.UTF8);

                    ZipOutputStream s = new ZipOutputStream(File.Create(m_ruta + "\\" + m_nombrearchivo + ".zip"));
                    FileInfo fi = new FileInfo(Globales.DirectorioActual + "\\" + m_nombrearchivo + ".xml");
                    ZipEntry entry = new ZipEntry(fi.Name);
                    FileStream fs = File.OpenRead(Globales.DirectorioActual + "\\" + m_nombrearchivo + ".xml");
                    byte[] buffer = new byte[Convert.ToInt32(fs.Length)];
                    fs.Read(buffer, 0, (int)fs.Length);
                    entry.DateTime = fi.LastWriteTime;
                    entry.Size = fs.Length;
                    fs.Close();
                    s.PutNextEntry(entry);
                    s.Write(buffer, 0, buffer.Length);
                    s.Finish();
                    s.Close();

                    MessageBox.Show("Se exportó con éxito.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    retorno = true;
                }
                catch (Exception er)
                {
                    MessageBox.Show(er.Message);
                }
                if (File.Exists(Globales.DirectorioActual + "\\" + m_nombrearchivo + ".xml")) { File.Delete(Globales.DirectorioActual + "\\" + m_nombrearchivo + ".xml"); }
            }
            else { MessageBox.Show("No ha registrado el rfc de contribuyente.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            return retorno;
        }
        // ---------------------------------------------------------------------------------------------

        public static bool CargarSaldosIniciales(string m_anio, string m_mes)
        {
            // Copies the previous month's positive closing balances into the initial balance of
            // m_anio/m_mes. Month 13 reads December of the same year; any other month reads one
            // month back, so "1/1/2024" reads December 2023. The date text is built as
            // day/month/year and parsed with the current culture.
            string vl_periodo;
            DateTime vl_fechamska;
            //Primero verificamos el mes
            if (Convert.ToInt32(m_mes) == 13) { vl_fechamska = Convert.ToDateTime("1/12/" + m_anio); }
            else
            {
                vl_periodo = "1/" + m_mes + "/" + m_anio;
                vl_fechamska = Convert.ToDateTime("1/" + m_mes + "/" + m_anio);
                //Obtenemos la fecha restando un mes a la fecha almacenada en vl_periodo
                vl_fechamska = vl_fechamska.AddMonths(-1);
            }
            // Year and month are taken from the shifted date, unpadded, for example "2023" and
            // "12"; they are used only in the SQL filter.
            string vl_anio = vl_fechamska.Year.ToString();
            string vl_mes = vl_fechamska.Month.ToString();
            //Iniciamos la transaccion
            TransactionGlobal vm_transaccion = new TransactionGlobal();
            //realizamos una consulta para saber si tenemos cuentas en el mes inmediato anterior
            System.Data.DataTable vl_dt1;
            //En caso de no iniciar la transaccion, devolvemos falso
            if (!vm_transaccion.BeginTransaction()) { return false; }
            else {
                // Only rows with saldo greater than 0 are carried forward, so accounts with a zero
                // or negative close keep whatever inicial they already have.
                vl_dt1 = vm_transaccion.EjecutaSelectTransaction("SELECT * from saldos where anio=" + vl_anio + " AND mes=" + vl_mes + " AND saldo>0", "saldos");
                if (vl_dt1 != null)
                {
                    System.Data.DataTable vl_dt2;
                    // For each account, a missing target row is inserted with only inicial set; an
                    // existing one gets inicial updated, which touches every row matching the
                    // year, month and account.
                    foreach (System.Data.DataRow dr in vl_dt1.Rows)
                    {
                        vl_dt2 = vm_transaccion.EjecutaSelectTransaction("SELECT * from saldos where anio=" + m_anio + " AND mes=" + m_mes + " AND cuenta='" + FormatoCadenaSQL(dr["cuenta"].ToString()) + "'", "saldos");
                        if (vl_dt2 != null)
                        {
                            if (vl_dt2.Rows.Count == 0)
                            {
                                //Insertamos los datos en la tabla saldos
                                if (!vm_transaccion.EjecutaCommandTransaction("INSERT INTO saldos (anio, mes, cuenta, inicial) VALUES ('" + m_anio + "','" + m_mes + "','" + FormatoCadenaSQL(dr["cuenta"].ToString()) + "','" + dr["saldo"] + "')")) { return false; }
                            }
                            else {
                                if (!vm_transaccion.EjecutaCommandTransaction("UPDATE saldos SET inicial='" + dr["saldo"].ToString() + "' WHERE anio=" + m_anio + " AND mes=" + m_mes + " AND cuenta='" + FormatoCadenaSQL(dr["cuenta"].ToString()) + "'")) { return false; }
                            }
                        }
                    }
                }
                else { return false; }
                // The commit is reached only when every command succeeded; the first failure
                // returns false without it. The commit result is also the method's result.
                if (vm_transaccion.CommitTransaction()) { return true; }
                else { return false; }
            }
        }

        public static bool CargarSaldosIniciales2(string m_anio, string m_mes, bool m_mes_trece)
        {
            // Carries balances into m_anio/m_mes from month 12 or 13 of the year of the preceding
            // month, chosen by m_mes_trece. For m_mes 1 of 2024 the source is 2023 month 12, or 13
            // with the flag; for m_mes 5 of 2024 it is 2024 month 12 or 13.
            string vl_periodo;
            DateTime vl_fechamska;
            //Primero verificamos el mes
            vl_periodo = "1/" + m_mes + "/" + m_anio;
            vl_fechamska = Convert.ToDateTime("1/" + m_mes + "/" + m_anio);
            //Obtenemos la fecha restando un mes a la fecha almacenada en vl_periodo
            vl_fechamska = vl_fechamska.AddMonths(-1);
            string vl_anio = vl_fechamska.Year.ToString(); 
            string vl_mes = vl_fechamska.Month.ToString();
             
            // Both branches assign the same year; only the source month differs.
            if (m_mes_trece) { vl_anio = vl_fechamska.Year.ToString(); vl_mes = "13"; }
            else { vl_anio = vl_fechamska.Year.ToString(); vl_mes = "12"; }
                                                                               
            //Iniciamos la transaccion
            TransactionGlobal vm_transaccion = new TransactionGlobal();
            //realizamos una consulta para saber si tenemos cuentas en el mes inmediato anterior
            System.Data.DataTable vl_dt1;
            //En caso de no iniciar la transaccion, devolvemos falso
            if (!vm_transaccion.BeginTransaction()) { return false; }
            else
            {
                // The same positive-balance filter and insert-or-update steps as
                // CargarSaldosIniciales follow, in the same transaction pattern.
                vl_dt1 = vm_transaccion.EjecutaSelectTransaction("SELECT * from saldos where anio=" + vl_anio + " AND mes=" + vl_mes + " AND saldo>0", "saldos");
                if (vl_dt1 != null)
                {
                    System.Data.DataTable vl_dt2;
                    foreach (System.Data.DataRow dr in vl_dt1.Rows)
                    {
                        vl_dt2 = vm_transaccion.EjecutaSelectTransaction("SELECT * from saldos where anio=" + m_anio + " AND mes=" + m_mes + " AND cuenta='" + FormatoCadenaSQL(dr["cuenta"].ToString()) + "'", "saldos");
                        if (vl_dt2 != null)
                        {
                            if (vl_dt2.Rows.Count == 0)
                            {
                                //Insertamos los datos en la tabla saldos
                                if (!vm_transaccion.EjecutaCommandTransaction("INSERT INTO saldos (anio, mes, cuenta, inicial) VALUES ('" + m_anio + "','" + m_mes + "','" + FormatoCadenaSQL(dr["cuenta"].ToString()) + "','" + dr["saldo"] + "')")) { return false; }
                            }
                            else
                            {
                                if (!vm_transaccion.EjecutaCommandTransaction("UPDATE saldos SET inicial='" + dr["saldo"].ToString() + "' WHERE anio=" + m_anio + " AND mes=" + m_mes + " AND cuenta='" + FormatoCadenaSQL(dr["cuenta"].ToString()) + "'")) { return false; }
                            }
                        }
                    }
                }
                else { return false; }
                // Returns the commit result; any earlier failure returns false before the commit.
                if (vm_transaccion.CommitTransaction()) { return true; }
                else { return false; }
            }
        }

        /// <summary>
        /// Recomputes cargos, abonos and saldo in saldos for one period inside a transaction. Every
        /// write is queued and run only after all reads, so the calculations see the table as it
        /// was before this run.
        /// </summary>
        public static bool CalBalanzaPeriodo(string m_anio, string m_mes)
        {
            //Iniciamos la transaccion
            TransactionGlobal vm_transaccion = new TransactionGlobal();
            //En caso de no iniciar la transaccion, devolvemos falso
            if (!vm_transaccion.BeginTransaction()) { return false; }
            else {
                // Per-account totals from the three entry tables; an account can appear in any or
                // all of them.
                System.Data.DataTable vl_dtasig = vm_transaccion.EjecutaSelectTransaction("SELECT cuenta, Sum(cargo) as sumacargo, Sum(abono) as sumaabono FROM asientosdiario WHERE anio=" + m_anio + " AND mes=" + m_mes + " GROUP BY cuenta", "asientosdiarios");
                System.Data.DataTable vl_dtasig2 = vm_transaccion.EjecutaSelectTransaction("SELECT cuenta, Sum(cargo) as sumacargo, Sum(abono) as sumaabono FROM asientosingreso WHERE anio=" + m_anio + " AND mes=" + m_mes + " GROUP BY cuenta", "asientosingreso");
                System.Data.DataTable vl_dtasig3 = vm_transaccion.EjecutaSelectTransaction("SELECT cuenta, Sum(cargo) as sumacargo, Sum(abono) as sumaabono FROM asientosegreso WHERE anio=" + m_anio + " AND mes=" + m_mes + " GROUP BY cuenta", "asientosegreso");
                //Creamos un datatable con el que trabajaremos para sumar las 3 tablas
                System.Data.DataTable vl_dt = vl_dtasig.Copy();
                // Existing saldos rows for the period are joined with cuentas to get each
                // account's naturaleza. A saldos row whose account is missing from cuentas is left
                // out of this set.
                System.Data.DataTable vl_saldos = vm_transaccion.EjecutaSelectTransaction("SELECT cuentas.cuenta, naturaleza, saldos.inicial, saldos.cargos, saldos.abonos, saldos.saldo FROM cuentas INNER JOIN  saldos ON cuentas.cuenta=saldos.cuenta WHERE anio=" + m_anio + " AND mes=" + m_mes, "saldos");


                // Merges the ingreso totals into a copy of the diario totals by account. For
                // example, diario cargo 100 plus ingreso cargo 50 gives 150 for that account, and
                // an account seen only in ingreso gets a new row.
                foreach (DataRow dr in vl_dtasig2.Rows)
                {
                    DataRow[] dataRowsEncontrados = vl_dt.Select("cuenta='" + dr["cuenta"].ToString() + "'");
                    if(dataRowsEncontrados.Length > 0) {
                        dataRowsEncontrados[0]["sumacargo"] = Convert.ToDecimal(dataRowsEncontrados[0]["sumacargo"].ToString()) + Convert.ToDecimal(dr["sumacargo"].ToString());
                        dataRowsEncontrados[0]["sumaabono"] = Convert.ToDecimal(dataRowsEncontrados[0]["sumaabono"].ToString()) + Convert.ToDecimal(dr["sumaabono"].ToString());
                    }
                    else {
                        DataRow fila = vl_dt.NewRow();
                        fila["cuenta"] = dr["cuenta"].ToString();
                        fila["sumacargo"] = Convert.ToDecimal(dr["sumacargo"].ToString());
                        fila["sumaabono"] = Convert.ToDecimal(dr["sumaabono"].ToString());
                        vl_dt.Rows.Add(fila);
                    }
                }

                // Merges the egreso totals the same way, so the copy now holds combined totals per
                // account across all three tables.
                foreach (DataRow dr in vl_dtasig3.Rows)
                {
                    DataRow[] dataRowsEncontrados = vl_dt.Select("cuenta='" + dr["cuenta"].ToString() + "'");
                    if (dataRowsEncontrados.Length > 0){
                        dataRowsEncontrados[0]["sumacargo"] = Convert.ToDecimal(dataRowsEncontrados[0]["sumacargo"].ToString()) + Convert.ToDecimal(dr["sumacargo"].ToString());
                        dataRowsEncontrados[0]["sumaabono"] = Convert.ToDecimal(dataRowsEncontrados[0]["sumaabono"].ToString()) + Convert.ToDecimal(dr["sumaabono"].ToString());
                    }
                    else {
                        DataRow fila = vl_dt.NewRow();
                        fila["cuenta"] = dr["cuenta"].ToString();
                        fila["sumacargo"] = Convert.ToDecimal(dr["sumacargo"].ToString());
                        fila["sumaabono"] = Convert.ToDecimal(dr["sumaabono"].ToString());
                        vl_dt.Rows.Add(fila);
                    }
                }
                List<string> vl_inserta = new List<string>();
                //Actualizamos la tabla de saldos
                for (int rAsig = 0; rAsig < vl_dt.Rows.Count; rAsig++)
                {
                    // For accounts with a saldos row, naturaleza A gives inicial minus cargos plus
                    // abonos, and D gives inicial plus cargos minus abonos. Inicial 1000, cargos
                    // 200 and abonos 50 give 850 for A and 1150 for D; any other value leaves
                    // saldo 0.
                    DataRow[] dataRowsEncontrados = vl_saldos.Select("cuenta='" + vl_dt.Rows[rAsig]["cuenta"].ToString() + "'");
                    Decimal vl_saldo = new Decimal(0);
                    if (dataRowsEncontrados.Length > 0)
                    {
                        if (dataRowsEncontrados[0]["naturaleza"].ToString() == "A") { vl_saldo = Convert.ToDecimal(dataRowsEncontrados[0]["inicial"].ToString()) - Convert.ToDecimal(vl_dt.Rows[rAsig]["sumacargo"].ToString()) + Convert.ToDecimal(vl_dt.Rows[rAsig]["sumaabono"].ToString()); }
                        if (dataRowsEncontrados[0]["naturaleza"].ToString() == "D") { vl_saldo = Convert.ToDecimal(dataRowsEncontrados[0]["inicial"].ToString()) + Convert.ToDecimal(vl_dt.Rows[rAsig]["sumacargo"].ToString()) - Convert.ToDecimal(vl_dt.Rows[rAsig]["sumaabono"].ToString()); }
                        vl_inserta.Add("UPDATE saldos SET cargos=" + Convert.ToDecimal(vl_dt.Rows[rAsig]["sumacargo"].ToString()) + ", abonos=" + Convert.ToDecimal(vl_dt.Rows[rAsig]["sumaabono"].ToString()) + ", saldo=" + vl_saldo.ToString() + " WHERE anio=" + m_anio + " AND mes=" + m_mes + " AND cuenta='" + FormatoCadenaSQL(dataRowsEncontrados[0]["cuenta"].ToString()) + "'");
                    }
                    else {
                        // Accounts with movements but no saldos row get an INSERT with inicial 0.
                        // Their naturaleza comes from cuentas; when the account is absent it stays
                        // empty, and saldo stays 0.
                        string vl_naturaleza = "";
                        System.Data.DataTable dt = vm_transaccion.EjecutaSelectTransaction("SELECT naturaleza FROM cuentas WHERE cuenta='" + FormatoCadenaSQL(vl_dt.Rows[rAsig]["cuenta"].ToString()) + "'", "cuentas");
                        if (dt.Rows.Count > 0) { vl_naturaleza = dt.Rows[0]["naturaleza"].ToString(); }
                        if (vl_naturaleza == "A") { vl_saldo = new Decimal(0) - Convert.ToDecimal(vl_dt.Rows[rAsig]["sumacargo"].ToString()) + Convert.ToDecimal(vl_dt.Rows[rAsig]["sumaabono"].ToString()); }
                        else if (vl_naturaleza == "D") { vl_saldo = Convert.ToDecimal(vl_dt.Rows[rAsig]["sumacargo"].ToString()) - Convert.ToDecimal(vl_dt.Rows[rAsig]["sumaabono"].ToString()); }
                        //Insertamos los datos en la tabla saldos
                        vl_inserta.Add("INSERT INTO saldos (anio,mes,cuenta,inicial,cargos,abonos,saldo) VALUES ('" + m_anio + "','" + m_mes + "','" + FormatoCadenaSQL(vl_dt.Rows[rAsig]["cuenta"].ToString()) + "','0','" + Convert.ToDecimal(vl_dt.Rows[rAsig]["sumacargo"].ToString()) + "','" + Convert.ToDecimal(vl_dt.Rows[rAsig]["sumaabono"].ToString()) + "','" + vl_saldo.ToString() + "')");
                    }
                }

                //Verificamos que no hayan cuentas sin movimiento en la tabla saldos
                for (int rCuentas = 0; rCuentas < vl_saldos.Rows.Count; rCuentas++)
                {
                    // saldos rows with no movements this period are reset to cargos 0 and abonos 0
                    // with saldo equal to inicial, so rerunning after entries are deleted clears
                    // old totals.
                    DataRow[] dataRowsEncontrados = vl_dt.Select("cuenta='" + vl_saldos.Rows[rCuentas]["cuenta"].ToString() + "'");
                    Decimal vl_saldo = new Decimal(0);
                    if (dataRowsEncontrados.Length == 0)
                    {
                        vl_saldo = Convert.ToDecimal(vl_saldos.Rows[rCuentas]["inicial"].ToString());
                        vl_inserta.Add("UPDATE saldos SET cargos=0, abonos=0, saldo=" + vl_saldo.ToString() + " WHERE anio=" + m_anio + " AND mes=" + m_mes + " AND cuenta='" + FormatoCadenaSQL(vl_saldos.Rows[rCuentas]["cuenta"].ToString()) + "'");
                    }
                }

                //Insertamos los datos en las tablas correspondientes
                for (int rInserta = 0; rInserta < vl_inserta.Count; rInserta++)
                {
                    // Queued updates and inserts run in the order they were built. The first
                    // failure returns false without committing.
                    if (!vm_transaccion.EjecutaCommandTransaction(vl_inserta[rInserta])) { return false; }
                }

                //Si todo salio bien, efectuamos el cierre de la transaccion
                if (vm_transaccion.CommitTransaction()) { return true; }
                else { return false; }
            }            
        }

        public static string NaturalezaCuenta(string m_cuenta)
        {
            // Returns the account's naturaleza, or an empty string when the account is not found
            // or the query fails, because inicia returns an empty table on error. It runs outside
            // any transaction.
            string vl_naturaleza = "";
            System.Data.DataTable dt = (System.Data.DataTable)function.inicia("SELECT naturaleza FROM cuentas WHERE cuenta='"+ m_cuenta + "'", "cuentas");
            if (dt.Rows.Count > 0) { vl_naturaleza = dt.Rows[0]["naturaleza"].ToString(); }
            return vl_naturaleza;
        }

        public static bool ExportarDStoXML(DataSet m_dsrecibido, string m_rutaarchivo)
        {
            // Configurar los atributos del DataSet
            foreach (DataTable tbl in m_dsrecibido.Tables)
            {
                // Configurar los atributos de las tablas
                foreach (DataColumn col in tbl.Columns)
                {
                    // Configurar la columna como un atributo de XML
                    col.ColumnMapping = MappingType.Attribute;
                }
            }

            // First changes every column of every table in the caller's DataSet to attribute
            // mapping, a change that stays on that DataSet. The writer then emits UTF-8 with
            // two-space indentation and each attribute on its own line.
            XmlWriterSettings xs = new XmlWriterSettings();
            xs.Encoding = Encoding.UTF8;
            xs.Indent = true;
            xs.IndentChars = "  ";
            xs.NewLineOnAttributes = true;
            
            // Any failure to create or write the file is shown and turned into false; true means
            // WriteXml completed.
            try
            {
                using (XmlWriter w = XmlWriter.Create(m_rutaarchivo, xs))
                {
                    m_dsrecibido.WriteXml(w);
                    w.Close();
                }
                return true;
            }
            catch (Exception e)
            { MessageBox.Show("Error: " + e.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }
        }

        //Esta formato permite reemplazar todos los caracteres enlistados en texto, que este cargado en un campo para poder almacenar los datos correctamente.
        public static string FormatoCadenaXML(string m_texto)
        {
            string rtexto = "";
            rtexto = m_texto;
            // "&" must be replaced first; otherwise the ampersands in entities added by the later
            // replacements would be escaped again, and "<" would end as "&amp;lt;". Example:
            // A&B<"C" becomes A&amp;B&lt;&quot;C&quot;.
            rtexto = rtexto.Replace("&", "&amp;");//caracter & convertido en entidad.
            rtexto = rtexto.Replace("\"", "&quot;");//caracter " convertido en entidad.
            rtexto = rtexto.Replace("<", "&lt;");//caracter < convertido en entidad.
            rtexto = rtexto.Replace(">", "&gt;");//caracter > convertido en entidad.
            rtexto = rtexto.Replace("'", "&apos;");//caracter ' convertido en entidad.
            return rtexto;
        }

        public static string FormatoCadenaSQL(string m_texto)
        {
            string rtexto = "";
            rtexto = m_texto;
            // Doubles each single quote so the text can sit inside a '...' SQL literal, for
            // example O'Neil becomes O''Neil; no other character is changed.
            rtexto = rtexto.Replace("'", "''");//caracter ' convertido en '.
            return rtexto;
        }
        
        public static bool ExisteBaseDatos()
        {
            // Checks for the same file name in the same directory that conecta builds its
            // connection string from.
            return File.Exists(Globales.DirectorioActual + "\\mivitra.accdb");
        }
        
        public static bool NombreCarpetaValida(string m_nomcarpeta)
        {
            // The match is exact and case-sensitive against each entry of
            // Globales.CarpetasNoValidas, and the first match returns false.
            for (int rim = 0; rim < Globales.CarpetasNoValidas.Length; rim++)
            {
                if (m_nomcarpeta.Equals(Globales.CarpetasNoValidas[rim])) { return false; }
            }
            return true;
        }

        public static string FormatoFechaAccess(DateTimePicker m_timepickter)
        {
            // Builds year/month/day without zero padding, for example 5 March 2024 becomes
            // "2024/3/5".
            return (m_timepickter.Value.Year.ToString() + "/" + m_timepickter.Value.Month.ToString() + "/" + m_timepickter.Value.Day.ToString());
        }
       
        public static void FormatoPrecio(System.Object sender, KeyPressEventArgs e)
        {
            // KeyPress handler that lets through digits, control keys such as Backspace, and a
            // first '.'. Once the textbox text contains a dot, only digits and control keys pass.
            // sender must be a TextBox or the cast throws.
            if ((e.KeyChar == '.') | (char.IsControl(e.KeyChar)) | (char.IsDigit(e.KeyChar)))
            {
                if (((TextBox)sender).Text.Contains('.'))
                { if ((char.IsControl(e.KeyChar)) | (char.IsDigit(e.KeyChar))) { e.Handled = false; } else { e.Handled = true; } }
                else
                { e.Handled = false; }
            }
            else
            { e.Handled = true; }
        }

        //veridfica el valor que el usuario asigna
        public static void ValidaCampoFecha(ref TextBox TextBoxRecibido)
        {
            // Text is trimmed first, and an empty field is accepted unchanged.
            TextBoxRecibido.Text = TextBoxRecibido.Text.Trim();
            if (TextBoxRecibido.Text != "")
            {
                // Valid dates are rewritten as dd/MM/yyyy through analiza_fecha. If that rewrite
                // returns an empty string, the field keeps focus so the user can correct it.
                if (IsDate(TextBoxRecibido.Text))
                {
                    TextBoxRecibido.Text = analiza_fecha(TextBoxRecibido.Text);
                    if (TextBoxRecibido.Text == "") { TextBoxRecibido.Focus(); }
                }
                else
                {
                    // Invalid text is reported, cleared and refocused, so the field never keeps an
                    // unparseable date.
                    MessageBox.Show("Ingrese una fecha válida.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TextBoxRecibido.Text = "";
                    TextBoxRecibido.Focus();
                }
            }
        }

        public static void ValidaCampoInt(ref TextBox TextBoxRecibido)
        {
            TextBoxRecibido.Text = TextBoxRecibido.Text.Trim();
            if (TextBoxRecibido.Text != "")
            {
                try
                {
                    // The range check is done on a 64-bit value against Globales limits, and the
                    // accepted text is then rewritten through a 32-bit conversion, so "007"
                    // becomes "7". Any conversion exception is swallowed and leaves the trimmed
                    // text as it was.
                    if ((Convert.ToInt64(TextBoxRecibido.Text) < Globales.m_MinEnteroLong) || (Convert.ToInt64(TextBoxRecibido.Text) > Globales.m_MaxEnteroLong))
                    {
                        TextBoxRecibido.Text = "0";
                        MessageBox.Show("El valor ingresado sobrepasa los límites establecidos.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        TextBoxRecibido.Focus();
                    }
                    else { TextBoxRecibido.Text = Convert.ToInt32(TextBoxRecibido.Text).ToString(); }
                }
                catch (Exception) { }
            }
        }

        public static void ValidaCampoDecimal(ref TextBox TextBoxRecibido)
        {
            TextBoxRecibido.Text = TextBoxRecibido.Text.Trim();
            if (TextBoxRecibido.Text != "")
            {
                try
                {
                    // Out-of-range values become "0" with a message. Accepted values are rewritten
                    // with group separators and two decimals, so 1234567.891 shows as 1,234,567.89
                    // in a culture using comma grouping. Unparseable text is cleared.
                    if ((Convert.ToDecimal(TextBoxRecibido.Text) < Globales.m_MinMoneda) || (Convert.ToDecimal(TextBoxRecibido.Text) > Globales.m_MaxMoneda))
                    {
                        TextBoxRecibido.Text = "0";
                        MessageBox.Show("El valor ingresado sobrepasa los límites establecidos.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        TextBoxRecibido.Focus();
                    }
                    else { TextBoxRecibido.Text = Convert.ToDecimal(TextBoxRecibido.Text).ToString("########,0.00"); }
                }
                catch (Exception) { TextBoxRecibido.Text = ""; }
            }
        }

        public static void SoloEnteros(System.Object sender, KeyPressEventArgs e)
        {
            // Digits and control keys pass; any other key is blocked and a message is shown for
            // each keystroke.
            if (char.IsDigit(e.KeyChar) | char.IsControl(e.KeyChar)) { e.Handled = false; }
            else
            {
                e.Handled = true;
                MessageBox.Show("Este campo solo acepta números enteros.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        public static void SoloDecimales(System.Object sender, KeyPressEventArgs e)
        {
            // Same key rules as FormatoPrecio, but a letter or symbol also shows a message; a
            // second '.' is blocked silently because it falls in the first branch.
            if ((e.KeyChar == '.') | (char.IsControl(e.KeyChar)) | (char.IsDigit(e.KeyChar)))
            {
                if (((TextBox)sender).Text.Contains('.'))
                { if ((char.IsControl(e.KeyChar)) | (char.IsDigit(e.KeyChar))) { e.Handled = false; } else { e.Handled = true; } }
                else
                { e.Handled = false; }
            }
            else
            {
                e.Handled = true;
                MessageBox.Show("Este campo solo acepta números decimales.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    
        public static string obtener_serial()
        {
            string m_informacion_salida = "";
            try
            {
                // Builds a WMI path for the logical disk holding the current directory: a root
                // "C:\" becomes deviceid "C:". The result is the first three plus the last three
                // characters of the volume serial, or an empty string on any failure.
                DirectoryInfo d = new DirectoryInfo(Environment.CurrentDirectory);
                string driveSpec = String.Format("win32_logicaldisk.deviceid=\"{0}\"", d.Root.Name.Replace("\\", ""));
                ManagementObject disk = new ManagementObject(driveSpec);
                disk.Get();
                string serial = disk["VolumeSerialNumber"].ToString();

                m_informacion_salida = serial.Substring(0, 3) + serial.Substring(serial.Length - 3, 3);
            }
            catch (Exception) { }
            return m_informacion_salida;

        }
        public static string obtener6caracteresserie()
        {
            //Obtiene el serial del disco duro
            string m_informacion_salida = "";
            try
            {
                // Same query and six-character result as obtener_serial, including the empty
                // string returned on failure.
                DirectoryInfo d = new DirectoryInfo(Environment.CurrentDirectory);
                string driveSpec = String.Format("win32_logicaldisk.deviceid=\"{0}\"", d.Root.Name.Replace("\\", ""));
                ManagementObject disk = new ManagementObject(driveSpec);
                disk.Get();
                string serial = disk["VolumeSerialNumber"].ToString();

                m_informacion_salida = serial.Substring(0, 3) + serial.Substring(serial.Length - 3, 3);
            }
            catch (Exception) { }
            return m_informacion_salida;
        }

        public static bool guarda_activacion(string registro, string activacion, string cadena)
        {
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine;
            try
            {
                // Opens the product key under HKEY_LOCAL_MACHINE for writing. The SHA-1 of cadena
                // is 40 hex characters, and its first 16 must equal activacion; if they do,
                // "serie" is stored as registro followed by the hash's last 16 characters.
                key = key.OpenSubKey(@"SOFTWARE\GARLEVO\" + Globales.nombre_registro, true);
                string resultado = GetSHA1(cadena);
                if (resultado.Substring(0, 16) == activacion)
                {
                    key.SetValue("serie", (registro + resultado.Substring(resultado.Length - 16, 16)), Microsoft.Win32.RegistryValueKind.String);
                    return true;
                }
                else
                { return false; }
            }
            catch (Exception)
            {
                // Any exception, including a missing key that leaves the handle null, is reported
                // as a permission problem and returns false.
                MessageBox.Show("Se requieren permisos de administrador para continuar el proceso");
                return false;
            }
        }

        public static bool valida_codigo(string cadena)
        {
            string juntos;
            // A stored code has a 12-character installation stamp followed by a 16-character
            // check. The check is recomputed as the last 16 hex characters of a SHA-1 over
            // Globales values, "20", the reversed stamp and the disk-serial fragment, so a code
            // only validates on the same volume.
            if (cadena.Length >= 28)
            {
                juntos = Globales.nombre_producto + Globales.mp_version + "20" + function.invierte_cadena(cadena.Substring(0, 12)) + function.obtener_serial() + Globales.mp_clave + Globales.mp_propietario + Globales.mp_cadenaserie1 + Globales.mp_cadenaserie2;
                juntos = GetSHA1(juntos);
                if (cadena.Substring(12, 16) == juntos.Substring(juntos.Length - 16, 16))
                { return true; }
                else
                { return false; }
            }
            else
            { return false; }
        }

        public static void valida_registros()
        {
            //Verificamos la activacion almacenada en el registro.
            Microsoft.Win32.RegistryKey RK = Microsoft.Win32.Registry.LocalMachine;
            Microsoft.Win32.RegistryKey RK2;
            string instalacion;
            instalacion = function.invierte_cadena(System.DateTime.Now.ToString("yyMMddhhmmss"));
            bool activado = false;
            RK2 = RK;

            // RK moves to SOFTWARE for a later CreateSubKey, while RK2 opens the full product path
            // from the machine root that it copied earlier.
            try { RK = RK.OpenSubKey("SOFTWARE",true);
             RK2 = RK2.OpenSubKey(@"SOFTWARE\GARLEVO\" + Globales.nombre_registro, true);
            }
            catch (Exception) 
            {
                MessageBox.Show("Se requieren permisos de administrador para continuar el proceso");
                return;
            }

            // On first run the key is created and seeded with the fresh stamp; activado stays
            // false, so the activation form follows.
            if (RK2 == null){
                try
                { RK2 = RK.CreateSubKey("GARLEVO\\" + Globales.nombre_registro);
                  RK2.SetValue("serie", instalacion, Microsoft.Win32.RegistryValueKind.String);
                }
                catch (Exception) 
                {
                    MessageBox.Show("Se requieren permisos de administrador para continuar el proceso");
                    return;
                }
            }
            else
            {
                string[] lista;
                lista = RK2.GetValueNames();
                // Only a value named "serie" is examined. If the key exists without it, nothing is
                // stored and the form shows the fresh, unsaved stamp.
                for (int i = 0; i < lista.Length; i++)
                {
                    if (lista[i] == "serie")
                    {
                        //se valida que la fecha almacenada sea correcta
                        activado = comprueba_fecha(RK2.GetValue("serie").ToString());
                        if (activado == false)
                        {
                            try
                            { RK2.SetValue("serie", instalacion, Microsoft.Win32.RegistryValueKind.String);
                            }
                            catch (Exception) 
                            {
                                MessageBox.Show("Se requieren permisos de administrador para continuar el proceso");
                                return;
                            }
                        } //Si la fecha es cierta entonces continua y valida la serie 
                        else
                        {
                            // A valid date with an invalid code keeps the value when it is exactly
                            // 12 characters, that is a bare stamp, and replaces anything else with
                            // a fresh stamp. A valid code sets Globales.mp_activado.
                            activado = valida_codigo(RK2.GetValue("serie").ToString());
                            //Si la serie no es valida se valida si cuenta con 12 catacteres
                            if (activado == false)
                            {
                                if (RK2.GetValue("serie").ToString().Length != 12)
                                {
                                    try
                                    { RK2.SetValue("serie", instalacion, Microsoft.Win32.RegistryValueKind.String);
                                    } 
                                    catch (Exception) 
                                    {
                                        MessageBox.Show("Se requieren permisos de administrador para continuar el proceso");
                                        return;
                                    }
                                }
                            }
                            else
                            { Globales.mp_activado = true; }
                        }
                        // The installation code shown to the user becomes the first 12 characters
                        // actually stored, so it matches what valida_codigo will reverse later.
                        instalacion = RK2.GetValue("serie").ToString().Substring(0, 12);
                    }
                }
            }

            // The activation form is shown modally whenever validation did not succeed, with the
            // installation code passed in before ShowDialog.
            if (activado == false)
            {
                formActivacion form = new formActivacion();
                form.mp_instalacion = instalacion;
                form.ShowDialog();
            }
        }

        public static bool comprueba_fecha(string m_entrada)
        {
            //Comprueba que la fecha sea valida y que sea correcta
            if (m_entrada.Length >= 12)
            {
                string entrada;
                entrada = function.invierte_cadena(m_entrada.Substring(0, 12));
                entrada = "20" + entrada;
                try
                {
                    System.DateTime.Parse(entrada.Substring(6, 2) + "/" + entrada.Substring(4, 2) + "/" + entrada.Substring(0, 4));
                    if (Convert.ToInt16(entrada.Substring(8, 2)) <= 12 && Convert.ToInt16(entrada.Substring(10, 2)) < 60 && Convert.ToInt16(entrada.Substring(12, 2)) < 60)
                    {
                        return true;
                    }
                    else
                    { return false; }
                }
                catch (Exception) { return false; }
            }
            else
            { return false; }

        }

        public static int SumarMeses(string m_fecha1, string m_fecha2)
        {
            int ano1;
            int mes1;
            int ano2;
            int mes2;
            int mt;

            // Both arguments must start with yyyyMM. The count is inclusive: 202311 to 202402
            // gives 12 + (2 - 11) + 1 = 4, and 202403 to 202405 gives 3. When the second year is
            // not greater, only the months are compared.
            mt = 0;
            ano1 = Convert.ToInt32(m_fecha1.Substring(0, 4));
            mes1 = Convert.ToInt32(m_fecha1.Substring(4, 2));
            ano2 = Convert.ToInt32(m_fecha2.Substring(0, 4));
            mes2 = Convert.ToInt32(m_fecha2.Substring(4, 2));

            if (ano2 > ano1) { mt = ((ano2 - ano1) * 12) + (mes2 - mes1) + 1; }
            else { mt = (mes2 - mes1) + 1; }
            return mt;
        }

        public static string letras_mes(int x_mes)
        {
            string x_salida;
            // Returns the Spanish month name for 1 to 12 and an empty string for any other number.
            switch (x_mes)
            {
                case 1: x_salida = "Enero"; break;
                case 2: x_salida = "Febrero"; break;
                case 3: x_salida = "Marzo"; break;
                case 4: x_salida = "Abril"; break;
                case 5: x_salida = "Mayo"; break;
                case 6: x_salida = "Junio"; break;
                case 7: x_salida = "Julio"; break;
                case 8: x_salida = "Agosto"; break;
                case 9: x_salida = "Septiembre"; break;
                case 10: x_salida = "Octubre"; break;
                case 11: x_salida = "Noviembre"; break;
                case 12: x_salida = "Diciembre"; break;
                default: x_salida = ""; break;
            }
            return x_salida;
        }

        public static System.DateTime ConvertToDateTime(string m_fecha)
        {
            // Always parses with es-MX rules whatever the machine culture is, so "05/03/2024" is 5
            // March. Bad text throws FormatException to the caller.
            System.DateTime aDate = DateTime.Parse(m_fecha, System.Globalization.CultureInfo.GetCultureInfo("es-MX"), System.Globalization.DateTimeStyles.None);
            return aDate;
        }
       
        public static bool IsDate(string texto) 
        {
            try
            {
                // Uses the current culture. If that fails, an 11-character text with "MAR" at
                // positions 3 to 5, such as "05/MAR/2024", is still reported as a date;
                // cambia_formato and cadenaafecha apply a matching fallback.
                DateTime Fec = Convert.ToDateTime(texto); 
                return true; 
            }
            catch 
            {
                //Si presenta el error provocado por el mes marzo
                if (texto.Length == 11)
                { 
                    if (texto.Substring(3, 3).ToUpper() == "MAR") { return true; }
                    else { return false; }
                }
                else { return false; } 
            }
        }
        public static string GetSHA1(string str)
        {
            // Hashes the ASCII bytes of str, so any non-ASCII character is hashed as '?'. The
            // result is always 40 lowercase hex characters.
            SHA1 sha1 = SHA1.Create();
            ASCIIEncoding encoding = new ASCIIEncoding();
            byte[] stream = null;
            StringBuilder sb = new StringBuilder();
            stream = sha1.ComputeHash(encoding.GetBytes(str));
            for (int i = 0; i < stream.Length; i++) sb.AppendFormat("{0:x2}", stream[i]);
            return sb.ToString();
        }

        public static bool ValidaSeries(string x_version, string x_propietario, string x_clave, string x_serie1, string x_serie2, string x_serie3, string x_serie4)
        {
            string x_salida;
            string x_serie = "";
            string x_resultado = "";
            int rin = 0;

            // Interleaves the characters of the two Globales strings, which needs the second to be
            // at least as long as the first, then reverses the result: "abc" and "xyz" give
            // "axbycz", then "zcybxa".
            for (rin = 0; rin < Globales.mp_cadenaserie1.Length; rin++)
            { x_serie += Globales.mp_cadenaserie1.Substring(rin,1) + Globales.mp_cadenaserie2.Substring(rin,1); }

            for (rin = 0; rin < Globales.mp_cadenaserie1.Length * 2; rin++)
            { x_resultado += x_serie.Substring((Globales.mp_cadenaserie1.Length * 2) - 1 - rin, 1); }
            // The four 5-character pieces at offsets 0, 10, 20 and 30 of the 40-character hash
            // must all equal the four supplied series.
            x_salida = GetSHA1(x_resultado + x_version + x_propietario + x_clave);
            if (x_serie1 == x_salida.Substring(0, 5) && x_serie2 == x_salida.Substring(10, 5) && x_serie3 == x_salida.Substring(20, 5) && x_serie4 == x_salida.Substring(30, 5))
            { return true; }
            else
            { return false; }
        }

        public static int CalculaSerie(string r_propietario, string r_clave, string r_version)
        {
            int temporal;

            // Sums the ASCII codes of the trimmed owner and multiplies by 10, adds the codes of
            // the key, the version and a fixed program-name literal, then multiplies by 201. Owner
            // "A" (65), key "B" (66) and version "1" (49) give (650 + 66 + 49 + literal sum) *
            // 201.
            temporal = 0;

            r_propietario = r_propietario.Trim();
            for (int rin = 0; rin < r_propietario.Length; rin++)
            {
                temporal += System.Text.Encoding.ASCII.GetBytes((string)r_propietario)[rin];
            }

            temporal = temporal * 10;

            r_clave = r_clave.Trim();
            for (int rin = 0; rin < r_clave.Length; rin++)
            {
                temporal += System.Text.Encoding.ASCII.GetBytes((string)r_clave)[rin];
            }

            r_version = r_version.Trim();
            for (int rin = 0; rin < r_version.Length; rin++)
            {
                temporal += System.Text.Encoding.ASCII.GetBytes((string)r_version)[rin];
            }
            //Nombre del programa
            for (int rin = 0; rin < "MIVITRA".Length; rin++)
            {
                temporal += System.Text.Encoding.ASCII.GetBytes((string)"MIVITRA")[rin];
            }

            temporal = temporal + (temporal * 200);

            return temporal;
        }

        public static string Codifica(string texto)
        {
            string temporal = "";
            int caracter = 0;

            //Si el texto contiene mas de 10 caracteres lo corta
            //Si el texto es menor a 10 lo expande
            if (texto.Length != 10)
            {
                if (texto.Length < 10)
                {
                    string espacios = "";
                    for (int rin = 0; rin < 10 - texto.Length; rin++) espacios += " ";
                    texto += espacios;
                }
                else
                {
                    texto = texto.Substring(texto.Length - 10, 10);
                }
            }

            //Reversa el texto
            char[] cadena2 = texto.ToCharArray();
            Array.Reverse(cadena2);
            texto = new string(cadena2);

            for (int rin = 0; rin < texto.Length; rin++)
            {
                caracter = System.Text.Encoding.ASCII.GetBytes((string)texto)[rin];
                temporal += System.Convert.ToChar(caracter + 1).ToString();
            }
            return temporal;
        }

        public static string Decodifica(string texto)
        {
            //Descripta el tecto     
            string temporal = "";
            int caracter = 0;
            // Reverses Codifica: shifts each code down by one, reverses, and cuts at the first
            // space. "!!!!!!!!CB" becomes "AB        " and then "AB". Original text with an inner
            // space is therefore cut at that space.
            for (int rin = 0; rin < texto.Length; rin++)
            {
                caracter = System.Text.Encoding.ASCII.GetBytes((string)texto)[rin];
                temporal += System.Convert.ToChar(caracter - 1).ToString();
            }
            //Realiza una reversa del texto
            char[] cadena2 = temporal.ToCharArray();
            Array.Reverse(cadena2);
            texto = new string(cadena2);

            //Buscamos si el texto contiene espacios
            int positionSpaces = texto.IndexOf(" ");
            //Encontro espacios
            if (positionSpaces >= 0)
            {
                temporal = texto.Substring(0, texto.IndexOf(" "));
            }
            else { temporal = texto; }
            return temporal;
        }

        // CODIFICACIÓN Y DECODIFICACIÓN DEL CODIGO DE CAJA
        public static string CodificaCajon(string texto)
        {
            // Pads to exactly 3 characters with trailing spaces, or keeps the first 3; "7" becomes
            // "7  " and "ABCD" becomes "ABC".
            string temporal = texto;

            //Corta el texto en 3 caracteres por la izquierda
            if (texto.Length != 3)
            {
                if (texto.Length < 3)
                {
                    string espacios = "";
                    for (int rin = 0; rin < 3 - texto.Length; rin++) espacios += " ";
                    temporal = texto + espacios;
                }
                //en caso contrario lo corta a 3
                else
                {
                    temporal = texto.Substring(0, 3);
                }
            }

            return temporal;
        }

        public static string DecodificaCajon(string texto)
        {
            string temporal = "";
            // Cuts at the first space, so a padded "7  " returns "7"; text without spaces is
            // returned whole.
            if (texto.IndexOf(" ") >= 0) { temporal = texto.Substring(0, texto.IndexOf(" ")); }
            else { temporal = texto; }
            return temporal;
        }
        public static string guardaportapapeles(string codigo, string descripcion, string cantidad, string descuento, string importe, string precio_lista, string caducidad, string costo_promedio, string iva)
        {
            // Packs nine fields into one fixed-width record. Each field is padded with trailing
            // spaces or cut to its leftmost characters. The widths are 16, 50, 9, 4, 11, 10, 11,
            // 14 and 2, so every result is 127 characters long, and a field's position is the sum
            // of the widths before it.
            string datos = "";
            string espacios;
            //Código ----------------------------------------------------------------- 16 caracteres
            if (codigo.Length != 16)
            {
                if (codigo.Length < 16)
                {
                    espacios = "";
                    for (int rin = 0; rin < 16 - codigo.Length; rin++) espacios += " ";
                    datos = datos + codigo + espacios;
                }
                else
                {
                    // A longer code keeps only its first 16 characters; the same left-keeping cut
                    // applies to every later field.
                    datos = datos + codigo.Substring(0, 16);
                }
            }
            else { datos = datos + codigo; }
            //descripcion -------------------------------------------------------------- 50 Carcateres
            if (descripcion.Length != 50)
            {
                if (descripcion.Length < 50)
                {
                    espacios = "";
                    for (int rin = 0; rin < 50 - descripcion.Length; rin++) espacios += " ";
                    datos = datos + descripcion + espacios;
                }
                else
                {
                    datos = datos + descripcion.Substring(0, 50);
                }
            }
            else { datos = datos + descripcion; }
            //cantidad ------------------------------------------------------------------- 9 caracteres
            if (cantidad.Length != 9)
            {
                if (cantidad.Length < 9)
                {
                    espacios = "";
                    for (int rin = 0; rin < 9 - cantidad.Length; rin++) espacios += " ";
                    datos = datos + cantidad + espacios;
                }
                else
                {
                    datos = datos + cantidad.Substring(0, 9);
                }
            }
            else { datos = datos + cantidad; }
            //descuento ------------------------------------------------------------------ 4 caracteres
            if (descuento.Length != 4)
            {
                if (descuento.Length < 4)
                {
                    espacios = "";
                    for (int rin = 0; rin < 4 - descuento.Length; rin++) espacios += " ";
                    datos = datos + descuento + espacios;
                }
                else
                {
                    datos = datos + descuento.Substring(0, 4);
                }
            }
            else { datos = datos + descuento; }
            //importe ------------------------------------------------------------------- 11 caracteres
            if (importe.Length != 11)
            {
                if (importe.Length < 11)
                {
                    espacios = "";
                    for (int rin = 0; rin < 11 - importe.Length; rin++) espacios += " ";
                    datos = datos + importe + espacios;
                }
                else
                {
                    datos = datos + importe.Substring(0, 11);
                }
            }
            else { datos = datos + importe; }
            //precio ---------------------------------------------------------------------10 caracteres
            if (precio_lista.Length != 10)
            {
                if (precio_lista.Length < 10)
                {
                    espacios = "";
                    for (int rin = 0; rin < 10 - precio_lista.Length; rin++) espacios += " ";
                    datos = datos + precio_lista + espacios;
                }
                else
                {
                    datos = datos + precio_lista.Substring(0, 10);
                }
            }
            else { datos = datos + precio_lista; }
            //caducidad  ------------------------------------------------------------------11 caracteres
            if (caducidad.Length != 11)
            {
                if (caducidad.Length < 11)
                {
                    espacios = "";
                    for (int rin = 0; rin < 11 - caducidad.Length; rin++) espacios += " ";
                    datos = datos + caducidad + espacios;
                }
                else
                {
                    datos = datos + caducidad.Substring(0, 11);
                }
            }
            else { datos = datos + caducidad; }
            //costo promedio ---------------------------------------------------------------14 caracteres
            if (costo_promedio.Length != 14)
            {
                if (costo_promedio.Length < 14)
                {
                    espacios = "";
                    for (int rin = 0; rin < 14 - costo_promedio.Length; rin++) espacios += " ";
                    datos = datos + costo_promedio + espacios;
                }
                else
                {
                    datos = datos + costo_promedio.Substring(0, 14);
                }
            }
            else { datos = datos + costo_promedio; }
            //iva ---------------------------------------------------------- 2 caracteres
            if (iva.Length != 2)
            {
                if (iva.Length < 2)
                {
                    espacios = "";
                    for (int rin = 0; rin < 2 - iva.Length; rin++) espacios += " ";
                    datos = datos + iva + espacios;
                }
                else
                {
                    datos = datos + iva.Substring(0, 2);
                }
            }
            else { datos = datos + iva; }
            return datos;
        }

        public static string recuperaportapapeles(string texto)
        {
            // Only trims the record; splitting it back into fields by the widths used in
            // guardaportapapeles is left to the caller.
            string datos = "";
            datos = texto.Trim();
            return datos;
        }

        public static string NombreArchivo(string texto)
        {
            // Replaces each character that Windows forbids in file names with its numeric code
            // between underscores, so "a/b" becomes "a_47_b" and "x:y" becomes "x_58_y".
            string cadenaInvalida = "\\/:*?\"<>|";
            string cadenaPermitida = "";
            for (int rin = 0; rin < texto.Length; rin++)
            {
                if (cadenaInvalida.IndexOf(texto[rin]) > -1)
                    cadenaPermitida = cadenaPermitida + "_" + Convert.ToInt16(texto[rin]) + "_";
                else
                    cadenaPermitida += texto[rin];
            }
            return cadenaPermitida;
        }
        //Devuelve en verdadero si existe el dato que se le pase en la variable select
        public static bool existe(string select)
        {
            // True when the query returns at least one row. A failed query returns false after
            // inicia shows its message, because inicia returns an empty table.
            System.Data.DataTable ctb = (System.Data.DataTable)function.inicia(select, "existe");
            if (ctb.Rows.Count > 0)
            { return true; }
            else
            { return false; }
        }

        //Devuelve en verdadero si existe el dato que se le pase en la variable select
        public static bool existe2(string select)
        {
            // inicia2 returns false instead of a table on error, so the as-cast yields null, which
            // is treated as no rows.
            System.Data.DataTable ctb = function.inicia2(select, "existe") as System.Data.DataTable;
            if (ctb != null && ctb.Rows.Count > 0)
            { return true; }
            else
            { return false; }
        }
        public static string convierteapostrofos(string cadena)
        {
            string nuevacadena = cadena;
            // Replaces every apostrophe with an acute accent. Replace handles all occurrences at
            // once, so the loop finishes after one pass.
            while (nuevacadena.IndexOf("'") >= 0)
            {
                nuevacadena = nuevacadena.Replace("'", "´");
            }

            return nuevacadena;
        }
        public static string left(string param, int length)
        {
            //Esta funcion funciona igual que la funcion left de Visual Basic
            //we start at 0 since we want to get the characters starting from the
            //left and with the specified lenght and assign it to a variable
            string result = param.Substring(0, length);
            //return the result of the operation
            return result;
        }
        public static string right(string param, int length)
        {
            //Esta funcion funciona igual que la funcion right de Visual Basic
            //start at the index based on the lenght of the sting minus
            //the specified lenght and assign it a variable
            int start = param.Length - length;
            //Acuieror subconjunto de caracteres apartir de la longitud especificada
            string result = param.Substring(start, length);
            //return the result of the operation
            return result;
        }

        public static string invierte_cadena(string cadena)
        {
            //Esta funcion invierte una cadena a partir del último caracter.
            char[] cadenai = cadena.ToCharArray();
            // Used to scramble and unscramble the 12-digit installation stamp; reversing twice
            // restores the original.
            Array.Reverse(cadenai);
            return new string(cadenai);
        }

        public static bool Islong(string val)
        {
            //Esta funcion devuelve true si la variable final es de tipo long
            try
            {
                // Accepts anything long.Parse accepts in the current culture, including
                // surrounding whitespace and a leading sign.
                long.Parse(val);
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static char str_num(char e)
        {
            //esta funcion verifica que una caracter sea un numero
            if ((48 > e || 57 < e))
            {
                if (e != 8)
                {
                    MessageBox.Show("Este campo solo acepta números.", "MiviTra");
                    return '\0';
                }
            }
            return e;
        }
        public static char str_len(string str, int len, char e)
        {
            //esta funcion controla el tamaño de una cadena
            if (str.Length + 1 >= len)
            {
                if (e != 8)
                {
                    MessageBox.Show("La palabra excede el tamaño permitido.", "MiviTra");
                    return '\0';
                }
            }
            return e;
        }
        public static string punto_decimal(string cadena)
        {
            //Esta Funcion sustituye la coma decimal por un punto decimal
            string[] vec;
            // Replaces the comma only when there is exactly one, so "1,5" becomes "1.5" while
            // "1,000,5" or "15" is returned unchanged.
            vec = cadena.Split(',');
            if (vec.Length == 2) { return vec[0] + "." + vec[1]; }
            return cadena;
        }
        public static bool divide_valido(string numero)
        {
            //esta funcion verifica que un divisor sea valido asi como que el resultado sea mayor a 0
            double n = 0;
            try
            {
                // True only for text that parses as a double greater than zero; zero, negatives
                // and unparseable text all give false.
                n = Double.Parse(numero);
                if (n > 0)
                { return true; }
                else
                { return false; }

            }
            catch (Exception)
            {
                return false;
            }
        }

        public static string format_double(string texto)
        {
            // Returns an empty string for unparseable text, otherwise two decimals in the current
            // culture, so "3.14159" gives "3.14".
            if (isDouble(texto) == false)
            { return ""; }
            else
            { return string.Format("{0:0.00}", Convert.ToDouble(texto)); }
        }

        public static void parse_double(char e, string cadena)
        {
            bool numeros = false;
            // Codes 48 to 57 are digits, 44 is the comma, 46 the period and 8 Backspace; any other
            // key shows the message.
            if (48 > e || 57 < e)
            {
                if (44 != e && 46 != e && 8 != e)
                    MessageBox.Show("Este campo solo acepta números, punto decimal o coma decimal.", "MiviTra");
                else
                    numeros = true;
            }
            else
                numeros = true;

            if (numeros)
            {
                string final = "";
                if (e == 8)
                {
                    if (cadena != "")
                        final = cadena.Substring(0, cadena.Length - 1);
                }
                else
                    final = cadena + e;
            }
        }
        public static bool isInt(string texto)
        {
            //Esta funcion devuelve true si la variable final es de tipo int
            try
            {
                // Checks the 16-bit range, -32768 to 32767, despite the name; isIntLargo checks
                // the 32-bit range.
                short.Parse(texto);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public static bool isIntLargo(string texto)
        {
            //Esta funcion devuelve true si la variable final es de tipo  int largo
            try
            {
                int.Parse(texto);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool isDouble(string texto)
        {
            //Esta funcion devuelve true si la variable final es de tipo  double
            try
            {
                double.Parse(texto);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool isDecimal(string texto)
        {
            //Esta funcion devuelve true si la variable final es de tipo  decimal
            try
            {
                decimal.Parse(texto);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static string conecta2()
        {
            //Esta variable sirve para conectarse con la base de datos.
            return "Provider = Microsoft.ACE.oledb.12.0; Data Source = " + Application.StartupPath + @"\empresa2010.accdb; Jet OLEDB:Database Password = DB_PASSWORD_PLACEHOLDER_1";
            //Compatible con Access 2007
        }

        public static object inicia_combox(string m_cadena, string m_nombre_tabla, bool m_conexion)
        {
            // The flag picks the connection: true uses conecta2 and false uses the main database
            // from conecta.
            OleDbConnection conn = new OleDbConnection();
            conn.ConnectionString = (m_conexion) ? conecta2() : conecta();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = conn;
            cmd.CommandText = m_cadena;
            OleDbDataAdapter da = new OleDbDataAdapter();
            da.SelectCommand = cmd;
            try
            {
                DataSet ds = new DataSet();
                da.Fill(ds, m_nombre_tabla);
                // Inserts a row at index 0 whose first column is "GENERAL", ahead of the query
                // rows, so the first column must accept text. The result is the table, or a boxed
                // false on error, so callers must check the type before casting.
                DataRow newrow = ds.Tables[m_nombre_tabla].NewRow();
                newrow[0] = "GENERAL";
                ds.Tables[m_nombre_tabla].Rows.InsertAt(newrow, 0);
                return ds.Tables[m_nombre_tabla];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        public static object inicia2(string m_cadena, string m_nombre_tabla)
        {
            // Queries the database from conecta2. Fill opens and closes the connection itself. The
            // result is the table on success or a boxed false on error.
            try //Esta funcion devuelve un objeto a partir de retornar un select a la base de datos, tiene la opción de realizar no solo select sino delete, update, insert
            {
                OleDbConnection conn = new OleDbConnection();
                conn.ConnectionString = conecta2();
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                cmd.CommandText = m_cadena;
                OleDbDataAdapter da = new OleDbDataAdapter();
                da.SelectCommand = cmd;
                DataSet ds = new DataSet();
                da.Fill(ds, m_nombre_tabla);
                return (ds.Tables[m_nombre_tabla]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        public static void ejecuta2(string m_cadena)
        {
            //Este procedimiento sirve para ejecutar actualizaciones, inserciones y eliminaciones a la tabla 
            try
            {
                // Runs a non-query against the conecta2 database; failures are shown in a message
                // and are not reported back to the caller.
                OleDbConnection conn = new OleDbConnection();
                conn.ConnectionString = conecta2();
                conn.Open();
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                cmd.CommandText = m_cadena;
                cmd.ExecuteNonQuery();
                conn.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        public static string conecta()
        {
            //Esta variable sirve para conectarse con la base de datos.
            return "Provider = Microsoft.ACE.oledb.12.0; Data Source = " + Globales.DirectorioActual + @"\mivitra.accdb; Jet OLEDB:Database Password = DB_PASSWORD_PLACEHOLDER_2";
        }

        public static string conectaaux()
        {
            //Esta variable sirve para conectarse con la base de datos de periodo pasado.
            return "Provider = Microsoft.ACE.oledb.12.0; Data Source = " + Application.StartupPath + @"\lscyvozoaux.accdb; Jet OLEDB:Database Password = DB_PASSWORD_PLACEHOLDER_2";
        }
        public static object inicia(string m_cadena, string m_nombre_tabla)
        {
            //Esta funcion devuelve un objeto a partir de retornar un select a la base de datos, tiene la opción de realizar no solo select sino delete, update, insert
            OleDbConnection conn = new OleDbConnection();
            // Queries the main database. Unlike inicia2, it returns an empty DataTable on error,
            // which lets the export methods cast the result directly and see zero rows after the
            // message.
            conn.ConnectionString = conecta();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = conn;
            cmd.CommandText = m_cadena;
            DataTable dt = new DataTable();

            try {
                OleDbDataAdapter da = new OleDbDataAdapter();
                da.SelectCommand = cmd;
                DataSet ds = new DataSet();
                da.Fill(ds,m_nombre_tabla);
                return (ds.Tables[m_nombre_tabla]);
            } catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return (dt);
            }
        }

        public static string conecta3()
        {
            //Esta variable sirve para conectarse con la base de datos.
            return "Provider = Microsoft.ACE.oledb.12.0; Data Source = " + Application.StartupPath + @"\reportes.accdb; Jet OLEDB:Database Password = 'DB_PASSWORD_PLACEHOLDER_1'";
            //Esta accion es compatible con Microsoft Access 2007            
        }

        public static object inicia3(string m_cadena, string m_nombre_tabla)
        {
            //Esta funcion devuelve un objeto a partir de retornar un select a la base de datos, tiene la opción de realizar no solo select sino delete, update, insert
            OleDbConnection conn = new OleDbConnection();
            // Connects through conecta, the main database, not through conecta3. It returns the
            // table, or a boxed false on error.
            conn.ConnectionString = conecta();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = conn;
            cmd.CommandText = m_cadena;
            OleDbDataAdapter da = new OleDbDataAdapter();
            da.SelectCommand = cmd;
            try
            {
                DataSet ds = new DataSet();
                da.Fill(ds, m_nombre_tabla);
                return (ds.Tables[m_nombre_tabla]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return (false);
            }
        }

        public static bool guarda_datos(string m_select, string m_insert, string m_valor, string m_nombre_tabla, string m_colum)
        {
            //Este procedimiento inserta en la base de datos un registro, pero cerciorandose de que el registro sea unico
            bool x_si = false;
            // The connection is opened before the select so the insert can reuse it. The finally
            // block closes it on every path.
            OleDbConnection conn = new OleDbConnection();
            conn.ConnectionString = conecta();
            conn.Open();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = conn;
            cmd.CommandText = m_select;
            DataTable dt = new DataTable();
            OleDbDataAdapter da = new OleDbDataAdapter();
            da.SelectCommand = cmd;
            try
            {
                DataSet ds = new DataSet();
                da.Fill(ds, m_nombre_tabla);
                dt = ds.Tables[m_nombre_tabla];
                foreach (DataRow row in dt.Rows)
                {
                    // Only m_valor is upper-cased, and the stored column text is compared as read,
                    // so a match needs the stored value to be upper-case. Any match returns false
                    // without asking the user.
                    if (m_valor.ToUpper() == row[m_colum].ToString())
                        x_si = true;
                }
                if (x_si) return false;
                // The insert runs only after the user confirms; answering No returns false without
                // writing.
                if (MessageBox.Show("¿Desea añadir el registro?", "¿Añadir registro?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    cmd.CommandText = m_insert;
                    cmd.ExecuteNonQuery();
                    conn.Close();
                    return true;
                }
                else return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            finally { conn.Close(); }
        }

        public static void ejecuta(string m_cadena)
        {
            //Este procedimiento sirve para ejecutar actualizaciones, inserciones y eliminaciones a la tabla
            OleDbConnection conn = new OleDbConnection();
            conn.ConnectionString = conecta();
            try
            {
            }
            catch
            {
            }
            // Unlike ejecuta2, errors from Open or ExecuteNonQuery reach the caller. The
            // connection is closed in finally once it has been opened.
            conn.Open();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = conn;
            cmd.CommandText = m_cadena;
            try { cmd.ExecuteNonQuery(); }
            finally { conn.Close(); }
        }

        public static void ejecuta3(string m_cadena)
        {
            //Esta accion es compatible con Microsoft Access 2007

            //Este procedimiento sirve para ejecutar actualizaciones, inserciones y eliminaciones a la tabla
            OleDbConnection conn = new OleDbConnection();
            // Same execute-and-close sequence as ejecuta, but against the reports database from
            // conecta3.
            conn.ConnectionString = conecta3();
            conn.Open();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = conn;
            cmd.CommandText = m_cadena;
            try { cmd.ExecuteNonQuery(); }
            finally { conn.Close(); }
        }
        
        public static void ejecutaconimagen(string m_cadena, byte[] m_imagen)
        {
            //Este procedimiento sirve para ejecutar actualizaciones, inserciones y eliminaciones a la tabla
            //Se utiliza para poder ejecutar el comando con una imagen
            OleDbConnection conn = new OleDbConnection();
            // The image is a single VarBinary parameter sized to the array length. OLE DB binds
            // parameters by position, so the image must be the command's only placeholder, and a
            // null array throws before the connection opens.
            OleDbParameter param = new OleDbParameter("@imagen", OleDbType.VarBinary, m_imagen.Length);
            param.Value = m_imagen;
            conn.ConnectionString = conecta();
            conn.Open();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Parameters.Add(param);
            cmd.Connection = conn;
            cmd.CommandText = m_cadena;
            try { cmd.ExecuteNonQuery(); }
            finally { conn.Close(); }
        }
        
        public static string cambia_formato(string m_cadena)
        {
            //Esta funcion cambia el formato de Fecha de String a Fecha
            try
            {
                // Output uses the culture's abbreviated month, for example "05/mar/2024" in a
                // Spanish culture.
                string fecha = DateTime.Parse(m_cadena).ToString("dd/MMM/yyyy");
                return fecha;
            }
            catch (Exception)
            {
                //Si ocurre un error, y es ocasionado por el mes de Marzo
                if (m_cadena.Substring(3, 3).ToUpper() == "MAR")
                {
                    // When parsing fails and characters 3 to 5 read "MAR", the text is rebuilt
                    // from its first two characters and characters 7 to 10: "05/MAR/2024" becomes
                    // "05/Marzo/2024" and is parsed again. An empty string means even that failed.
                    try
                    {
                        //Cambiamos el mes a marzo y nuevamente lo enviamos a la funcion
                        string fecha = DateTime.Parse(m_cadena.Substring(0, 2) + "/Marzo/" + m_cadena.Substring(7, 4)).ToString("dd/MMM/yyyy");
                        return fecha;
                    }
                    catch (Exception)
                    { return ""; }
                }
                else
                { return ""; }
            }
        }
        
        public static string fecha_normal(string m_cadena)
        {
            //Esta funcion cambia el formato de Fecha de String a Fecha
            try
            {
                // Converts to month-first MM/dd/yyyy text, or an empty string when the text cannot
                // be parsed.
                string fecha = DateTime.Parse(m_cadena).ToString("MM/dd/yyyy");
                return fecha;
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static string analiza_fecha(string m_fecha)
        {
            try
            {
                // Returns day-first dd/MM/yyyy. Only a FormatException from cadenaafecha becomes
                // an empty string; other exceptions propagate.
                System.DateTime m_dfecha = cadenaafecha(m_fecha.Trim());
                return m_dfecha.ToString("dd/MM/yyyy");
            }
            catch (FormatException)
            {
                return "";
            }
        }
        
        public static System.DateTime cadenaafecha(string m_fecha)
        {
            System.DateTime m_dfecha;
            try
            {
                m_dfecha = System.Convert.ToDateTime(m_fecha.Trim());
                return m_dfecha;
            }
            catch (FormatException)//En caso de error, posiblemente este relacionado con el mes de Marzo (Sistema en Ingles)
            {
                // Same "MAR" fallback as cambia_formato. Otherwise the conversion is repeated so
                // the original FormatException reaches the caller.
                if (m_fecha.Trim().Substring(3, 3).ToUpper() == "MAR")
                {
                    m_dfecha = System.Convert.ToDateTime(m_fecha.Trim().Substring(0, 2) + "/Marzo/" + m_fecha.Trim().Substring(7, 4));
                    return m_dfecha;
                }
                else
                {
                    return System.Convert.ToDateTime(m_fecha.Trim());
                }
            }
        }
        
        public static string calculadias(string fecha_n, string fecha_p)
        {
            //Esta funcion realiza la resta entre las dos fechas y devuelve el valor en dias entre ellas.
            int[] arrdiasMes = { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
            DateTime xfecha_n;
            DateTime xfecha_p;

            xfecha_n = DateTime.Parse(fecha_n);
            xfecha_p = DateTime.Parse(fecha_p);

            string[] vlfec_n;
            string[] vlfec_p;
            bool menor_mayor = false;

            // Dates are ordered so the walk always runs forward; menor_mayor remembers a swap so
            // the final count can be negated.
            if (xfecha_n <= xfecha_p)
            {
                vlfec_n = xfecha_n.ToString("yyyy-MM-dd").Split('-');
                vlfec_p = xfecha_p.ToString("yyyy-MM-dd").Split('-');
            }
            else
            {
                menor_mayor = true;
                vlfec_n = xfecha_p.ToString("yyyy-MM-dd").Split('-');
                vlfec_p = xfecha_n.ToString("yyyy-MM-dd").Split('-');
            }

            int ctdias = 0;
            // calmes is a zero-based index into arrdiasMes, while calmesp stays one-based, so the
            // loop stops after adding the later date's own month.
            int calmes = Convert.ToInt16(vlfec_n[1]) - 1;
            int calmesp = Convert.ToInt16(vlfec_p[1]);

            int cldia = Convert.ToInt16(vlfec_n[2]) * (-1);
            // cldiap is negative, or zero on the last day of the month: it removes the days after
            // the later date from the final month that the walk added whole.
            int cldiap = Convert.ToInt16(vlfec_p[2]) - DateTime.DaysInMonth(Convert.ToInt16(vlfec_p[0]), calmesp);

            int calano = Convert.ToInt16(vlfec_n[0]);
            int calanop = Convert.ToInt16(vlfec_p[0]);

            bool bandera = true;
            while (bandera)
            {
                if (calmes == calmesp && calano == calanop)
                    bandera = false;
                else
                {
                    // On the step past December the index returns to January, February goes back
                    // to 28 and the year advances, so a 29 set for a leap year does not carry
                    // over.
                    if (calmes == 12)//si el mes es igual a 12, inicia el mes y aumenta el año
                    {
                        calmes = 0;
                        arrdiasMes[1] = 28;
                        calano++;
                    }

                    // A year divisible by 4 gives February 29 days; no other leap-year rule is
                    // applied.
                    if (calano % 4 == 0)//año bisiesto?
                    {
                        if (calmes == 1)//mes es febrero?
                        {
                            arrdiasMes[calmes] = 29;
                            ctdias += arrdiasMes[calmes++];
                        }
                        else
                            ctdias += arrdiasMes[calmes++];
                    }
                    else
                        ctdias += arrdiasMes[calmes++];
                }
            }

            // The day adjustments are applied once, after the walk, so equal dates give 0.
            ctdias += cldia + cldiap;

            if (menor_mayor)
                ctdias = ctdias * (-1);

            return ctdias.ToString();
        }

        public static string calculameses(string fecha_n, string fecha_p)
        {
            //Esta funcion realiza la resta entre las dos fechas y devuelve el valor en meses entre ellas.
            int ctmeses = 0;
            DateTime xfecha_n;
            DateTime xfecha_p;

            // Counts calendar-month steps between the two dates and ignores the day of month, so
            // 2024-01-31 to 2024-02-01 gives 1. The result is negative when the first date is
            // later.
            xfecha_n = DateTime.Parse(fecha_n);
            xfecha_p = DateTime.Parse(fecha_p);

            //Si fecha no es la misma entonces realiza el cálculo
            string[] vlfec_n;
            string[] vlfec_p;
            bool menor_mayor = false;

            if (xfecha_n <= xfecha_p)
            {
                vlfec_n = xfecha_n.ToString("yyyy-MM-dd").Split('-');
                vlfec_p = xfecha_p.ToString("yyyy-MM-dd").Split('-');
            }
            else
            {
                menor_mayor = true;
                vlfec_n = xfecha_p.ToString("yyyy-MM-dd").Split('-');
                vlfec_p = xfecha_n.ToString("yyyy-MM-dd").Split('-');
            }

            // Same month and year gives 0 without looping.
            if ((vlfec_p[1].ToString() != vlfec_n[1].ToString()) || (vlfec_p[0].ToString() != vlfec_n[0].ToString()))
            {
                int calmes = Convert.ToInt16(vlfec_n[1].ToString());
                int calano = Convert.ToInt16(vlfec_n[0].ToString());

                bool bandera = true;
                while (bandera)
                {
                    if (Convert.ToInt16(vlfec_p[1].ToString()) == calmes && Convert.ToInt16(vlfec_p[0].ToString()) == calano)
                        bandera = false;
                    else
                    {
                        // Steps one month at a time, wrapping December to January of the next
                        // year, until the later date's month and year are reached.
                        if (calmes == 12)//si el mes es igual a 12, inicia el mes y aumenta el año
                        {
                            calmes = 1;
                            calano++;
                        }
                        else
                            calmes++;

                        ctmeses++;
                    }
                }

            }
            else
                ctmeses = 0;

            if (menor_mayor)
                ctmeses = ctmeses * (-1);

            return ctmeses.ToString();
        }

        public static string formato_textbox(string cadena)
        { //Esta funcion formatea la cadena del un textbox, a mayúsculas y quitarle espacios
            // Upper-cases and trims the text, in that order.
            cadena = cadena.ToUpper();
            cadena = cadena.Trim();
            return cadena;
        }
        
        public static string fecha(string m_fecha)
        {
            try
            {
                // Returns dd/MMM/yyyy with the culture's month abbreviation, or an empty string
                // when the text does not parse.
                DateTime tmp = DateTime.Parse(m_fecha);
                return tmp.ToString("dd/MMM/yyyy");
            }
            catch (Exception)
            { return ""; }

        }

        public static object imprime(string m_select, string m_nombre_tabla)
        {
            // Queries the main database but returns the whole DataSet rather than the table. On
            // error it returns a boxed false, so callers must check the type.
            OleDbConnection conn = new OleDbConnection();
            conn.ConnectionString = conecta();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = conn;
            cmd.CommandText = m_select;
            OleDbDataAdapter da = new OleDbDataAdapter();
            da.SelectCommand = cmd;
            try
            {
                DataSet ds = new DataSet();
                da.Fill(ds, m_nombre_tabla);
                return (ds);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
    }
}
