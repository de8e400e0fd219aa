/*
 * A Windows Forms dialog that exports one accounting month's journal entries (pólizas) as an XML
 * document and packs it into a zip file in a folder the user chooses. The Aceptar handler checks
 * the demo key, the folder and the company RFC. It builds the file name, asks before replacing an
 * existing zip, and calls ExportarPolizas. That method reads inside one TransactionGlobal, writes
 * the root element, and appends CrearCodigoXML's fragments for the ingreso, egreso and diario
 * tables. It then commits, writes a temporary XML file, zips it into the chosen folder and deletes
 * the temporary file. The request-type code in m_tiposolicitud is set only by the combo box's
 * SelectedIndexChanged handler.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace MiviTra
{
    /// <summary>
    /// Modal export dialog. The caller sets m_tipoarchivo before showing it, and the form closes
    /// itself after a successful export.
    /// </summary>
    public class formExportarPolizasAXml : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox t_ruta;
        private System.Windows.Forms.Button b_buscar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button b_salir;
        private System.Windows.Forms.Button b_aceptar;
        /// <summary>
        /// Set by the caller. Only the value "polizas" leads to an export; any other value makes
        /// Aceptar stop after its checks without writing anything.
        /// </summary>
        public string m_tipoarchivo = "";
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox t_valordecampo;
        private System.Windows.Forms.Label l_nombrecamposolicitud;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cb_tiposolicitud;
        /// <summary>
        /// Two-letter request code written into the TipoSolicitud attribute of the root element. It
        /// starts empty and is filled by cb_tiposolicitud_SelectedIndexChanged.
        /// </summary>
        private string m_tiposolicitud = "";
        private System.ComponentModel.IContainer components = null;

        public formExportarPolizasAXml()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Item order matters: indexes 0 to 3 are mapped to AF, FC, DE and CO in the
        /// SelectedIndexChanged handler and in ExportarPolizas. Setting SelectedIndex to 0 raises
        /// SelectedIndexChanged, because the handler was wired in InitializeComponent. That gives
        /// m_tiposolicitud its first value "AF" and replaces the placeholder label text.
        /// </summary>
        private void formExportarAXml_Load(object sender, EventArgs e)
        {
            cb_tiposolicitud.Items.Add("Acto de Fiscalización (AF)");
            cb_tiposolicitud.Items.Add("Fiscalización Compulsa (FC)");
            cb_tiposolicitud.Items.Add("Devolución (DE)");
            cb_tiposolicitud.Items.Add("Compensación (CO)");
            cb_tiposolicitud.SelectedIndex = 0;
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            // The demo check runs before any database read or cursor change, so a demo
            // installation never reaches the export.
            if (Globales.mp_clave == Globales.m_clienteDEMO)
            {
                MessageBox.Show("La función de exportar al formato XML no está disponible en la versión DEMO.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            string m_nombrearchivo = "";
            // These two reads are used here only for the file name and the RFC check.
            // ExportarPolizas reads both tables again inside its own transaction.
            DataTable m_empresa = (DataTable)MiviTra.function.inicia("SELECT * FROM empresa", "empresa");
            DataTable m_periodo = (DataTable)MiviTra.function.inicia("SELECT * FROM opciones", "periodo");            

            // An empty path and a path whose folder does not exist get separate messages. Neither
            // case closes the form.
            if( t_ruta.Text == "" ) 
            {
                MessageBox.Show("Debe indicar una ruta válida.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (!System.IO.Directory.Exists(t_ruta.Text)) 
            {
                MessageBox.Show("No se encontró la carpeta especificada.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {                
                // When the empresa query yields null, nothing is exported and only the cursor is
                // reset.
                if (m_empresa != null)
                {
                    // The RFC comes from the first company row. An empty table gives "", which the
                    // check below rejects.
                    string m_rfcempresa = m_empresa.Rows.Count > 0 ? m_empresa.Rows[0]["rfc"].ToString() : "";
                    string m_anio = m_periodo.Rows[0]["anio"].ToString();
                    string m_mes;
                    // The month is padded to two digits: a stored 3 becomes "03", while 11 stays
                    // "11". The year is used as stored.
                    if (Convert.ToInt32(m_periodo.Rows[0]["mes"]) < 10) m_mes = "0" + m_periodo.Rows[0]["mes"].ToString();
                    else m_mes = m_periodo.Rows[0]["mes"].ToString();
                    
                    // "SIN RFC" is treated the same as a blank RFC, as a company without a
                    // registered RFC.
                    if (m_rfcempresa == "" || m_rfcempresa == "SIN RFC") 
                    {
                        MessageBox.Show("No ha registrado el rfc de contribuyente.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);                        
                        return;
                    }
                    
                    if (m_tipoarchivo == "polizas")
                    {
                        // The name is RFC, year, padded month and "PL". For RFC R, year A and
                        // month 3 it is R + A + "03PL", with ".zip" added on disk.
                        m_nombrearchivo = m_rfcempresa + m_anio + m_mes + "PL";
                        // Answering No returns and leaves the existing zip untouched. Answering
                        // Yes deletes it before the export creates a new one.
                        if (System.IO.File.Exists(t_ruta.Text + "\\" + m_nombrearchivo + ".zip"))
                        {
                            if (MessageBox.Show("Ya se ha exportado un archivo en la carpeta. ¿Desea sustituir el archivo actual?", 
                                Globales.mp_titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes) 
                                System.IO.File.Delete(t_ruta.Text + "\\" + m_nombrearchivo + ".zip");
                            else return;
                        }
                        // The form closes only when ExportarPolizas reports success. On failure it
                        // stays open so the user can change the inputs and retry.
                        if( ExportarPolizas(t_ruta.Text,m_nombrearchivo)) Close();
                    }
                }
                // Restores the pointer after the wait cursor set at the start of the export path.
                Cursor.Current = Cursors.Default;
            }
        }
        
        private void b_buscar_Click(object sender, EventArgs e)
        {
            // Stores the chosen folder with a trailing separator. A folder without one gets a
            // backslash appended, and a drive root, which already ends in one, is kept as is.
            FolderBrowserDialog dialogo = new FolderBrowserDialog();
            if( dialogo.ShowDialog() == DialogResult.OK ) 
            {
                if (dialogo.SelectedPath.Substring(dialogo.SelectedPath.Length - 1, 1) == "\\" || 
                    dialogo.SelectedPath.Substring(dialogo.SelectedPath.Length - 1, 1) == "/") t_ruta.Text = dialogo.SelectedPath;
                else t_ruta.Text = dialogo.SelectedPath + "\\";
            }
        }

        /// <summary>
        /// Keeps the field label, length limit and request code in line with the chosen request
        /// type. Indexes 0 and 1 use an order number of up to 13 characters; 2 and 3 use a
        /// procedure number of up to 10.
        /// </summary>
        private void cb_tiposolicitud_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_tiposolicitud.SelectedIndex == 0 || cb_tiposolicitud.SelectedIndex == 1)
            {
                if (cb_tiposolicitud.SelectedIndex == 0) m_tiposolicitud = "AF";
                else m_tiposolicitud = "FC";
                l_nombrecamposolicitud.Text = "Núm. Orden";
                // No trimming is needed here because this branch has the larger limit.
                t_valordecampo.MaxLength = 13;
            }
            else if (cb_tiposolicitud.SelectedIndex == 2 || cb_tiposolicitud.SelectedIndex == 3)
            {
                if (cb_tiposolicitud.SelectedIndex == 2) m_tiposolicitud = "DE";
                else m_tiposolicitud = "CO";
                l_nombrecamposolicitud.Text = "Núm. Trámite";
                // MaxLength only limits new typing and does not shorten text already in the box.
                // So when switching from a 13-character order number, any text past 10 characters
                // is cut off explicitly.
                t_valordecampo.MaxLength = 10;
                if (t_valordecampo.Text.Length > 10)
                {
                    t_valordecampo.Text = t_valordecampo.Text.Substring(0, 10);
                }
            }            
        }

        /// <summary>
        /// Builds the XML for the current period and zips it as m_ruta\m_nombrearchivo.zip. Returns
        /// true only when the zip was written. If the transaction cannot be started it returns
        /// false without a message.
        /// </summary>
        public bool ExportarPolizas(string m_ruta,string m_nombrearchivo) 
        {
            TransactionGlobal m_transaccion = new TransactionGlobal();
            bool m_resultado = false;

            if (!m_transaccion.BeginTransaction()) return m_resultado;
            
            // Reads the company and period again inside the transaction. Here only the presence of
            // a company row is checked, not the RFC value.
            DataTable m_empresa = m_transaccion.EjecutaSelectTransaction("SELECT * FROM empresa", "empresa");
            DataTable m_periodo = m_transaccion.EjecutaSelectTransaction("SELECT * FROM opciones", "periodo");            
                
            if (m_empresa.Rows.Count > 0)
            {
                string m_rfcempresa = m_empresa.Rows[0]["rfc"].ToString();
                string m_anio = m_periodo.Rows[0]["anio"].ToString();
                string m_mes;
                if (Convert.ToInt32(m_periodo.Rows[0]["mes"]) < 10) m_mes = "0" + m_periodo.Rows[0]["mes"].ToString();
                else m_mes = m_periodo.Rows[0]["mes"].ToString();
                    
                // Each query selects the period's pólizas from one table. The row counts of all
                // three are summed into m_registros.
                DataTable m_polizasdiario = m_transaccion.EjecutaSelectTransaction("SELECT folio,fecha,concepto FROM polizasdiario WHERE anio=" + 
                m_anio + " AND mes=" + m_mes, "polizasdiario");
                DataTable m_polizasingreso = m_transaccion.EjecutaSelectTransaction("SELECT folio,fecha,concepto FROM polizasingreso WHERE anio=" + 
                    m_anio + " AND mes=" + m_mes, "polizasingreso");
                DataTable m_polizasegreso = m_transaccion.EjecutaSelectTransaction("SELECT folio,fecha,concepto FROM polizasegreso WHERE anio=" + 
                    m_anio + " AND mes=" + m_mes, "polizasegreso");
                
                string m_registros = Convert.ToString(m_polizasdiario.Rows.Count + m_polizasingreso.Rows.Count + m_polizasegreso.Rows.Count);
                
                // The XML text is collected in an in-memory RichTextBox, whose Lines array is what
                // gets written to disk later.
                RichTextBox m_codigoxml = new RichTextBox();
                string m_nombrecampo = "";
                // The attribute name follows the same index grouping as the label: NumOrden for
                // indexes 0 and 1, NumTramite for 2 and 3.
                if (cb_tiposolicitud.SelectedIndex == 0 || cb_tiposolicitud.SelectedIndex == 1)
                {
                    m_nombrecampo = "NumOrden";
                }
                else if (cb_tiposolicitud.SelectedIndex == 2 || cb_tiposolicitud.SelectedIndex == 3)
                {
                    m_nombrecampo = "NumTramite";
                }

                // The root element carries the request number from the text box (trimmed and
                // passed through function.FormatoCadenaXML), the request code, year, padded month,
                // RFC and Version 1.1. It also declares the PolizasPeriodo 1.1 namespace and
                // schema location. The element is closed after all fragments are appended.
                m_codigoxml.Text = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" +
                           "<PLZ:Polizas " + m_nombrecampo + "=\"" + function.FormatoCadenaXML(t_valordecampo.Text.Trim()) + "\" TipoSolicitud=\"" + m_tiposolicitud +
                           "\" Anio=\"" + m_anio + "\" Mes=\"" + m_mes +                           
                           "\" RFC=\"" + function.FormatoCadenaXML(m_rfcempresa) + "\" Version=\"1.1\" " +
                           "xsi:schemaLocation=\"www.sat.gob.mx/esquemas/ContabilidadE/1_1/PolizasPeriodo http://www.sat.gob.mx/esquemas/ContabilidadE/1_1/PolizasPeriodo/PolizasPeriodo_1_1.xsd" +
                           "\" xmlns:PLZ=\"www.sat.gob.mx/esquemas/ContabilidadE/1_1/PolizasPeriodo" +
                           "\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">";

                // The call order fixes the order of Poliza elements in the file: ingreso, then
                // egreso, then diario. Each call runs its queries on the same transaction.
                m_codigoxml.Text += CrearCodigoXML(ref m_transaccion, "polizasingreso", "asientosingreso", m_anio, m_mes);
                m_codigoxml.Text += CrearCodigoXML(ref m_transaccion, "polizasegreso", "asientosegreso", m_anio, m_mes);
                m_codigoxml.Text += CrearCodigoXML(ref m_transaccion, "polizasdiario", "asientosdiario", m_anio, m_mes);
                    
                m_codigoxml.Text += "\n\n</PLZ:Polizas>";
                    
                // The commit comes before any file work, so an error while writing or zipping does
                // not affect the transaction. Every statement it ran was a SELECT.
                m_transaccion.CommitTransaction();
                                
                try
                {
                    // The temporary XML goes to Globales.DirectorioActual under the same base
                    // name. File.WriteAllLines with Encoding.UTF8 matches the UTF-8 declared in
                    // the XML header.
                    System.IO.File.WriteAllLines(Globales.DirectorioActual + "\\" + m_nombrearchivo + ".xml", m_codigoxml.Lines, System.Text.Encoding.UTF8);

                    // File.Create makes the zip in the chosen folder. Any earlier file of that
                    // name was already deleted by b_aceptar_Click after the user confirmed.
                    ZipOutputStream s = new ZipOutputStream(File.Create(m_ruta + "\\" + m_nombrearchivo + ".zip"));
                    FileInfo objFileInfo = new FileInfo(Globales.DirectorioActual + "\\" + m_nombrearchivo + ".xml");
                    // The entry uses only the file name, so the archive holds a single XML at its
                    // root.
                    ZipEntry entry = new ZipEntry(objFileInfo.Name);
                    System.IO.FileStream fs = System.IO.File.OpenRead(Globales.DirectorioActual + "\\" + m_nombrearchivo + ".xml");

                    // The whole XML is loaded into one buffer. Its length must fit in an Int32
                    // because of Convert.ToInt32.
                    byte[] buffer = new byte[Convert.ToInt32(fs.Length)];
                    fs.Read(buffer, 0, (int)fs.Length);
                    // The entry's date and size are set before PutNextEntry, which is when the
                    // entry header is written.
                    entry.DateTime = objFileInfo.LastWriteTime;
                    entry.Size = fs.Length;

                    fs.Close();
                    s.PutNextEntry(entry);
                    s.Write(buffer, 0, buffer.Length);
                    // Finish writes the zip directory, and Close also closes the FileStream
                    // created by File.Create.
                    s.Finish();
                    s.Close();
                    MessageBox.Show("Se exportó con éxito.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_resultado = true;
                }
                catch (Exception ex)
                {
                    // Any exception in writing or zipping shows its message and leaves m_resultado
                    // false, so the form stays open.
                    MessageBox.Show(ex.Message);
                }               
                    
                // The temporary XML is removed whether or not the zip was written.
                if (System.IO.File.Exists(Globales.DirectorioActual + "\\" + m_nombrearchivo + ".xml")) 
                    System.IO.File.Delete(Globales.DirectorioActual + "\\" + m_nombrearchivo + ".xml");
            }
            else
            {
                // Without a company row there is nothing to export. The transaction is rolled back
                // and the user is told that the RFC is missing.
                m_transaccion.RollbackTransaction();
                MessageBox.Show("No ha registrado el rfc de contribuyente.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return m_resultado;
        }
                
        /// <summary>
        /// Returns the Poliza elements for every póliza of one table in the given year and month,
        /// or "" when there are none. The table name picks a letter: polizasingreso gives I,
        /// polizasegreso E and polizasdiario D. The letter is appended to the folio to form
        /// NumUnIdenPol (folio 15 of ingreso gives "15I"). It also filters the link tables by
        /// tipoasiento. Any other table name leaves the letter empty.
        /// </summary>
        public string CrearCodigoXML(ref TransactionGlobal m_transaccion,string m_tipopoliza,string m_tipoasiento,string m_anio,string m_mes) 
        {
            string m_tipo = "";
            string m_codigo = "";
            string m_tipopolizaatributo = "";

            if (m_tipopoliza == "polizasingreso") 
            { 
                m_tipo = "1"; 
                m_tipopolizaatributo = "I"; 
            }
            if (m_tipopoliza == "polizasegreso")  
            { 
                m_tipo = "2"; 
                m_tipopolizaatributo = "E"; 
            }
            if (m_tipopoliza == "polizasdiario")  
            { 
                m_tipo = "3"; 
                m_tipopolizaatributo = "D"; 
            }
                
            // Selects the pólizas of the period from the table named by m_tipopoliza.
            DataTable m_poliza = m_transaccion.EjecutaSelectTransaction("SELECT folio,fecha,concepto FROM " + m_tipopoliza + " WHERE anio=" + m_anio +
                " AND mes=" + m_mes, m_tipopoliza);
                
            for (int poliz = 0; poliz < m_poliza.Rows.Count; poliz++)
            {
                // The Poliza start tag is left open, without ">", until the code knows whether it
                // has transactions. The date is parsed from its string form and written as
                // yyyy-MM-dd.
                m_codigo = m_codigo + "\n\n<PLZ:Poliza Concepto=\"" + function.FormatoCadenaXML(m_poliza.Rows[poliz]["concepto"].ToString()) + 
                    "\" Fecha=\"" + Convert.ToDateTime(m_poliza.Rows[poliz]["fecha"].ToString()).ToString("yyyy-MM-dd") + 
                    "\" NumUnIdenPol=\"" + m_poliza.Rows[poliz]["folio"].ToString() + 
                    m_tipopolizaatributo + "\"";
                    
                // Selects the entries for this folio and period from the matching asientos table.
                // The INNER JOIN with cuentas keeps only entries whose account exists in cuentas,
                // and supplies the account description used as DesCta.
                DataTable m_asientos = m_transaccion.EjecutaSelectTransaction("SELECT id,cuentas.cuenta,cuentas.descripcion,concepto,cargo,abono FROM " + m_tipoasiento + 
                    " INNER JOIN cuentas ON " + m_tipoasiento + ".cuenta=cuentas.cuenta WHERE anio=" + m_anio + " AND mes=" + m_mes + " AND folio=" + 
                    m_poliza.Rows[poliz]["folio"].ToString(), "asientosdiario");                    

                // With entries, the start tag is closed, Transaccion children are added, and the
                // element ends with a closing tag. With none, the start tag is made self-closing.
                if (m_asientos.Rows.Count > 0)
                {
                    m_codigo += ">";
                    for (int asi = 0; asi < m_asientos.Rows.Count; asi++)
                    {
                        // Haber comes from abono and Debe from cargo. The format "########0.00"
                        // gives at least one integer digit, two decimals and no grouping: 1234.5
                        // becomes "1234.50" and 0.5 becomes "0.50".
                        m_codigo = m_codigo + "\n<PLZ:Transaccion Concepto=\"" + function.FormatoCadenaXML(m_asientos.Rows[asi]["concepto"].ToString()) +
                            "\" Haber=\"" + Convert.ToDecimal(m_asientos.Rows[asi]["abono"].ToString()).ToString("########0.00") + "\" Debe=\"" +
                            Convert.ToDecimal(m_asientos.Rows[asi]["cargo"].ToString()).ToString("########0.00") + "\" DesCta=\"" + 
                            function.FormatoCadenaXML(m_asientos.Rows[asi]["descripcion"].ToString()) + "\" NumCta=\"" + 
                            m_asientos.Rows[asi]["cuenta"].ToString() + "\"";

                        // Five queries collect the documents linked to this entry, each by the
                        // entry id and the table's letter: national CFDIs, transfers, cheques,
                        // foreign invoices and other payment methods.
                        DataTable m_comprobantesnal = m_transaccion.EjecutaSelectTransaction("SELECT id,rfcemisor,total,cfdis.uuid,cfdis.moneda,cfdis.tipocambio from asientocfdis " +
                        "INNER JOIN cfdis ON asientocfdis.uuid=cfdis.uuid WHERE asiento=" + m_asientos.Rows[asi]["id"].ToString() + " AND tipoasiento='" + m_tipopolizaatributo + "'","asientocfdis");

                        DataTable m_transferencias = m_transaccion.EjecutaSelectTransaction("SELECT transferencias.id, cuentaorigen, bancoorigennal, bancoorigenext, cuentadestino, " +
                            "bancodestinonal, bancodestinoext, fecha, beneficiario, rfc, monto, moneda, tipocambio FROM asientotransferencias " +
                            "INNER JOIN transferencias ON asientotransferencias.id=transferencias.id WHERE asiento=" + m_asientos.Rows[asi]["id"].ToString() +
                            " AND tipoasiento='" + m_tipopolizaatributo + "'", "transferencias");

                        DataTable m_cheques = m_transaccion.EjecutaSelectTransaction("SELECT cheques.id, numero, bancoemisornal, bancoemisorext, cuentaorigen, fecha, beneficiario, rfc, monto, " +
                            "moneda, tipocambio FROM asientocheques " +
                            "INNER JOIN cheques ON asientocheques.id=cheques.id WHERE asiento=" + m_asientos.Rows[asi]["id"].ToString() +
                            " AND tipoasiento='" + m_tipopolizaatributo + "'", "cheques");

                        DataTable m_comprobantesextranjeros = m_transaccion.EjecutaSelectTransaction("SELECT comprobantesextranjeros.id, numfactext, taxid, monto, moneda, tipocambio " +
                            "FROM asientocomprobantesextranjeros " +
                            "INNER JOIN comprobantesextranjeros ON asientocomprobantesextranjeros.id=comprobantesextranjeros.id WHERE asiento=" + m_asientos.Rows[asi]["id"].ToString() +
                            " AND tipoasiento='" + m_tipopolizaatributo + "'", "comprobantesextranjeros");

                        DataTable m_otrosmetodospago = m_transaccion.EjecutaSelectTransaction("SELECT otrosmetodospago.id, metodopagopol, fecha, beneficiario, rfc, monto, moneda, tipocambio " +
                            "FROM asientootrosmetodospago " +
                            "INNER JOIN otrosmetodospago ON asientootrosmetodospago.id=otrosmetodospago.id WHERE asiento=" + m_asientos.Rows[asi]["id"].ToString() +
                            " AND tipoasiento='" + m_tipopolizaatributo + "'", "otrosmetodospago");

                        // The same open-tag pattern applies: the Transaccion gets children only
                        // when at least one linked document exists, and is self-closing otherwise.
                        if (m_comprobantesnal.Rows.Count > 0 || m_transferencias.Rows.Count > 0 || m_cheques.Rows.Count > 0 || m_comprobantesextranjeros.Rows.Count > 0 ||
                            m_otrosmetodospago.Rows.Count > 0)
                        {
                            m_codigo = m_codigo + ">";

                            for (int j = 0; j < m_comprobantesnal.Rows.Count; j++)
                            {
                                // Each national CFDI becomes a CompNal element with the issuer
                                // RFC, currency, total and UUID.
                                m_codigo = m_codigo + "\n<PLZ:CompNal RFC=\"" + function.FormatoCadenaXML(m_comprobantesnal.Rows[j]["rfcemisor"].ToString()) +
                                "\" Moneda=\"" + m_comprobantesnal.Rows[j]["moneda"].ToString() +
                                "\" MontoTotal=\"" + Convert.ToDecimal(m_comprobantesnal.Rows[j]["total"].ToString()).ToString("########0.00") +
                                "\" UUID_CFDI=\"" + function.FormatoCadenaXML(m_comprobantesnal.Rows[j]["uuid"].ToString()) +
                                "\"/>";
                            }

                            // Each optional attribute is built as an empty string when its column
                            // is blank, so it is left out of the element. The text attributes go
                            // through function.FormatoCadenaXML.
                            foreach (DataRow m_registro in m_transferencias.Rows) 
                            {                            
                                string m_cuentaorigen = "";
                                if (m_registro["cuentaorigen"].ToString().Trim() != "") m_cuentaorigen = " CtaOri=\"" + function.FormatoCadenaXML(m_registro["cuentaorigen"].ToString()) + "\"";

                                string m_bancoorigen = "";
                                // A nonzero national bank code is written padded to three digits
                                // (2 becomes "002") as BancoOriNal. A zero code writes the foreign
                                // bank text as BancoOriExt instead, so exactly one of the two
                                // always appears.
                                if (Convert.ToInt32(m_registro["bancoorigennal"].ToString()) != 0) m_bancoorigen = " BancoOriNal=\"" + string.Format("{0:000}", Convert.ToInt32(m_registro["bancoorigennal"].ToString())) + "\"";
                                else m_bancoorigen = " BancoOriExt=\"" + function.FormatoCadenaXML(m_registro["bancoorigenext"].ToString()) + "\"";

                                string m_cuentadestino = "";
                                if (m_registro["cuentadestino"].ToString().Trim() != "") m_cuentadestino = " CtaDest=\"" + function.FormatoCadenaXML(m_registro["cuentadestino"].ToString()) + "\"";

                                string m_bancodestino = "";
                                // The destination bank follows the same national-or-foreign rule
                                // as the origin bank.
                                if (Convert.ToInt32(m_registro["bancodestinonal"].ToString()) != 0) m_bancodestino = " BancoDestNal=\"" + string.Format("{0:000}", Convert.ToInt32(m_registro["bancodestinonal"].ToString())) + "\"";
                                else m_bancodestino = " BancoDestExt=\"" + function.FormatoCadenaXML(m_registro["bancodestinoext"].ToString()) + "\"";

                                string m_fecha = "";
                                if (m_registro["fecha"].ToString().Trim() != "") m_fecha = " Fecha=\"" + Convert.ToDateTime(m_registro["fecha"].ToString()).ToString("yyyy-MM-dd") + "\"";

                                string m_beneficiario = "";
                                if (m_registro["beneficiario"].ToString().Trim() != "") m_beneficiario = " Benef=\"" + function.FormatoCadenaXML(m_registro["beneficiario"].ToString()) + "\"";

                                string m_rfc = "";
                                if (m_registro["rfc"].ToString().Trim() != "") m_rfc = " RFC=\"" + function.FormatoCadenaXML(m_registro["rfc"].ToString()) + "\"";

                                string m_monto = "";
                                if (m_registro["monto"].ToString().Trim() != "") m_monto = " Monto=\"" + Convert.ToDouble(m_registro["monto"].ToString()).ToString("########0.00") + "\"";

                                string m_moneda = "";
                                if (m_registro["moneda"].ToString().Trim() != "") m_moneda = " Moneda=\"" + function.FormatoCadenaXML(m_registro["moneda"].ToString()) + "\"";

                                string m_tipocambio = "";
                                // The exchange rate is written only when it is nonzero, so a
                                // stored 0 leaves TipCamb out.
                                if (Convert.ToDouble(m_registro["tipocambio"].ToString().Trim()) != 0) m_tipocambio = " TipCamb=\"" + Convert.ToDouble(m_registro["tipocambio"].ToString()).ToString("########0.00") + "\"";
                            
                                m_codigo = m_codigo + "\n<PLZ:Transferencia" + 
                                m_cuentaorigen +
                                m_bancoorigen +
                                m_cuentadestino +
                                m_bancodestino +
                                m_fecha +
                                m_beneficiario + 
                                m_rfc +
                                m_monto + 
                                m_moneda + 
                                m_tipocambio + 
                                "/>";
                            }


                            // Cheques use the same blank-omission rules. The issuing bank is
                            // written as BancoEmisNal, padded to three digits, when its national
                            // code is nonzero, and as BancoEmisExt otherwise.
                            foreach (DataRow m_registro in m_cheques.Rows) 
                            { 
                                string m_numero = "";
                                if (m_registro["numero"].ToString().Trim() != "") m_numero = " Num=\"" + function.FormatoCadenaXML(m_registro["numero"].ToString()) + "\"";

                                string m_bancoemisor = "";
                                if (Convert.ToInt32(m_registro["bancoemisornal"].ToString()) != 0) m_bancoemisor = " BancoEmisNal=\"" + string.Format("{0:000}", Convert.ToInt32(m_registro["bancoemisornal"].ToString())) + "\"";
                                else m_bancoemisor = " BancoEmisExt=\"" + function.FormatoCadenaXML(m_registro["bancoemisorext"].ToString()) + "\"";

                                string m_cuentaorigen = "";
                                if (m_registro["cuentaorigen"].ToString().Trim() != "") m_cuentaorigen = " CtaOri=\"" + function.FormatoCadenaXML(m_registro["cuentaorigen"].ToString()) + "\"";

                                string m_fecha = "";
                                if (m_registro["fecha"].ToString().Trim() != "") m_fecha = " Fecha=\"" + Convert.ToDateTime(m_registro["fecha"].ToString()).ToString("yyyy-MM-dd") + "\"";

                                string m_beneficiario = "";
                                if (m_registro["beneficiario"].ToString().Trim() != "") m_beneficiario = " Benef=\"" + function.FormatoCadenaXML(m_registro["beneficiario"].ToString()) + "\"";

                                string m_rfc = "";
                                if (m_registro["rfc"].ToString().Trim() != "") m_rfc = " RFC=\"" + function.FormatoCadenaXML(m_registro["rfc"].ToString()) + "\"";

                                string m_monto = "";
                                if (m_registro["monto"].ToString().Trim() != "") m_monto = " Monto=\"" + Convert.ToDouble(m_registro["monto"].ToString()).ToString("########0.00") + "\"";

                                string m_moneda = "";
                                if (m_registro["moneda"].ToString().Trim() != "") m_moneda = " Moneda=\"" + function.FormatoCadenaXML(m_registro["moneda"].ToString()) + "\"";

                                string m_tipocambio = "";
                                if (Convert.ToDouble(m_registro["tipocambio"].ToString().Trim()) != 0) m_tipocambio = " TipCamb=\"" + Convert.ToDouble(m_registro["tipocambio"].ToString()).ToString("########0.00") + "\"";

                                m_codigo = m_codigo + "\n<PLZ:Cheque" +
                                m_numero +
                                m_bancoemisor +
                                m_cuentaorigen +
                                m_fecha +
                                m_beneficiario +
                                m_rfc +
                                m_monto +
                                m_moneda +
                                m_tipocambio +
                                "/>";
                            }

                            // Foreign invoices write their amount as MontoTotal rather than Monto.
                            // Each attribute is still omitted when its column is blank, and
                            // TipCamb when the rate is zero.
                            foreach (DataRow m_registro in m_comprobantesextranjeros.Rows) 
                            { 
                                string m_numfactext = "";
                                if (m_registro["numfactext"].ToString().Trim() != "") m_numfactext = " NumFactExt=\"" + function.FormatoCadenaXML(m_registro["numfactext"].ToString()) + "\"";

                                string m_taxid = "";
                                if (m_registro["taxid"].ToString().Trim() != "") m_taxid = " TaxID=\"" + function.FormatoCadenaXML(m_registro["taxid"].ToString()) + "\"";
                                
                                string m_monto = "";
                                if (m_registro["monto"].ToString().Trim() != "") m_monto = " MontoTotal=\"" + Convert.ToDouble(m_registro["monto"].ToString()).ToString("########0.00") + "\"";

                                string m_moneda = "";
                                if (m_registro["moneda"].ToString().Trim() != "") m_moneda = " Moneda=\"" + function.FormatoCadenaXML(m_registro["moneda"].ToString()) + "\"";

                                string m_tipocambio = "";
                                if (Convert.ToDouble(m_registro["tipocambio"].ToString().Trim()) != 0) m_tipocambio = " TipCamb=\"" + Convert.ToDouble(m_registro["tipocambio"].ToString()).ToString("########0.00") + "\"";

                                m_codigo = m_codigo + "\n<PLZ:CompExt" +
                                m_numfactext +
                                m_taxid +
                                m_monto +
                                m_moneda +
                                m_tipocambio +
                                "/>";
                            }

                            foreach (DataRow m_registro in m_otrosmetodospago.Rows) 
                            {
                                string m_metodopago = "";
                                // The payment method code is padded to three digits, so 3 becomes
                                // "003".
                                if (m_registro["metodopagopol"].ToString().Trim() != "") m_metodopago = " MetPagoPol=\"" + string.Format("{0:000}", Convert.ToInt32(m_registro["metodopagopol"].ToString())) + "\"";
                                                                
                                string m_fecha = "";
                                if (m_registro["fecha"].ToString().Trim() != "") m_fecha = " Fecha=\"" + Convert.ToDateTime(m_registro["fecha"].ToString()).ToString("yyyy-MM-dd") + "\"";

                                string m_beneficiario = "";
                                if (m_registro["beneficiario"].ToString().Trim() != "") m_beneficiario = " Benef=\"" + function.FormatoCadenaXML(m_registro["beneficiario"].ToString()) + "\"";

                                string m_rfc = "";
                                if (m_registro["rfc"].ToString().Trim() != "") m_rfc = " RFC=\"" + function.FormatoCadenaXML(m_registro["rfc"].ToString()) + "\"";

                                string m_monto = "";
                                if (m_registro["monto"].ToString().Trim() != "") m_monto = " Monto=\"" + Convert.ToDouble(m_registro["monto"].ToString()).ToString("########0.00") + "\"";

                                string m_moneda = "";
                                if (m_registro["moneda"].ToString().Trim() != "") m_moneda = " Moneda=\"" + function.FormatoCadenaXML(m_registro["moneda"].ToString()) + "\"";

                                string m_tipocambio = "";
                                if (Convert.ToDouble(m_registro["tipocambio"].ToString().Trim()) != 0) m_tipocambio = " TipCamb=\"" + Convert.ToDouble(m_registro["tipocambio"].ToString()).ToString("########0.00") + "\"";

                                m_codigo = m_codigo + "\n<PLZ:OtrMetodoPago" +
                                m_metodopago +
                                m_fecha +
                                m_beneficiario +
                                m_rfc +
                                m_monto +
                                m_moneda +
                                m_tipocambio +
                                "/>";
                            }
                            // Closes a Transaccion that received child elements.
                            m_codigo += "\n</PLZ:Transaccion>";
                        }
                        else m_codigo += "/>";
                    }
                    // Closes a Poliza that received Transaccion elements.
                    m_codigo += "\n</PLZ:Poliza>";
                }
                else m_codigo += "/>";
            }
            
            // Concatenates into a string for each póliza and transaction, and the result is
            // appended by the caller.
            return m_codigo;
        }
               
        /// <summary>
        /// The Enter key moves focus along the form: path, then request type, then request number,
        /// then Aceptar.
        /// </summary>
        private void t_ruta_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Globales.ENTER) cb_tiposolicitud.Focus();
        }

        private void cb_tiposolicitud_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Globales.ENTER) t_valordecampo.Focus();
        }

        private void t_valordecampo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Globales.ENTER) b_aceptar.Focus();
        }

        /// <summary>
        /// Standard Windows Forms disposal of the designer's component container before the base
        /// form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. b_salir is the CancelButton, so Escape closes the form, and with
        /// ControlBox off the Salir button and Escape are the ways to close it. The combo box is a
        /// DropDownList, so only the four items added in Load can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.t_ruta = new System.Windows.Forms.TextBox();
            this.b_buscar = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.b_salir = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.t_valordecampo = new System.Windows.Forms.TextBox();
            this.l_nombrecamposolicitud = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_tiposolicitud = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // t_ruta
            // 
            this.t_ruta.Location = new System.Drawing.Point(73, 26);
            this.t_ruta.Name = "t_ruta";
            this.t_ruta.Size = new System.Drawing.Size(276, 20);
            this.t_ruta.TabIndex = 10;
            this.t_ruta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_ruta_KeyPress);
            // 
            // b_buscar
            // 
            this.b_buscar.ForeColor = System.Drawing.Color.Black;
            this.b_buscar.Location = new System.Drawing.Point(355, 24);
            this.b_buscar.Name = "b_buscar";
            this.b_buscar.Size = new System.Drawing.Size(75, 23);
            this.b_buscar.TabIndex = 9;
            this.b_buscar.Text = "Buscar";
            this.b_buscar.UseVisualStyleBackColor = true;
            this.b_buscar.Click += new System.EventHandler(this.b_buscar_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Exportar en";
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.ForeColor = System.Drawing.Color.Black;
            this.b_salir.Location = new System.Drawing.Point(325, 182);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(75, 23);
            this.b_salir.TabIndex = 23;
            this.b_salir.Text = "&Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.ForeColor = System.Drawing.Color.Black;
            this.b_aceptar.Location = new System.Drawing.Point(116, 182);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(83, 23);
            this.b_aceptar.TabIndex = 22;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.t_valordecampo);
            this.groupBox1.Controls.Add(this.l_nombrecamposolicitud);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cb_tiposolicitud);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.b_buscar);
            this.groupBox1.Controls.Add(this.t_ruta);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(446, 150);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            // 
            // t_valordecampo
            // 
            this.t_valordecampo.Location = new System.Drawing.Point(116, 105);
            this.t_valordecampo.Name = "t_valordecampo";
            this.t_valordecampo.Size = new System.Drawing.Size(123, 20);
            this.t_valordecampo.TabIndex = 14;
            this.t_valordecampo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_valordecampo_KeyPress);
            // 
            // l_nombrecamposolicitud
            // 
            this.l_nombrecamposolicitud.AutoSize = true;
            this.l_nombrecamposolicitud.Location = new System.Drawing.Point(6, 108);
            this.l_nombrecamposolicitud.Name = "l_nombrecamposolicitud";
            this.l_nombrecamposolicitud.Size = new System.Drawing.Size(104, 13);
            this.l_nombrecamposolicitud.TabIndex = 13;
            this.l_nombrecamposolicitud.Text = "<nombre de campo>";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Tipo de Solicitud";
            // 
            // cb_tiposolicitud
            // 
            this.cb_tiposolicitud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_tiposolicitud.FormattingEnabled = true;
            this.cb_tiposolicitud.Location = new System.Drawing.Point(116, 64);
            this.cb_tiposolicitud.Name = "cb_tiposolicitud";
            this.cb_tiposolicitud.Size = new System.Drawing.Size(206, 21);
            this.cb_tiposolicitud.TabIndex = 11;
            this.cb_tiposolicitud.SelectedIndexChanged += new System.EventHandler(this.cb_tiposolicitud_SelectedIndexChanged);
            this.cb_tiposolicitud.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_tiposolicitud_KeyPress);
            // 
            // formExportarPolizasAXml
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(483, 217);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_aceptar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "formExportarPolizasAXml";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Exportar a XML";
            this.Load += new System.EventHandler(this.formExportarAXml_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
