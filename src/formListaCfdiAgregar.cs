/*
 * Lets the user attach CFDI XML files, with an optional PDF for a single file, and saves them to
 * the cfdis table, adding the issuer to contribuyentes when that RFC is new. The caller sets
 * m_funcion and, in modify mode, the stored record's values before showing the form, and the Load
 * handler fills the controls from them. Browsing or dropping XML parses each file into a CFDI
 * object kept in m_cfdis. One file goes through CargarArchivoXML, which also fills the data boxes;
 * several go through CargarArchivoXML2, which only stores the object. b_aceptar_Click writes
 * m_cfdis, or in modify mode the m_*xml fields, inside one TransactionGlobal transaction, and
 * raises static flags on formListaCfdis for a newly added contribuyente.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Data.Odbc;

namespace MiviTra
{
    /// <summary>
    /// Modal dialog whose two modes, add and modify, are chosen by comparing m_funcion with
    /// Globales.m_agregar and Globales.m_modificar. Most state moves between handlers through the
    /// m_* fields rather than through parameters.
    /// </summary>
    public class formListaCfdiAgregar : Form
    {
        /// <summary>
        /// Mode selector; the Load handler and b_aceptar_Click do nothing mode-specific when it
        /// matches neither Globales.m_agregar nor Globales.m_modificar.
        /// </summary>
        public string m_funcion;
        public string m_mes;
        public string m_anio;
        /// <summary>
        /// Database id of the record being modified; it is concatenated unquoted into the UPDATE
        /// and into the duplicate-UUID check, so it must hold a plain number in modify mode.
        /// </summary>
        public string m_id;
        /// <summary>
        /// Compared with m_nomtabegproveedor and m_nomtabingmes in add mode; a match locks the
        /// issuer RFC box to m_rfcemisor.
        /// </summary>
        public string m_tipotab = "";
        
        public string m_nomtabegmes = "tab_egresosmes";
        public string m_nomtabegproveedor = "tab_egresosproveedor";
        public string m_nomtabingmes = "tab_ingresosmes";
        /// <summary>
        /// In add mode this RFC is shown, locked, when m_tipotab matches; in modify mode it is the
        /// stored issuer RFC and seeds m_rfcemisorxml.
        /// </summary>
        public string m_rfcemisor = "";
        public string m_rfcreceptor = "";

        /// <summary>
        /// Stored values of the record being modified, set by the caller; Load copies them into the
        /// controls and into the matching m_*xml fields.
        /// </summary>
        public string m_folio = "";
        public string m_serie = "";
        /// <summary>
        /// Must parse as a date in modify mode, because Load runs it through Convert.ToDateTime and
        /// then overwrites it with the day/month/year text.
        /// </summary>
        public string m_fecha = "";
        public string m_total = "";
        public string m_moneda = "";
        public string m_tipocambio = "";
        public string m_uuid = "";
        public string m_xml = "";
        /// <summary>
        /// Stored voucher type code, one of "I", "E" or "T"; Load maps it to combo index 0, 1 or 2.
        /// </summary>
        public string m_tipo = "";      
        /// <summary>
        /// Stored PDF bytes. In modify mode a non-null value marks the PDF box with the
        /// "&lt;Archivo actual.pdf&gt;" text, and b_aceptar_Click replaces it only when the PDF box
        /// text changes.
        /// </summary>
        public byte[] m_pdf;

        /// <summary>
        /// Working values of the current CFDI: seeded from the stored record in modify mode and
        /// overwritten by each XML parse. The UPDATE in modify mode and the checks in CamposValidos
        /// read them.
        /// </summary>
        public string m_rfcemisorxml = "";
        public string m_nombreemisorxml = "";
        public string m_rfcreceptorxml = "";
        public string m_nombrereceptorxml = "";
        public string m_folioxml = "";
        public string m_seriexml = "";
        public string m_fechaxml = "";
        public string m_totalxml = "";
        public string m_monedaxml = "";
        /// <summary>
        /// Starts at "0"; each parse resets it to "0" and keeps that value when the XML has no
        /// TipoCambio attribute.
        /// </summary>
        public string m_tipocambioxml = "0";
        public string m_uuidxml = "";
        public string m_tipoxml = "";
        /// <summary>
        /// Full XML text of the current CFDI: the stored XML in modify mode, or the file read by
        /// CargarArchivoXML; it is written to the xml column on update.
        /// </summary>
        public string m_textoxml = "";
        /// <summary>
        /// Marker text placed in the XML box in modify mode when a stored XML exists; comparing the
        /// box against it tells whether the user picked a different XML.
        /// </summary>
        private string m_xmlprecargado = "<Archivo actual.xml>";
        /// <summary>
        /// Set in Load to the PDF marker text or to ""; a PDF box that still equals it means the
        /// PDF was left alone.
        /// </summary>
        private string m_pdfprecargado = "";
        /// <summary>
        /// XML box text captured before a new selection; LimpiarCampos clears the data boxes only
        /// when this is non-empty and the box is empty.
        /// </summary>
        public string m_archivoxmlant = "";
        /// <summary>
        /// PDF box text before a drop, restored when the dropped file is rejected.
        /// </summary>
        public string m_archivopdfant = "";
        /// <summary>
        /// RFC compared with each saved issuer RFC; only a different issuer RFC is looked up, and
        /// possibly inserted, in contribuyentes.
        /// </summary>
        public string m_rfccontribuyente = "";

        /// <summary>
        /// Number of files in the last browse or drop, counting those that failed to parse;
        /// b_aceptar_Click branches on exactly 1 versus more than 1, and 0 saves nothing in add
        /// mode.
        /// </summary>
        private int m_totalarchivos = 0;
        /// <summary>
        /// Parsed CFDI records waiting to be saved; cleared at the start of every new XML selection
        /// so only the latest batch is written.
        /// </summary>
        private List<CFDI> m_cfdis = new List<CFDI>();
        private DataTable m_tbcuentas;
        
        private System.ComponentModel.IContainer components = null;
        private Button b_cancelar;
        private Button b_aceptar;
        private GroupBox gb_datos;
        private TextBox t_serie;
        private Label label;
        private TextBox t_folio;
        private Label l_folio;
        private TextBox t_direccionarchivoxml;
        private TextBox t_uuid;
        private Label label4;        
        private Button b_buscarxml;
        private OpenFileDialog ExploradorArchivos;
        private TextBox t_rfcemisor;
        private Label label5;
        private Label label6;
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private TextBox t_direccionarchivopdf;
        private Button b_buscarpdf;
        private TextBox t_fecha;
        private Label l_total;
        private TextBox t_total;
        private Label label3;
        private ComboBox t_tipo;
        private TextBox t_rfcreceptor;
        private Label label7;
        
        public formListaCfdiAgregar()
        {
            // Builds the controls; every field and the mode must be set by the caller before the
            // form loads.
            InitializeComponent();
        }

        /// <summary>
        /// Prepares the controls for the chosen mode. In modify mode it also copies the stored
        /// values into both the text boxes and the m_*xml fields, so that saving without a new XML
        /// writes back the same values.
        /// </summary>
        private void formAgregarCfdi_Load(object sender, EventArgs e)
        {
            // Item order matters: indexes 0, 1 and 2 are used below and in CargarArchivoXML for I,
            // E and T.
            t_tipo.Items.Add("INGRESO");
            t_tipo.Items.Add("EGRESO");
            t_tipo.Items.Add("TRASLADO");

            //Cuando es Alta de asiento
            if (m_funcion == Globales.m_agregar)
            {
                this.Text = "Agregar ";
                // Either table name locks the issuer RFC to the value passed in, so a new CFDI is
                // tied to that issuer.
                if (m_tipotab == m_nomtabegproveedor | m_tipotab == m_nomtabingmes)
                {
                    t_rfcemisor.Text= m_rfcemisor;
                    t_rfcemisor.Enabled = false;
                }                
            }
            //Cuando es modificar asiento
            if (m_funcion == Globales.m_modificar)
            {
                this.Text = "Modificar ";
                // Looks for asientocfdis rows that reference this UUID; a null result closes the
                // form.
                DataTable tb = (DataTable)function.inicia("SELECT * from asientocfdis WHERE uuid='" + TextoSql(m_uuid) + "'", "asientocfdi");
                if (tb != null)
                { 
                    // When any row references the UUID, the XML browse button is disabled so the
                    // stored XML cannot be swapped from here; dropping a file on the box is a
                    // separate path.
                    if (tb.Rows.Count > 0) b_buscarxml.Enabled = false;
                    else b_buscarxml.Enabled = true;
                }
                else this.Close();
                // Path boxes are disabled in modify mode, so new files arrive only through the
                // browse buttons or by dropping.
                t_direccionarchivoxml.Enabled = false;
                t_direccionarchivopdf.Enabled = false;

                if (m_xml != "")
                {
                    // Shows the marker instead of a path; CamposValidos and b_aceptar_Click
                    // compare against the same marker to detect a replacement.
                    t_direccionarchivoxml.Text = m_xmlprecargado;
                }
                if (m_pdf != null)
                {
                    // The marker is stored in m_pdfprecargado as well, so an untouched PDF box
                    // equals it and b_aceptar_Click keeps the stored bytes.
                    t_direccionarchivopdf.Text = m_pdfprecargado =  "<Archivo actual.pdf>";

                    //Escribir Archivo de bytes
                    File.WriteAllBytes(Path.GetTempPath() + "ejemplopdf.pdf", m_pdf);
                }
                else
                {
                    t_direccionarchivopdf.Text = m_pdfprecargado = "";
                }

                //Campos de datos
                t_rfcemisor.Text = m_rfcemisorxml = m_rfcemisor;                
                t_rfcreceptor.Text = m_rfcreceptorxml = m_rfcreceptor;

                t_folio.Text = m_folioxml = m_folio;
                t_serie.Text = m_seriexml = m_serie;

                // Normalises the stored date to the day/month/year hour:minute:second pattern so
                // later text comparisons in CamposValidos match the box.
                t_fecha.Text = m_fechaxml= Convert.ToDateTime(m_fecha).ToString("dd/MM/yyyy HH:mm:ss");
                m_fecha = Convert.ToDateTime(m_fecha).ToString("dd/MM/yyyy HH:mm:ss");

                // An empty or blank total shows as "0.00"; otherwise the group-separated pattern
                // turns 1234.5 into "1,234.50" under a culture that uses a point for decimals.
                t_total.Text = m_totalxml = m_total.Trim() != "" ? Convert.ToDouble(m_total).ToString("########,0.00") : "0.00";
                m_monedaxml = m_moneda;
                m_tipocambioxml = m_tipocambio;
                t_uuid.Text = m_uuidxml = m_uuid;
                m_textoxml = m_xml;
                m_tipoxml = m_tipo;
                // Maps the stored code to the combo; any other code leaves the combo unselected.
                if (m_tipo == "I")
                {
                    t_tipo.SelectedIndex = 0;
                }
                if (m_tipo == "E")
                {
                    t_tipo.SelectedIndex = 1;
                }
                if (m_tipo == "T")
                {
                    t_tipo.SelectedIndex = 2;
                }
            }
        }

        private void t_referencia_KeyPress(object sender, KeyPressEventArgs e)
        {
            // When the key matches Globales.ENTER, focus moves to the XML browse button.
            if (e.KeyChar == Globales.ENTER) b_buscarxml.Focus();
        }

        /// <summary>
        /// Saves according to mode and to how many XML files were loaded. In every path, a failed
        /// database step returns without calling CommitTransaction and without closing the form, so
        /// the dialog stays open.
        /// </summary>
        private void b_aceptar_Click(object sender, EventArgs e)
        {
            if (m_funcion == Globales.m_agregar)
            {
                // Single-file add: the record in m_cfdis[0] is inserted together with the optional
                // PDF bytes.
                if (m_totalarchivos == 1)
                {
                    // ExisteCfdi checks the UUID shown in t_uuid, which CargarArchivoXML filled
                    // from the same file.
                    if (ExisteCfdi())
                    {
                        MessageBox.Show("Ya existe un registro con el UUID del xml.", Globales.mp_titulo,
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        byte[] pdfarchivo = null;
                        // An empty PDF box inserts null for the PDF; an unreadable path makes
                        // ConvertirArchivo show its error and return null, which stops the save
                        // here.
                        if (t_direccionarchivopdf.Text != "")
                        {
                            pdfarchivo = ConvertirArchivo(t_direccionarchivopdf.Text);
                            if (pdfarchivo == null) return;
                        }

                        // Every text value goes through TextoSql; only the PDF is passed as the
                        // @archivo parameter, supplied by tg.InsertarCFDI.
                        string sql = "INSERT INTO cfdis(rfcemisor,rfcreceptor,folio,serie,fecha,total,uuid,xml,tipo,moneda,tipocambio,pdf) VALUES ('" + TextoSql(m_cfdis[0].rfcemisor) + "','" + TextoSql(m_cfdis[0].rfcreceptor) + "','"
                             + TextoSql(m_cfdis[0].folio) + "','" + TextoSql(m_cfdis[0].serie) + "','" + TextoSql(m_cfdis[0].fecha) + "','" + TextoSql(m_cfdis[0].total) + "','"
                             + TextoSql(m_cfdis[0].uuid) + "','" + TextoSql(m_cfdis[0].xml) + "','" + TextoSql(m_cfdis[0].tipo) + "','" + TextoSql(m_cfdis[0].moneda) + "','" + TextoSql(m_cfdis[0].tipocambio) +
                             "',@archivo) ";
                        TransactionGlobal tg = new TransactionGlobal();
                        if (tg.BeginTransaction())
                        {
                            if (!tg.InsertarCFDI(sql, pdfarchivo)) return;
                            
                            // The issuer is added to contribuyentes only when it differs from
                            // m_rfccontribuyente and has no row yet; the new RFC is published on
                            // formListaCfdis's static fields for the calling list.
                            if (m_rfccontribuyente != m_cfdis[0].rfcemisor)
                            {
                                DataTable tbcontribuyentes = tg.EjecutaSelectTransaction("SELECT * from contribuyentes WHERE rfc='" + TextoSql(m_cfdis[0].rfcemisor) + "'", "contribuyentes");
                                if (tbcontribuyentes != null)
                                {
                                    if (tbcontribuyentes.Rows.Count == 0)
                                    {
                                        sql = " INSERT INTO contribuyentes(rfc,nombre) VALUES ('" + TextoSql(m_cfdis[0].rfcemisor) + "','" + TextoSql(m_cfdis[0].nombreemisor) + "') ";
                                        if (!tg.EjecutaCommandTransaction(sql)) return;
                                        formListaCfdis.m_nuevocontribuyente = true;
                                        formListaCfdis.m_rfcnuevocontribuyente = m_cfdis[0].rfcemisor;
                                    }
                                }
                                else return;
                            }
                            // Commit comes last, so the CFDI and any new contribuyente are written
                            // together.
                            tg.CommitTransaction();
                            DialogResult = DialogResult.OK;
                            Close();
                        }
                    }
                }
                else if (m_totalarchivos > 1)
                {
                    int total = 0;
                    string sql = "";
                    TransactionGlobal tg = new TransactionGlobal();
                    if (tg.BeginTransaction())
                    {

                        // Each record is looked up by UUID inside the same transaction; a null
                        // lookup abandons the whole batch uncommitted.
                        for (int n = 0; n < m_cfdis.Count; n++)
                        {
                            DataTable tbcfdi = tg.EjecutaSelectTransaction("SELECT * from cfdis WHERE uuid='" + TextoSql(m_cfdis[n].uuid) + "'", "cfdis");
                            if (tbcfdi != null)
                            {
                                if (tbcfdi.Rows.Count == 0)
                                {
                                    sql = "INSERT INTO cfdis(rfcemisor,rfcreceptor,folio,serie,fecha,total,uuid,xml,tipo,moneda,tipocambio) VALUES ('" + TextoSql(m_cfdis[n].rfcemisor) + "','" + TextoSql(m_cfdis[n].rfcreceptor) + "','"
                                        + TextoSql(m_cfdis[n].folio) + "','" + TextoSql(m_cfdis[n].serie) + "','" + TextoSql(m_cfdis[n].fecha) + "','" + TextoSql(m_cfdis[n].total) + "','"
                                        + TextoSql(m_cfdis[n].uuid) + "','" + TextoSql(m_cfdis[n].xml) + "','" + TextoSql(m_cfdis[n].tipo) + "','" + TextoSql(m_cfdis[n].moneda) + "','" + TextoSql(m_cfdis[n].tipocambio) + "') ";
                                    if (!tg.EjecutaCommandTransaction(sql)) return;
                                    // Counts only real inserts. For example, 5 files selected, 1
                                    // failing to parse and 1 already stored gives total 3 and the
                                    // message "Se guardaron 3 de 5".
                                    total++;
                                }                                
                            }
                            else return;

                            // The contribuyente check runs for every record, including one whose
                            // CFDI was skipped as a duplicate.
                            if (m_rfccontribuyente != m_cfdis[n].rfcemisor)
                            {
                                DataTable tbcontribuyentes = tg.EjecutaSelectTransaction("SELECT * from contribuyentes WHERE rfc='" + TextoSql(m_cfdis[n].rfcemisor) + "'", "contribuyentes");
                                if (tbcontribuyentes != null)
                                {
                                    if (tbcontribuyentes.Rows.Count == 0)
                                    {
                                        sql = " INSERT INTO contribuyentes(rfc,nombre) VALUES ('" + TextoSql(m_cfdis[n].rfcemisor) + "','" + TextoSql(m_cfdis[n].nombreemisor) + "') ";
                                        if (!tg.EjecutaCommandTransaction(sql)) return;
                                        formListaCfdis.m_nuevocontribuyente = true;
                                        formListaCfdis.m_rfcnuevocontribuyente = m_cfdis[n].rfcemisor;
                                    }
                                }
                                else return;
                            }
                        }
                        tg.CommitTransaction();
                    }
                    // When BeginTransaction fails, total stays 0 and the error message below is
                    // shown instead of closing.
                    if (m_totalarchivos > 1)
                    {
                        if (total > 0)
                        {
                            MessageBox.Show("Se guardaron " + total + " de " + m_totalarchivos + " archivos seleccionados.", Globales.mp_titulo,
                                       MessageBoxButtons.OK, MessageBoxIcon.Information);
                            DialogResult = DialogResult.OK;
                            Close();
                        }
                        else MessageBox.Show("No se pudo guardar ningún comprobante.", Globales.mp_titulo,
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            //Cuando se modifica a aceptar
            else if (m_funcion == Globales.m_modificar)
            {
                // Modify: ExisteCfdi ignores the record's own id, so only another row with the
                // same UUID blocks the save.
                if (ExisteCfdi())
                {
                    MessageBox.Show("Ya existe un registro con el UUID del xml.", Globales.mp_titulo,
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Writes only when the XML or PDF box differs from its marker; with both
                    // unchanged the form just closes without setting DialogResult.OK.
                    if (t_direccionarchivoxml.Text != m_xmlprecargado | t_direccionarchivopdf.Text != m_pdfprecargado)
                    {
                        // A changed PDF box first clears the bytes, so emptying the box stores
                        // null, while a new path is read into m_pdf.
                        if (t_direccionarchivopdf.Text != m_pdfprecargado)
                        {
                            m_pdf = null;
                            if (t_direccionarchivopdf.Text != "")
                            {
                                m_pdf = ConvertirArchivo(t_direccionarchivopdf.Text);
                                if (m_pdf == null) return;
                            }
                        }

                        string sql = "";
                        TransactionGlobal tg = new TransactionGlobal();
                        if (tg.BeginTransaction())
                        {
                            // All values come from the m_*xml fields, which hold the stored values
                            // unless a new XML was parsed; the date is re-rendered with
                            // Globales.mp_formatofechahrsaccess.
                            sql = "UPDATE cfdis SET rfcemisor='" + TextoSql(m_rfcemisorxml) + "',rfcreceptor='"+TextoSql(m_rfcreceptorxml)+"',folio='" + TextoSql(m_folioxml) + "',serie='"
                                   + TextoSql(m_seriexml) + "',fecha='" + Convert.ToDateTime(m_fechaxml).ToString(Globales.mp_formatofechahrsaccess) + "',total='" + TextoSql(m_totalxml) + "',uuid='"
                                   + TextoSql(m_uuidxml) + "',xml='" + TextoSql(m_textoxml) + "',moneda='" + TextoSql(m_monedaxml) + "',tipocambio='" + TextoSql(m_tipocambioxml) + "',pdf=@archivo WHERE id=" + m_id;                           
                            // InsertarCFDI is reused for the UPDATE because it is the call that
                            // binds @archivo to the PDF bytes.
                            if (!tg.InsertarCFDI(sql, m_pdf)) return;
                            // Same contribuyente rule as in add mode, applied to the issuer RFC of
                            // the updated record.
                            if (m_rfccontribuyente != m_rfcemisorxml)
                            {
                                DataTable tbcontribuyentes = tg.EjecutaSelectTransaction("SELECT * from contribuyentes WHERE rfc='" + TextoSql(m_rfcemisorxml) + "'", "contribuyentes");
                                if (tbcontribuyentes != null)
                                {
                                    if (tbcontribuyentes.Rows.Count == 0)
                                    {
                                        sql = " INSERT INTO contribuyentes(rfc,nombre) VALUES ('" + TextoSql(m_rfcemisorxml) + "','" + TextoSql(m_nombreemisorxml) + "') ";
                                        if (!tg.EjecutaCommandTransaction(sql)) return;
                                        formListaCfdis.m_nuevocontribuyente = true;
                                        formListaCfdis.m_rfcnuevocontribuyente = m_rfcemisorxml;
                                    }
                                }
                                else return;
                            }                            
                            tg.CommitTransaction();
                            DialogResult = DialogResult.OK;
                            Close();
                        }                        
                    }
                    else
                    {
                        Close();
                    }
                }
            }
        }

        //Abrir Archivo
        private string LeerArchivo(string m_ruta)
        {
            // Returns the whole text file, or "" after showing the exception message when the read
            // fails; callers store the result without checking it.
            string m_cadena = "";
            try
            {
                // StreamReader detects the encoding from a byte order mark and otherwise reads as
                // UTF-8.
                using (StreamReader sr = new StreamReader(m_ruta))
                {
                    m_cadena = sr.ReadToEnd();
                }
            }
            catch (Exception e)
            {                
                MessageBox.Show("Error: " + e.Message, Globales.mp_titulo,
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return m_cadena;
        }

        /// <summary>
        /// Reads the file into memory for the PDF column; on failure it shows the error and returns
        /// null, which b_aceptar_Click treats as a stop signal.
        /// </summary>
        private byte[] ConvertirArchivo(string m_ruta)
        {
            byte[] m_archivo = null;
            try
            {
                m_archivo = File.ReadAllBytes(m_ruta);
                return m_archivo;
            }
            catch (Exception e)
            {
                MessageBox.Show("Error: " + e.Message, Globales.mp_titulo,
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                return m_archivo;
            }
            
        }

        //Texto seguro para una cadena entre comillas simples en SQL
        private static string TextoSql(string valor)
        {
            if (valor == null) return "";
            return valor.Replace("'", "''");
        }

        /// <summary>
        /// Checks that the data boxes agree with the XML values and that any PDF path exists; each
        /// mismatch shows one message and stops at the first failure, and any exception is shown
        /// and yields false.
        /// </summary>
        private bool CamposValidos()
        {
            bool valido = false;
            try
            {
                if (t_direccionarchivoxml.Text != "")
                {
                    // Modify mode with the stored XML kept: the boxes are compared with the
                    // original values passed in by the caller.
                    if (m_funcion == Globales.m_modificar && t_direccionarchivoxml.Text == m_xmlprecargado)
                    {
                        
                    if (t_rfcemisor.Text != m_rfcemisor)
                        {
                            MessageBox.Show("EL Rfc indicado no coincide con el Rfc del archivo xml almacenado.", Globales.mp_titulo,
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (t_folio.Text != m_folio)
                        {
                            MessageBox.Show("EL folio indicado no coincide con el folio del archivo xml almacenado.", Globales.mp_titulo,
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (t_serie.Text != m_serie)
                        {
                            MessageBox.Show("La serie indicada no coincide con la serie del archivo xml almacenado.", Globales.mp_titulo,
                                  MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (Convert.ToDateTime(t_fecha.Text).ToString("dd/MM/yyyy HH:mm:ss") != m_fechaxml)
                        {
                            MessageBox.Show("La fecha indicada no coincide con la fecha del archivo xml almacenado.", Globales.mp_titulo,
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (Convert.ToDecimal(t_total.Text) != Convert.ToDecimal(m_totalxml))
                        {
                            MessageBox.Show("EL total indicado no coincide con el total del archivo xml almacenado.", Globales.mp_titulo,
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (t_uuid.Text != m_uuid)
                        {
                            MessageBox.Show("EL UUID indicado no coincide con el UUID del archivo xml almacenado.", Globales.mp_titulo,
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            // An untouched PDF box passes; an empty box also passes and means no
                            // PDF; any other text must name an existing file.
                            if (t_direccionarchivopdf.Text == m_pdfprecargado)
                            {
                                valido = true;
                            }
                            else
                            {
                                if (t_direccionarchivopdf.Text != "")
                                {
                                    if (!File.Exists(t_direccionarchivopdf.Text))
                                    {
                                        MessageBox.Show("No se puede leer el archivo Pdf seleccionado.", Globales.mp_titulo,
                                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else
                                    {
                                        valido = true;
                                    }
                                }
                                else
                                {
                                    valido = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A new XML path must exist on disk before its values are compared.
                        if (!File.Exists(t_direccionarchivoxml.Text))
                        {
                            MessageBox.Show("No se puede encontrar el archivo Xml especificado.", Globales.mp_titulo,
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            // Each check is skipped when the parsed value is empty, so a missing
                            // attribute in the XML never blocks the user; the total check has no
                            // such skip because parsing defaults it to "0".
                            if (m_rfcemisorxml != "" && t_rfcemisor.Text != m_rfcemisorxml)
                            {
                                MessageBox.Show("EL Rfc indicado no coincide con el Rfc del archivo xml seleccionado", Globales.mp_titulo,
                                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else if (m_folioxml != "" && t_folio.Text != m_folioxml)
                            {
                                MessageBox.Show("EL folio indicado no coincide con el folio del archivo xml seleccionado", Globales.mp_titulo,
                                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else if (m_seriexml != "" && t_serie.Text != m_seriexml)
                            {
                                MessageBox.Show("La serie indicada no coincide con la serie del archivo xml seleccionado", Globales.mp_titulo,
                                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else if (m_fechaxml != "" && t_fecha.Text != Convert.ToDateTime(m_fechaxml).ToString("dd/MM/yyyy HH:mm:ss"))
                            {
                                MessageBox.Show("La fecha indicada no coincide con la fecha del archivo xml seleccionado", Globales.mp_titulo,
                                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else if (Convert.ToDecimal(t_total.Text) != Convert.ToDecimal(m_totalxml))
                            {
                                MessageBox.Show("EL total indicado no coincide con el total del archivo xml seleccionado.", Globales.mp_titulo,
                                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else if (m_uuidxml != "" && t_uuid.Text != m_uuidxml)
                            {
                                MessageBox.Show("EL UUID indicado no coincide con el UUID del archivo xml seleccionado", Globales.mp_titulo,
                                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                if (t_direccionarchivopdf.Text == m_pdfprecargado)
                                {
                                    valido = true;
                                }
                                else
                                {
                                    if (t_direccionarchivopdf.Text != "")
                                    {
                                        if (!File.Exists(t_direccionarchivopdf.Text))
                                        {
                                            MessageBox.Show("No se puede leer el archivo Pdf seleccionado.", Globales.mp_titulo,
                                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                        else
                                        {
                                            valido = true;
                                        }
                                    }
                                    else
                                    {
                                        valido = true;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("No ha indicado algun archivo XML.", Globales.mp_titulo,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, Globales.mp_titulo,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return valido;
        }

        /// <summary>
        /// Reports whether a cfdis row other than the current one already uses the UUID in t_uuid.
        /// In add mode any row with that UUID counts; in modify mode rows with id equal to m_id are
        /// excluded. Any other mode returns false.
        /// </summary>
        private bool ExisteCfdi()
        {
            bool coincide = false;
            if (m_funcion == Globales.m_agregar)
            {
                DataTable tb;
                tb = (DataTable)function.inicia("SELECT * FROM cfdis WHERE uuid='" +TextoSql(t_uuid.Text)+ "'" , "cfdis");
                // Any returned row means a duplicate; the table is assumed to be non-null here.
                if (tb.Rows.Count != 0) coincide = true; else coincide = false;
            }
            //Modificar
            else if (m_funcion == Globales.m_modificar)
            {
                DataTable tb;
                tb = (DataTable)function.inicia("SELECT * FROM cfdis WHERE id<>" + m_id + " AND uuid='"
                             + TextoSql(t_uuid.Text) + "'", "cfdis");
                if (tb.Rows.Count != 0) coincide = true; else coincide = false;
            }
            return coincide;
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }        

        private void t_conceptoasiento_Leave(object sender, EventArgs e)
        {
            // Applies function.formato_textbox to the series box on leaving it.
            t_serie.Text = function.formato_textbox(t_serie.Text);
        }

        private void t_direcionarchivoxml_Leave(object sender, EventArgs e)
        {

        }
     
        private void t_descripcioncuenta_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Opens the file explorer for XML, allowing several files only in add mode. The dialog
        /// reopens while a selection fails to load, and cancelling ends the loop.
        /// </summary>
        private void b_buscarxml_Click(object sender, EventArgs e)
        {
            // The previous box text is recorded so LimpiarCampos can tell whether clearing
            // applies.
            m_archivoxmlant = t_direccionarchivoxml.Text;
            bool salir = true;
            do
            {

                formExploradorArchivos fx = new formExploradorArchivos();
                fx.Text = "Seleccione el archivo Xml";
                fx.m_extensiones.Add(".xml");
                if (m_funcion == Globales.m_agregar)
                    fx.GridDirectorio.MultiSelect = true;
                else
                    fx.GridDirectorio.MultiSelect = false;
                if (fx.ShowDialog() == DialogResult.OK)
                {
                    m_totalarchivos = fx.m_nombrearchivos.Count;
                    // Clears pending records, so cancelling a new selection after a failed one
                    // leaves nothing from earlier selections.
                    m_cfdis.Clear();
                    // One file uses the parser that fills the data boxes; the PDF button is
                    // enabled since a PDF can be attached to a single CFDI only.
                    if (m_totalarchivos == 1)
                    {
                        b_buscarpdf.Enabled = true;
                        if (CargarArchivoXML(fx.m_nombrearchivos[0]))
                        {
                            t_direccionarchivoxml.Text = fx.m_nombrearchivos[0];
                            // Loading succeeded, so the loop ends; a failed load leaves salir true
                            // and reopens the explorer.
                            salir = false;
                        }
                    }                    
                    else
                    {
                        // Several files: the PDF is cleared and disabled because the batch insert
                        // has no PDF column.
                        b_buscarpdf.Enabled = false;
                        t_direccionarchivopdf.Text = "";                        
                        int total = 0;
                        string listanombres = "";
                        foreach (string n in fx.m_nombrearchivos)
                        {
                            // Files that fail to parse are skipped silently; only the names of
                            // parsed ones are listed, each followed by "; ".
                            if (CargarArchivoXML2(n))
                            {
                                listanombres = listanombres+ new FileInfo(n).Name + "; ";
                                total++;
                            }
                        }
                        if (total > 0)
                        {
                            salir = false;
                            // The box shows file names rather than a path, and the data boxes are
                            // emptied because they can show only one CFDI.
                            t_direccionarchivoxml.Text = listanombres;
                            t_direccionarchivopdf.Text = "";
                            t_rfcemisor.Text = "";
                            t_rfcreceptor.Text = "";
                            t_folio.Text = "";
                            t_fecha.Text = "";
                            t_total.Text = "";
                            t_uuid.Text = "";
                            // Index -1 leaves the type combo with no selection.
                            t_tipo.SelectedIndex = -1;                            
                        }
                        else
                        {
                            // With no valid file the loop repeats and the explorer opens again.
                            MessageBox.Show("Ninguno de los archivos seleccionados, es un xml válido.", Globales.mp_titulo,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else salir = false;
            } while (salir);
        }

        /// <summary>
        /// Parses one CFDI XML into the m_*xml fields, fills the data boxes, and appends a CFDI to
        /// m_cfdis. It returns true only when at least one known attribute was found and the date
        /// passes function.IsDate.
        /// </summary>
        private bool CargarArchivoXML(string m_ruta)
        {
            bool correcto = false;            
            if (File.Exists(m_ruta))
            {
                FileInfo archivo = new FileInfo(m_ruta);
                // A file named Thumbs.db is rejected with no message, and the method returns
                // false.
                if (archivo.Name != "Thumbs.db")
                {
                    if (archivo.Extension.ToLower() == ".xml")
                    {

                        DataSet ds = new DataSet();
                        XmlReaderSettings opciones = new XmlReaderSettings();
                        // DTDs are ignored and no resolver is set, so the reader fetches no
                        // external resources while parsing.
                        opciones.DtdProcessing = DtdProcessing.Ignore;
                        opciones.XmlResolver = null;
                        try
                        {
                            using (XmlReader lector = XmlReader.Create(m_ruta, opciones))
                            {
                                // DataSet.ReadXml turns each element into a table named after the
                                // element and its attributes into columns, so each header
                                // attribute is read from row 0 of its table.
                                ds.ReadXml(lector);
                            }
                        }
                        catch (Exception)
                        {
                            // A parse failure leaves an empty DataSet, so nothing matches below
                            // and the file is reported as not a valid XML.
                            ds = new DataSet();
                        }

                        // Reset before scanning so values from the previous file never carry over;
                        // defaults apply when an attribute is absent: total "0", currency "MXN",
                        // exchange rate "0".
                        m_rfcemisorxml = "";
                        m_nombreemisorxml = "";
                        m_rfcreceptorxml = "";
                        m_nombrereceptorxml = "";
                        m_folioxml = "";
                        m_seriexml = "";
                        m_fechaxml = "";
                        m_uuidxml = "";
                        m_totalxml = "0";
                        m_monedaxml = "MXN";
                        m_tipocambioxml = "0";
                        m_tipoxml = "";
                        bool valido = false;
                        // Only row 0 of each table is read. Columns such as folio, fecha or total
                        // are matched in any table, so when several tables carry the same column
                        // name, the last table scanned wins.
                        foreach (DataTable t in ds.Tables)
                        {
                            foreach (DataColumn c in t.Columns)
                            {
                                // Issuer and receiver share the rfc and nombre column names, so
                                // they are told apart by table name.
                                if (t.TableName == "Emisor" && c.ColumnName == "rfc")
                                {
                                    m_rfcemisorxml = t.Rows[0]["rfc"].ToString();
                                    valido = true;
                                }
                                if (t.TableName == "Emisor" && c.ColumnName == "nombre")
                                {
                                    m_nombreemisorxml = t.Rows[0]["nombre"].ToString();
                                    valido = true;
                                }
                                if (t.TableName == "Receptor" && c.ColumnName == "rfc")
                                {
                                    m_rfcreceptorxml = t.Rows[0]["rfc"].ToString();
                                    valido = true;
                                }
                                if (t.TableName == "Receptor" && c.ColumnName == "nombre")
                                {
                                    m_nombrereceptorxml = t.Rows[0]["nombre"].ToString();
                                    valido = true;
                                }
                                if (c.ColumnName == "folio")
                                {
                                    m_folioxml = t.Rows[0]["folio"].ToString();
                                    valido = true;
                                }
                                if (c.ColumnName == "serie")
                                {
                                    m_seriexml = t.Rows[0]["serie"].ToString();
                                    valido = true;
                                }
                                if (c.ColumnName == "fecha")
                                {
                                    m_fechaxml = t.Rows[0]["fecha"].ToString();
                                    valido = true;
                                }
                                if (c.ColumnName == "total")
                                {
                                    m_totalxml = t.Rows[0]["total"].ToString();
                                    valido = true;
                                }
                                if (c.ColumnName == "Moneda")
                                {
                                    m_monedaxml = t.Rows[0]["Moneda"].ToString();
                                    valido = true;
                                }
                                if (c.ColumnName == "TipoCambio")
                                {
                                    m_tipocambioxml = t.Rows[0]["TipoCambio"].ToString();
                                    valido = true;
                                }
                                if (c.ColumnName == "UUID")
                                {
                                    m_uuidxml = t.Rows[0]["UUID"].ToString();
                                    valido = true;
                                }
                                // The type is lowercased here and then compared with lowercase
                                // words below.
                                if (c.ColumnName == "tipoDeComprobante")
                                {
                                    m_tipoxml = t.Rows[0]["tipoDeComprobante"].ToString().ToLower();
                                    valido = true;
                                }
                            }
                        }

                        //Capturar en campos de datos del cfdi
                        if (valido && function.IsDate(m_fechaxml))
                        {
                            CFDI cf = new CFDI();
                            t_rfcemisor.Text = cf.rfcemisor = m_rfcemisorxml;
                            cf.nombreemisor = m_nombreemisorxml;
                            t_rfcreceptor.Text = cf.rfcreceptor = m_rfcreceptorxml;
                            cf.nombrereceptor = m_nombrereceptorxml;
                            t_folio.Text = cf.folio = m_folioxml;
                            t_serie.Text = cf.serie = m_seriexml;
                            // The stored date uses Globales.mp_formatofechahrsaccess while the box
                            // uses the day/month/year display pattern.
                            cf.fecha = Convert.ToDateTime(m_fechaxml).ToString(Globales.mp_formatofechahrsaccess);
                            t_fecha.Text = Convert.ToDateTime(m_fechaxml).ToString("dd/MM/yyyy HH:mm:ss");
                            t_total.Text = cf.total = m_totalxml;
                            cf.moneda = m_monedaxml;
                            cf.tipocambio = m_tipocambioxml;
                            t_uuid.Text = cf.uuid = m_uuidxml;

                            // Any other type word leaves cf.tipo unassigned here and the combo
                            // unchanged.
                            if (m_tipoxml == "ingreso")
                            {
                                cf.tipo = "I"; t_tipo.SelectedIndex = 0;
                            }
                            if (m_tipoxml == "egreso")
                            {
                                cf.tipo = "E"; t_tipo.SelectedIndex = 1;
                            }
                            if (m_tipoxml == "traslado")
                            {
                                cf.tipo = "T"; t_tipo.SelectedIndex = 2;
                            }
                            // The raw file text is read separately from the DataSet so the stored
                            // xml is the original document.
                            cf.xml = m_textoxml = LeerArchivo(m_ruta);
                            m_cfdis.Add(cf);
                            correcto = true; 
                        }
                        else
                        {
                            MessageBox.Show("Debe seleccionar un archivo Xml válido.", Globales.mp_titulo,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Debe seleccionar un archivo con formato Xml.", Globales.mp_titulo,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }                
            }
            else
            {
                // A missing file also lets LimpiarCampos empty the data boxes.
                MessageBox.Show("No se puede encontrar el archivo XML especificado.", Globales.mp_titulo,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                LimpiarCampos();
            }
            return correcto;
        }

        /// <summary>
        /// Same parsing as CargarArchivoXML but for batches: no controls are touched, m_textoxml is
        /// left alone, and failures return false with no message so one bad file does not interrupt
        /// the others.
        /// </summary>
        private bool CargarArchivoXML2(string m_ruta)
        {
            bool correcto = false;
            if (File.Exists(m_ruta))
            {
                FileInfo archivo = new FileInfo(m_ruta);
                if (archivo.Name != "Thumbs.db")
                {
                    if (archivo.Extension.ToLower() == ".xml")
                    {
                        DataSet ds = new DataSet();
                        XmlReaderSettings opciones = new XmlReaderSettings();
                        opciones.DtdProcessing = DtdProcessing.Ignore;
                        opciones.XmlResolver = null;
                        try
                        {
                            using (XmlReader lector = XmlReader.Create(m_ruta, opciones))
                            {
                                ds.ReadXml(lector);
                            }
                        }
                        catch (Exception)
                        {
                            ds = new DataSet();
                        }

                        m_rfcemisorxml = "";
                        m_nombreemisorxml = "";
                        m_rfcreceptorxml = "";
                        m_nombrereceptorxml = "";
                        m_folioxml = "";
                        m_seriexml = "";
                        m_fechaxml = "";
                        m_uuidxml = "";
                        m_totalxml = "0";
                        m_monedaxml = "MXN";
                        m_tipocambioxml = "0";
                        m_tipoxml = "";
                        bool valido = false;
                        foreach (DataTable t in ds.Tables)
                        {
                            foreach (DataColumn c in t.Columns)
                            {
                                if (t.TableName == "Emisor" && c.ColumnName == "rfc")
                                {
                                    m_rfcemisorxml = t.Rows[0]["rfc"].ToString();
                                    valido = true;
                                }
                                if (t.TableName == "Emisor" && c.ColumnName == "nombre")
                                {
                                    m_nombreemisorxml = t.Rows[0]["nombre"].ToString();
                                    valido = true;
                                }
                                if (t.TableName == "Receptor" && c.ColumnName == "rfc")
                                {
                                    m_rfcreceptorxml = t.Rows[0]["rfc"].ToString();
                                    valido = true;
                                }
                                if (t.TableName == "Receptor" && c.ColumnName == "nombre")
                                {
                                    m_nombrereceptorxml = t.Rows[0]["nombre"].ToString();
                                    valido = true;
                                }
                                if (c.ColumnName == "folio")
                                {
                                    m_folioxml = t.Rows[0]["folio"].ToString();
                                    valido = true;
                                }
                                if (c.ColumnName == "serie")
                                {
                                    m_seriexml = t.Rows[0]["serie"].ToString();
                                    valido = true;
                                }
                                if (c.ColumnName == "fecha")
                                {
                                    m_fechaxml = t.Rows[0]["fecha"].ToString();
                                    valido = true;
                                }
                                if (c.ColumnName == "total")
                                {
                                    m_totalxml = t.Rows[0]["total"].ToString();
                                    valido = true;
                                }
                                if (c.ColumnName == "Moneda")
                                {
                                    // The currency is trimmed and cut to its first three
                                    // characters; for example " USDX " becomes "USD", while "MXN"
                                    // is kept as is.
                                    string moneda = t.Rows[0]["Moneda"].ToString().Trim();
                                    m_monedaxml = moneda.Length > 3 ? moneda.Substring(0, 3) : moneda;
                                    valido = true;
                                }
                                if (c.ColumnName == "TipoCambio")
                                {
                                    m_tipocambioxml = t.Rows[0]["TipoCambio"].ToString();
                                    valido = true;
                                }
                                if (c.ColumnName == "UUID")
                                {
                                    m_uuidxml = t.Rows[0]["UUID"].ToString();
                                    valido = true;
                                }
                                if (c.ColumnName == "tipoDeComprobante")
                                {
                                    m_tipoxml = t.Rows[0]["tipoDeComprobante"].ToString().ToLower();
                                    valido = true;
                                }
                            }
                        }

                        //Capturar en campos de datos del cfdi
                        if (valido && function.IsDate(m_fechaxml))
                        {
                            CFDI cf = new CFDI();
                            cf.rfcemisor = m_rfcemisorxml;
                            cf.nombreemisor = m_nombreemisorxml;
                            cf.rfcreceptor = m_rfcreceptorxml;
                            cf.nombrereceptor = m_nombrereceptorxml;
                            cf.folio = m_folioxml;
                            cf.serie = m_seriexml;
                            cf.fecha = Convert.ToDateTime(m_fechaxml).ToString(Globales.mp_formatofechahrsaccess);
                            cf.total = m_totalxml;
                            cf.moneda = m_monedaxml;
                            cf.tipocambio = m_tipocambioxml;
                            cf.uuid = m_uuidxml;
                            if (m_tipoxml == "ingreso")
                            {
                                cf.tipo = "I";
                            }
                            if (m_tipoxml == "egreso")
                            {
                                cf.tipo = "E";
                            }
                            if (m_tipoxml == "traslado")
                            {
                                cf.tipo = "T";
                            }
                            // Each record keeps its own file text; the shared m_*xml fields end up
                            // holding the last file parsed.
                            cf.xml = LeerArchivo(m_ruta);
                            m_cfdis.Add(cf);
                            correcto = true;
                        }
                    }
                }
            }
            return correcto;
        }

        /// <summary>
        /// Empties the data boxes only when the XML box is empty and a previous XML path was
        /// recorded; the total resets to "0.00" rather than "".
        /// </summary>
        private void LimpiarCampos()
        {
            if (t_direccionarchivoxml.Text == "" && m_archivoxmlant!="")
            {
                t_rfcemisor.Text = "";
                t_rfcreceptor.Text = "";
                t_folio.Text = "";
                t_serie.Text = "";
                t_fecha.Text = "";
                t_total.Text = "0.00";
                t_uuid.Text = "";
            }
        }

        private void t_uuid_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the UUID box moves focus to the accept button.
            if (e.KeyChar == (char)Keys.Enter) b_aceptar.Focus();
        }

        private void t_rfc_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the issuer RFC box moves focus to the folio box.
            if (e.KeyChar == (char)Keys.Enter) t_folio.Focus();
        }

        /// <summary>
        /// Opens the explorer for a single PDF and reopens it while the chosen file is rejected;
        /// cancelling leaves correcto true and ends the loop.
        /// </summary>
        private void b_buscarpdf_Click(object sender, EventArgs e)
        {
            m_archivopdfant = t_direccionarchivopdf.Text;
            bool correcto = true;
            do
            {
                correcto = true;
                formExploradorArchivos fx = new formExploradorArchivos();
                fx.Text = "Seleccione el archivo Pdf";
                fx.m_extensiones.Add(".pdf");
                fx.GridDirectorio.MultiSelect = false;
                if (fx.ShowDialog() == DialogResult.OK)
                {
                    correcto = CargarArchivoPdf(fx.m_rutaarchivoseleccionado);
                }
            } while (!correcto);
        }

        /// <summary>
        /// Puts the path in the PDF box when the file exists and has a .pdf extension in any letter
        /// case; the file's contents are not read until saving.
        /// </summary>
        private bool CargarArchivoPdf(string m_ruta)
        {
            bool correcto = false;
            if (File.Exists(m_ruta))
            {
                FileInfo archivo = new FileInfo(m_ruta);
                // Thumbs.db is rejected with no message; from b_buscarpdf_Click that just reopens
                // the explorer.
                if (archivo.Name != "Thumbs.db")
                {
                    if (archivo.Extension.ToLower() == ".pdf")
                    {
                        t_direccionarchivopdf.Text = m_ruta;
                        correcto = true;
                    }
                    else
                    {
                        MessageBox.Show("Debe seleccionar un archivo Pdf.", Globales.mp_titulo,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show("No se puede encontrar el archivo PDF especificado.", Globales.mp_titulo,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return correcto;
        }

        private void t_direccionarchivoxml_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts only file drops and shows a copy cursor for them.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Drop counterpart of b_buscarxml_Click: one file is parsed with box filling, several use
        /// the batch parser, and m_cfdis and m_totalarchivos are reset first.
        /// </summary>
        private void t_direccionarchivoxml_DragDrop(object sender, DragEventArgs e)
        {
            // FileDrop data is a string array of full paths; passing false asks for that format
            // without conversion.
            string[] archivos = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            m_totalarchivos = archivos.Length;
            m_cfdis.Clear();
            if (m_totalarchivos == 1)
            {
                MessageBox.Show("1 solo archivo");
                m_archivoxmlant = t_direccionarchivoxml.Text;
                b_buscarpdf.Enabled = true;
                if (CargarArchivoXML(archivos[0]))
                {
                    t_direccionarchivoxml.Text = archivos[0];
                }
            }
            else
            {
                MessageBox.Show("varios archivos");

                b_buscarpdf.Enabled = false;
                t_direccionarchivopdf.Text = "";
                int total = 0;
                string listanombres = "";
                for(int n=0; n<archivos.Length;n++)
                {
                    if (CargarArchivoXML2(archivos[n]))
                    {
                        // Parsed names are appended with "; " the same way as in
                        // b_buscarxml_Click.
                        listanombres = listanombres + new FileInfo(archivos[n]).Name + "; ";
                        total++;
                    }
                }
                if (total > 0)
                {
                    t_direccionarchivoxml.Text = listanombres;
                    t_direccionarchivopdf.Text = "";
                    t_rfcemisor.Text = "";
                    t_rfcreceptor.Text = "";
                    t_folio.Text = "";
                    t_fecha.Text = "";
                    t_total.Text = "";
                    t_uuid.Text = "";
                    t_tipo.SelectedIndex = -1;
                }
                else
                {
                    MessageBox.Show("Ninguno de los archivos seleccionados, es un xml válido.", Globales.mp_titulo,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Trims a typed PDF path and validates it when leaving the box. It validates in add mode,
        /// or in modify mode once the XML was replaced; the result is not used, so a rejected path
        /// stays in the box after its message.
        /// </summary>
        private void t_direccionarchivopdf_Leave(object sender, EventArgs e)
        {
            t_direccionarchivopdf.Text = t_direccionarchivopdf.Text.Trim();
            if (t_direccionarchivopdf.Text != "")
            {
                // The single bar evaluates both sides, and either condition triggers the check.
                if (m_funcion == Globales.m_agregar | (m_funcion == Globales.m_modificar && t_direccionarchivoxml.Text != m_xmlprecargado))
                    CargarArchivoPdf(t_direccionarchivopdf.Text);
            }
        }

        private void t_rfc_Leave(object sender, EventArgs e)
        {            
            // Applies function.formato_textbox to the issuer RFC on leaving the box.
            t_rfcemisor.Text = function.formato_textbox(t_rfcemisor.Text);
        }

        private void t_folio_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter keeps focus on the folio box; every other key is passed to
            // function.SoloEnteros with the event args.
            if (e.KeyChar == (char)Keys.Enter) t_folio.Focus();
            else function.SoloEnteros(sender, e);
        }

        private void t_serie_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves from series to date.
            if (e.KeyChar == (char)Keys.Enter) t_fecha.Focus();
        }

        private void t_fecha_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves from date to total.
            if (e.KeyChar == (char)Keys.Enter) t_total.Focus();
        }

        /// <summary>
        /// Rewrites an accepted date in the day/month/year hour:minute:second pattern; otherwise it
        /// warns and puts focus back so the user corrects it.
        /// </summary>
        private void t_fecha_Leave(object sender, EventArgs e)
        {
            if (function.IsDate(t_fecha.Text)) t_fecha.Text = Convert.ToDateTime(t_fecha.Text).ToString("dd/MM/yyyy HH:mm:ss");
            else
            {
                MessageBox.Show("Formato de fecha incorrecto. Formato válido: dd/mm/aaaa hh:mm:ss.", Globales.mp_titulo,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                t_fecha.Focus();
            }
        }

        private void t_uuid_Leave(object sender, EventArgs e)
        {
            // Applies function.formato_textbox to the UUID on leaving the box.
            t_uuid.Text = function.formato_textbox(t_uuid.Text);
        }

        private void t_direccionarchivopdf_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the PDF box moves focus to the issuer RFC.
            if (e.KeyChar == (char)Keys.Enter) t_rfcemisor.Focus();
        }

        private void t_direccionarchivopdf_DragEnter(object sender, DragEventArgs e)
        {
            // Same drop filter as the XML box.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Accepts exactly one dropped file; when CargarArchivoPdf rejects it, the previous text
        /// saved in m_archivopdfant is put back.
        /// </summary>
        private void t_direccionarchivopdf_DragDrop(object sender, DragEventArgs e)
        {
            string[] archivos = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            if (archivos.Length == 1)
            {
                m_archivopdfant = t_direccionarchivopdf.Text;
                t_direccionarchivopdf.Text = archivos[0];
                if (!CargarArchivoPdf(t_direccionarchivopdf.Text)) t_direccionarchivopdf.Text = m_archivopdfant;
            }
            else
            {
                // Several files in one drop are refused, since only one PDF can be attached.
                MessageBox.Show("No se puede colocar más de un archivo en el campo.", Globales.mp_titulo,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                t_direccionarchivopdf.Focus();
            }
        }

        /// <summary>
        /// Normalises the total on leaving: empty becomes "0", a decimal outside
        /// Globales.m_MinMoneda to Globales.m_MaxMoneda or a non-decimal blanks the box, and
        /// anything else is shown with two decimals, for example 12.3 as "12.30".
        /// </summary>
        private void t_total_Leave(object sender, EventArgs e)
        {
            if (t_total.Text == "") t_total.Text = "0";   
            if (function.isDecimal(t_total.Text))
            {
                if (Convert.ToDecimal(t_total.Text) < Globales.m_MinMoneda || Convert.ToDecimal(t_total.Text) > Globales.m_MaxMoneda)
                    t_total.Text = "";
                else
                    t_total.Text = Convert.ToDouble(t_total.Text).ToString("########0.00");
            }
            else
                t_total.Text = "";
        }

        private void t_total_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the total box moves focus to the UUID.
            if (e.KeyChar == (char)Keys.Enter) t_uuid.Focus();
        }

        private void t_rfcreceptor_TextChanged(object sender, EventArgs e)
        {

        }

        private void b_exportar_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer container when called from Dispose, then lets the base Form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms
        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.gb_datos = new System.Windows.Forms.GroupBox();
            this.t_rfcreceptor = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.t_tipo = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.l_total = new System.Windows.Forms.Label();
            this.t_total = new System.Windows.Forms.TextBox();
            this.t_fecha = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.t_rfcemisor = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.t_uuid = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.t_serie = new System.Windows.Forms.TextBox();
            this.label = new System.Windows.Forms.Label();
            this.t_folio = new System.Windows.Forms.TextBox();
            this.l_folio = new System.Windows.Forms.Label();
            this.b_buscarxml = new System.Windows.Forms.Button();
            this.t_direccionarchivoxml = new System.Windows.Forms.TextBox();
            this.ExploradorArchivos = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.t_direccionarchivopdf = new System.Windows.Forms.TextBox();
            this.b_buscarpdf = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.gb_datos.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.b_cancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.b_cancelar.Location = new System.Drawing.Point(378, 372);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(86, 23);
            this.b_cancelar.TabIndex = 13;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.b_aceptar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.b_aceptar.Location = new System.Drawing.Point(118, 372);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(86, 23);
            this.b_aceptar.TabIndex = 12;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // gb_datos
            // 
            this.gb_datos.Controls.Add(this.t_rfcreceptor);
            this.gb_datos.Controls.Add(this.label7);
            this.gb_datos.Controls.Add(this.t_tipo);
            this.gb_datos.Controls.Add(this.label3);
            this.gb_datos.Controls.Add(this.l_total);
            this.gb_datos.Controls.Add(this.t_total);
            this.gb_datos.Controls.Add(this.t_fecha);
            this.gb_datos.Controls.Add(this.label6);
            this.gb_datos.Controls.Add(this.t_rfcemisor);
            this.gb_datos.Controls.Add(this.label5);
            this.gb_datos.Controls.Add(this.t_uuid);
            this.gb_datos.Controls.Add(this.label4);
            this.gb_datos.Controls.Add(this.t_serie);
            this.gb_datos.Controls.Add(this.label);
            this.gb_datos.Controls.Add(this.t_folio);
            this.gb_datos.Controls.Add(this.l_folio);
            this.gb_datos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.gb_datos.Location = new System.Drawing.Point(12, 129);
            this.gb_datos.Name = "gb_datos";
            this.gb_datos.Size = new System.Drawing.Size(555, 221);
            this.gb_datos.TabIndex = 6;
            this.gb_datos.TabStop = false;
            // 
            // t_rfcreceptor
            // 
            this.t_rfcreceptor.Enabled = false;
            this.t_rfcreceptor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.t_rfcreceptor.Location = new System.Drawing.Point(345, 28);
            this.t_rfcreceptor.MaxLength = 13;
            this.t_rfcreceptor.Name = "t_rfcreceptor";
            this.t_rfcreceptor.Size = new System.Drawing.Size(156, 21);
            this.t_rfcreceptor.TabIndex = 34;
            this.t_rfcreceptor.TextChanged += new System.EventHandler(this.t_rfcreceptor_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(266, 31);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(73, 15);
            this.label7.TabIndex = 33;
            this.label7.Text = "Rfc receptor";
            // 
            // t_tipo
            // 
            this.t_tipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_tipo.Enabled = false;
            this.t_tipo.FormattingEnabled = true;
            this.t_tipo.Location = new System.Drawing.Point(86, 134);
            this.t_tipo.Name = "t_tipo";
            this.t_tipo.Size = new System.Drawing.Size(156, 23);
            this.t_tipo.TabIndex = 32;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(21, 137);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 15);
            this.label3.TabIndex = 31;
            this.label3.Text = "Tipo:";
            // 
            // l_total
            // 
            this.l_total.AutoSize = true;
            this.l_total.Location = new System.Drawing.Point(266, 97);
            this.l_total.Name = "l_total";
            this.l_total.Size = new System.Drawing.Size(34, 15);
            this.l_total.TabIndex = 30;
            this.l_total.Text = "Total";
            // 
            // t_total
            // 
            this.t_total.Enabled = false;
            this.t_total.Location = new System.Drawing.Point(345, 97);
            this.t_total.MaxLength = 20;
            this.t_total.Name = "t_total";
            this.t_total.Size = new System.Drawing.Size(107, 21);
            this.t_total.TabIndex = 29;
            this.t_total.Text = "0.00";
            this.t_total.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.t_total.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_total_KeyPress);
            this.t_total.Leave += new System.EventHandler(this.t_total_Leave);
            // 
            // t_fecha
            // 
            this.t_fecha.Enabled = false;
            this.t_fecha.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.t_fecha.Location = new System.Drawing.Point(86, 94);
            this.t_fecha.MaxLength = 19;
            this.t_fecha.Name = "t_fecha";
            this.t_fecha.Size = new System.Drawing.Size(156, 21);
            this.t_fecha.TabIndex = 10;
            this.t_fecha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fecha_KeyPress);
            this.t_fecha.Leave += new System.EventHandler(this.t_fecha_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(21, 97);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(44, 15);
            this.label6.TabIndex = 28;
            this.label6.Text = "Fecha:";
            // 
            // t_rfcemisor
            // 
            this.t_rfcemisor.Enabled = false;
            this.t_rfcemisor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.t_rfcemisor.Location = new System.Drawing.Point(86, 28);
            this.t_rfcemisor.MaxLength = 13;
            this.t_rfcemisor.Name = "t_rfcemisor";
            this.t_rfcemisor.Size = new System.Drawing.Size(156, 21);
            this.t_rfcemisor.TabIndex = 7;
            this.t_rfcemisor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_rfc_KeyPress);
            this.t_rfcemisor.Leave += new System.EventHandler(this.t_rfc_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(18, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 15);
            this.label5.TabIndex = 22;
            this.label5.Text = "Rfc emisor";
            // 
            // t_uuid
            // 
            this.t_uuid.Enabled = false;
            this.t_uuid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.t_uuid.Location = new System.Drawing.Point(83, 174);
            this.t_uuid.MaxLength = 36;
            this.t_uuid.Name = "t_uuid";
            this.t_uuid.Size = new System.Drawing.Size(305, 21);
            this.t_uuid.TabIndex = 11;
            this.t_uuid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_uuid_KeyPress);
            this.t_uuid.Leave += new System.EventHandler(this.t_uuid_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(21, 177);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 15);
            this.label4.TabIndex = 19;
            this.label4.Text = "UUID";
            // 
            // t_serie
            // 
            this.t_serie.Enabled = false;
            this.t_serie.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.t_serie.Location = new System.Drawing.Point(345, 62);
            this.t_serie.MaxLength = 4;
            this.t_serie.Name = "t_serie";
            this.t_serie.Size = new System.Drawing.Size(107, 21);
            this.t_serie.TabIndex = 9;
            this.t_serie.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_serie_KeyPress);
            this.t_serie.Leave += new System.EventHandler(this.t_conceptoasiento_Leave);
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label.Location = new System.Drawing.Point(266, 62);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(36, 15);
            this.label.TabIndex = 14;
            this.label.Text = "Serie";
            // 
            // t_folio
            // 
            this.t_folio.Enabled = false;
            this.t_folio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.t_folio.Location = new System.Drawing.Point(86, 59);
            this.t_folio.MaxLength = 10;
            this.t_folio.Name = "t_folio";
            this.t_folio.Size = new System.Drawing.Size(156, 21);
            this.t_folio.TabIndex = 8;
            this.t_folio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_folio_KeyPress);
            // 
            // l_folio
            // 
            this.l_folio.AutoSize = true;
            this.l_folio.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.l_folio.Location = new System.Drawing.Point(18, 62);
            this.l_folio.Name = "l_folio";
            this.l_folio.Size = new System.Drawing.Size(34, 15);
            this.l_folio.TabIndex = 3;
            this.l_folio.Text = "Folio";
            // 
            // b_buscarxml
            // 
            this.b_buscarxml.Location = new System.Drawing.Point(436, 30);
            this.b_buscarxml.Name = "b_buscarxml";
            this.b_buscarxml.Size = new System.Drawing.Size(104, 25);
            this.b_buscarxml.TabIndex = 3;
            this.b_buscarxml.Text = "Examinar";
            this.b_buscarxml.UseVisualStyleBackColor = true;
            this.b_buscarxml.Click += new System.EventHandler(this.b_buscarxml_Click);
            // 
            // t_direccionarchivoxml
            // 
            this.t_direccionarchivoxml.AllowDrop = true;
            this.t_direccionarchivoxml.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.t_direccionarchivoxml.Location = new System.Drawing.Point(106, 31);
            this.t_direccionarchivoxml.MaxLength = 30;
            this.t_direccionarchivoxml.Name = "t_direccionarchivoxml";
            this.t_direccionarchivoxml.Size = new System.Drawing.Size(314, 21);
            this.t_direccionarchivoxml.TabIndex = 2;
            this.t_direccionarchivoxml.DragDrop += new System.Windows.Forms.DragEventHandler(this.t_direccionarchivoxml_DragDrop);
            this.t_direccionarchivoxml.DragEnter += new System.Windows.Forms.DragEventHandler(this.t_direccionarchivoxml_DragEnter);
            this.t_direccionarchivoxml.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_referencia_KeyPress);
            this.t_direccionarchivoxml.Leave += new System.EventHandler(this.t_direcionarchivoxml_Leave);
            // 
            // ExploradorArchivos
            // 
            this.ExploradorArchivos.RestoreDirectory = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.t_direccionarchivopdf);
            this.groupBox1.Controls.Add(this.b_buscarpdf);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.t_direccionarchivoxml);
            this.groupBox1.Controls.Add(this.b_buscarxml);
            this.groupBox1.Location = new System.Drawing.Point(12, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(555, 120);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Archivos adjuntos";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(18, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 32;
            this.label2.Text = "Archivo Pdf";
            // 
            // t_direccionarchivopdf
            // 
            this.t_direccionarchivopdf.AllowDrop = true;
            this.t_direccionarchivopdf.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.t_direccionarchivopdf.Location = new System.Drawing.Point(106, 67);
            this.t_direccionarchivopdf.MaxLength = 30;
            this.t_direccionarchivopdf.Name = "t_direccionarchivopdf";
            this.t_direccionarchivopdf.Size = new System.Drawing.Size(314, 21);
            this.t_direccionarchivopdf.TabIndex = 4;
            this.t_direccionarchivopdf.DragDrop += new System.Windows.Forms.DragEventHandler(this.t_direccionarchivopdf_DragDrop);
            this.t_direccionarchivopdf.DragEnter += new System.Windows.Forms.DragEventHandler(this.t_direccionarchivopdf_DragEnter);
            this.t_direccionarchivopdf.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_direccionarchivopdf_KeyPress);
            this.t_direccionarchivopdf.Leave += new System.EventHandler(this.t_direccionarchivopdf_Leave);
            // 
            // b_buscarpdf
            // 
            this.b_buscarpdf.Location = new System.Drawing.Point(436, 66);
            this.b_buscarpdf.Name = "b_buscarpdf";
            this.b_buscarpdf.Size = new System.Drawing.Size(104, 25);
            this.b_buscarpdf.TabIndex = 5;
            this.b_buscarpdf.Text = "Examinar";
            this.b_buscarpdf.UseVisualStyleBackColor = true;
            this.b_buscarpdf.Click += new System.EventHandler(this.b_buscarpdf_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(18, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 29;
            this.label1.Text = "Archivo Xml";
            // 
            // formAgregarCfdi
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(583, 407);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.gb_datos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "formAgregarCfdi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datos del CFDI";
            this.Load += new System.EventHandler(this.formAgregarCfdi_Load);
            this.gb_datos.ResumeLayout(false);
            this.gb_datos.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
