/*
 * Shows stored CFDI records from the cfdis table in three tabs, each with its own grid and filter:
 * one day, one contributor's RFC, or a month and year, each optionally narrowed by type.
 * ListarCFDIs is the single entry point: tab switches and filter changes call it, and it runs only
 * the query that belongs to the selected tab. Load fills the company RFC and name, builds the same
 * columns on all three grids and fills the combos while the tab index is held at -1, so the events
 * raised during setup query nothing. Only at the end does it select tab 0, which triggers the
 * first query. Add and modify open formListaCfdiAgregar as a dialog and refresh afterwards; delete
 * checks asientocfdis for the row's uuid first, and save writes the stored XML and PDF to a chosen
 * folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace MiviTra
{
    public partial class formListaCfdis : Form
    {
        /// <summary>
        /// Load compares this to "formMiviTra", which shows the add, modify and delete buttons, and
        /// to "formAgregarAsiento", which hides them; any other value leaves them as the designer
        /// set them. It must be set before the form is shown.
        /// </summary>
        public string m_formpadre = "";
        /// <summary>
        /// Data source of t_nombre and the table BuscarClave searches; LlenaCmbContribuyente
        /// replaces it on each call, with the company row appended last.
        /// </summary>
        private DataTable m_tbcontribuyentes;
        /// <summary>
        /// Static, so every instance of this form shares it; the add and modify handlers clear it
        /// before opening the dialog and read it after the dialog closes to decide whether to
        /// reload the name combo.
        /// </summary>
        public static bool m_nuevocontribuyente = false;
        /// <summary>
        /// RFC that the add handler tries to select in t_nombre after the name combo has been
        /// reloaded.
        /// </summary>
        public static string m_rfcnuevocontribuyente = "";
        /// <summary>
        /// Gate for t_nombre_SelectedIndexChanged; it is kept false while the combo is rebound, so
        /// that the rebinding does not overwrite t_rfc or run a query.
        /// </summary>
        private bool m_activadocbnombres = false;
        private bool m_activacbfechas = false;
        /// <summary>
        /// RFC del contribuyente que consulta
        /// </summary>
        public string m_rfccontribuyente = "";
        /// <summary>
        /// nombre del contribuyente que consulta
        /// </summary>
        public string m_nombrecontribuyente = "";
        private string m_rfcproveedor;
        public bool m_combosllenos = false;
        public int sumconemes = 0;
        /// <summary>
        /// Incremented on each ListaCfdiContribuyente call.
        /// </summary>
        public int sumconeprov = 0;
        /// <summary>
        /// Incremented on each ListaCfdiMes call.
        /// </summary>
        public int sumconimes = 0;
        private int llamadaslistar = 0;

        /// <summary>
        ///RFC Y UUID del CFDI seleccionado en el Grid
        /// </summary>
        public string m_rfccfdiseleccionado = "";
        public string m_uuidcfdiseleccionado = "";
        
       
     

        public formListaCfdis()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets up the form in order: visibility from m_formpadre, company data, grid columns,
        /// combo contents, then the first query.
        /// </summary>
        private void formOperaciones_Load(object sender, EventArgs e)
        {
            if (m_formpadre == "formMiviTra")
            {
                b_agregar.Visible = true;
                b_modificar.Visible = true;
                b_Eliminar.Visible = true;
            }

            if (m_formpadre == "formAgregarAsiento")
            {
                b_agregar.Visible = false;
                b_modificar.Visible = false;
                b_Eliminar.Visible = false;
            }

            // While the index is -1, ListarCFDIs matches no branch, so the change events raised by
            // the combo setup below run no query.
            tabPrincipal.SelectedIndex = -1;
            // Must run before LlenaCmbContribuyente, which appends a row built from the RFC and
            // name loaded here.
            CargaContribuyente();
            // Columns are created before any DataSource is set; their DataPropertyName values bind
            // them to the cfdis fields by name.
            crea_columnas(ref GridCfdiDia);
            crea_columnas(ref GridCfdiMes);
            crea_columnas(ref GridCfdiContribuyente);

            cb_tipomes.Items.Add("TODOS");
            cb_tipomes.Items.Add("INGRESOS");
            cb_tipomes.Items.Add("EGRESOS");
            cb_tipomes.Items.Add("TRASLADOS");
            // This raises cb_tipomes_SelectedIndexChanged, which does nothing yet because no tab
            // is selected.
            cb_tipomes.SelectedIndex = 0;

            cb_tipocontribuyente.Items.Add("TODOS");
            cb_tipocontribuyente.Items.Add("INGRESOS");
            cb_tipocontribuyente.Items.Add("EGRESOS");
            cb_tipocontribuyente.Items.Add("TRASLADOS");

            cb_tipocontribuyente.SelectedIndex = 0;

            LlenaCmbContribuyente();
            
            // The gate opens only after the binding in LlenaCmbContribuyente, so the selection
            // change it caused was ignored.
            m_activadocbnombres = true;
            if (t_nombre.Items.Count > 0)
            {
                // Stepping through -1 forces SelectedIndexChanged even if the index is already 0,
                // so t_rfc takes the RFC of the first name in the list.
                t_nombre.SelectedIndex = -1;
                t_nombre.SelectedIndex = 0;
            }
            ListarCFDIs();

            t_mes.Items.Add("TODOS");
            for (short i = 1; i <= 12; i++)
            {
                t_mes.Items.Add(function.letras_mes(i));
            }

            int maxyear = 10; 
            int contador = 0; 
            t_anio.Items.Add("TODOS");
            while (contador < maxyear)
            {
                t_anio.Items.Add(DateTime.Today.Year - contador);
                contador++; 
            }


            t_mes.SelectedIndex = DateTime.Today.Month;
            t_anio.SelectedIndex = 1;


            tabPrincipal.SelectedIndex = -1;//se debe de limpiarel tab seleccionado para que se ejecute el evento al estar en 0
            // This raises the first change that ListarCFDIs acts on, so the day grid is loaded for
            // the picker's current value.
            tabPrincipal.SelectedIndex = 0;

        }

        /// <summary>
        /// Any index other than 0, 1 or 2, including -1 during Load, runs no query and leaves the
        /// grids as they are.
        /// </summary>
        private void ListarCFDIs()
        {
            if (tabPrincipal.SelectedIndex == 0) //si es la pestaña de por Día
            {
                ListaCfdiDia();
            }
            else if (tabPrincipal.SelectedIndex == 1) //si es la pestaña de por Proveedor
            {
                ListaCfdiContribuyente();
            }
            else if (tabPrincipal.SelectedIndex == 2) //si es la pestaña de por Mes
            {
                ListaCfdiMes();
            }


        }



        #region Metodos publicos
        //El siguiente metodo carga el contribuyente del RFC que se haya configurado en la tabla empresa
        private void CargaContribuyente()
        {
            // Only the first row of empresa is used. With no rows, the RFC and name stay empty,
            // and LlenaCmbContribuyente still appends a row with those empty values.
            DataTable m_tbl_contribuyente = (DataTable)function.inicia("SELECT * FROM empresa", "empresa");
            if (m_tbl_contribuyente.Rows.Count > 0)
            {
                try
                {
                    m_rfccontribuyente = m_tbl_contribuyente.Rows[0]["rfc"].ToString();
                    m_nombrecontribuyente = m_tbl_contribuyente.Rows[0]["nombre"].ToString();

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Error: no ha configurado ningún contribuyente.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Reloads the contributor list from the database on each call and appends the working
        /// company after the sorted rows, so the company is always the last item.
        /// </summary>
        public void LlenaCmbContribuyente()
        {
            try
            {

                //Llenado del Combo de Nombre = selecciona el RFC cuando se selecciona el nombre

                m_tbcontribuyentes = (DataTable)function.inicia("SELECT rfc,nombre FROM contribuyentes ORDER BY nombre", "contribuyentes");

                //Agregar el contribuyente con el que estamos trabajando
                DataRow m_row = m_tbcontribuyentes.NewRow();
                m_row["rfc"] = m_rfccontribuyente;
                m_row["nombre"] = m_nombrecontribuyente;

                m_tbcontribuyentes.Rows.Add(m_row);

                // DisplayMember and ValueMember are set before DataSource, so the binding shows
                // names and SelectedValue returns the rfc field.
                t_nombre.DisplayMember = "nombre";
                t_nombre.ValueMember = "rfc";
                // Assigning DataSource raises SelectedIndexChanged; callers keep
                // m_activadocbnombres false around this call so that event is ignored.
                t_nombre.DataSource = m_tbcontribuyentes;

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }
        }
        #endregion

        #region Grids


        /// <summary>
        /// Adds the same 13 bound columns to the given grid. The id, xml and pdf columns are hidden
        /// but still added, because the modify, delete and save handlers read those cells by column
        /// name.
        /// </summary>
        private void crea_columnas(ref DataGridView m_dgrecibido)
        {
            m_dgrecibido.RowHeadersVisible = false;
            DataGridViewTextBoxColumn c_id = new DataGridViewTextBoxColumn();
            c_id.Name = "id";
            c_id.DataPropertyName = "id";
            c_id.HeaderText = "Id";
            c_id.Width = 75;
            c_id.Visible = false;
            c_id.SortMode = DataGridViewColumnSortMode.NotSortable;
            DataGridViewTextBoxColumn c_rfcemisor = new DataGridViewTextBoxColumn();
            c_rfcemisor.Name = "rfcemisor";
            c_rfcemisor.DataPropertyName = "rfcemisor";
            c_rfcemisor.HeaderText = "Emisor";
            c_rfcemisor.Width = 120;
            c_rfcemisor.SortMode = DataGridViewColumnSortMode.NotSortable;
            DataGridViewTextBoxColumn c_nombreemisor = new DataGridViewTextBoxColumn();
            c_nombreemisor.Name = "nombreemisor";
            c_nombreemisor.DataPropertyName = "nombreemisor";
            c_nombreemisor.HeaderText = "Nombre";
            c_nombreemisor.Width = 120;
            c_nombreemisor.SortMode = DataGridViewColumnSortMode.NotSortable;
            DataGridViewTextBoxColumn c_rfcreceptor = new DataGridViewTextBoxColumn();
            c_rfcreceptor.Name = "rfcreceptor";
            c_rfcreceptor.DataPropertyName = "rfcreceptor";
            c_rfcreceptor.HeaderText = "Receptor";
            c_rfcreceptor.Width = 120;
            c_rfcreceptor.SortMode = DataGridViewColumnSortMode.NotSortable;
            DataGridViewTextBoxColumn c_nombrereceptor = new DataGridViewTextBoxColumn();
            c_nombrereceptor.Name = "nombrereceptor";
            c_nombrereceptor.DataPropertyName = "nombrereceptor";
            c_nombrereceptor.HeaderText = "Nombre";
            c_nombrereceptor.Width = 120;
            c_nombrereceptor.SortMode = DataGridViewColumnSortMode.NotSortable;
            DataGridViewTextBoxColumn c_folio = new DataGridViewTextBoxColumn();
            c_folio.Name = "folio";
            c_folio.DataPropertyName = "folio";
            c_folio.HeaderText = "Folio";
            c_folio.Width = 100;
            c_folio.SortMode = DataGridViewColumnSortMode.NotSortable;
            DataGridViewTextBoxColumn c_serie = new DataGridViewTextBoxColumn();
            c_serie.Name = "serie";
            c_serie.DataPropertyName = "serie";
            c_serie.HeaderText = "Serie";
            c_serie.Width = 70;
            c_serie.SortMode = DataGridViewColumnSortMode.NotSortable;
            DataGridViewTextBoxColumn c_fecha = new DataGridViewTextBoxColumn();
            c_fecha.Name = "fecha";
            c_fecha.DataPropertyName = "fecha";
            c_fecha.HeaderText = "Fecha";
            c_fecha.Width = 150;
            c_fecha.SortMode = DataGridViewColumnSortMode.NotSortable;
            DataGridViewTextBoxColumn c_total = new DataGridViewTextBoxColumn();
            c_total.Name = "total";
            c_total.DataPropertyName = "total";
            c_total.HeaderText = "Total";
            c_total.Width = 100;
            c_total.SortMode = DataGridViewColumnSortMode.NotSortable;
            // The "c" format shows the total as currency using the current culture.
            c_total.DefaultCellStyle.Format = "c";
            c_total.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DataGridViewTextBoxColumn c_uuid = new DataGridViewTextBoxColumn();
            c_uuid.Name = "uuid";
            c_uuid.DataPropertyName = "uuid";
            c_uuid.HeaderText = "Uuid";
            c_uuid.Width = 280;
            c_uuid.SortMode = DataGridViewColumnSortMode.NotSortable;
            DataGridViewTextBoxColumn c_xml = new DataGridViewTextBoxColumn();
            c_xml.Name = "xml";
            c_xml.DataPropertyName = "xml";
            c_xml.HeaderText = "Xml";
            c_xml.Width = 100;
            c_xml.Visible = false;
            c_xml.SortMode = DataGridViewColumnSortMode.NotSortable;
            DataGridViewTextBoxColumn c_pdf = new DataGridViewTextBoxColumn();
            c_pdf.Name = "pdf";
            c_pdf.DataPropertyName = "pdf";
            c_pdf.HeaderText = "Pdf";
            c_pdf.Width = 100;
            c_pdf.Visible = false;
            c_pdf.SortMode = DataGridViewColumnSortMode.NotSortable;
            DataGridViewTextBoxColumn c_tipo = new DataGridViewTextBoxColumn();
            c_tipo.Name = "tipo";
            c_tipo.DataPropertyName = "tipo";
            c_tipo.HeaderText = "Tipo";
            c_tipo.Width = 60;
            c_tipo.SortMode = DataGridViewColumnSortMode.NotSortable;
            DataGridViewTextBoxColumn c_moneda = new DataGridViewTextBoxColumn();
            c_moneda.Name = "moneda";
            c_moneda.DataPropertyName = "moneda";
            c_moneda.HeaderText = "Moneda";
            c_moneda.Width = 60;
            c_moneda.SortMode = DataGridViewColumnSortMode.NotSortable;
            DataGridViewTextBoxColumn c_tipocambio = new DataGridViewTextBoxColumn();
            c_tipocambio.Name = "tipocambio";
            c_tipocambio.DataPropertyName = "tipocambio";
            c_tipocambio.HeaderText = "Tipo Cambio";
            c_tipocambio.Width = 80;
            c_tipocambio.SortMode = DataGridViewColumnSortMode.NotSortable;




            DataGridViewColumnCollection m_columns = m_dgrecibido.Columns;
            // The order of this AddRange is the order in which the grid shows its columns.
            m_columns.AddRange(c_id, c_rfcemisor, c_rfcreceptor, c_folio, c_serie, c_fecha, c_total, c_moneda, c_tipocambio, c_uuid, c_xml, c_pdf, c_tipo);
        }       

        

        /// <summary>
        /// Selects one calendar day as the half-open range from the picked day up to the next day,
        /// written as Access #...# date literals in the format from Globales.mp_formatofechaaccess.
        /// </summary>
        private void ListaCfdiDia()
        {
            GridCfdiDia.DataSource = (DataTable)function.inicia("SELECT * FROM cfdis WHERE fecha>=#" + tp_fecha.Value.ToString(Globales.mp_formatofechaaccess) + "# AND fecha<#" + tp_fecha.Value.AddDays(1).ToString(Globales.mp_formatofechaaccess) + "#", "cfdis");
            // AllowUserToAddRows is false, so Rows.Count is the number of records; with zero
            // records the save, modify and delete buttons are disabled, which the delete handler
            // depends on.
            if (GridCfdiDia.Rows.Count == 0)
            {
                b_gurdarcfdi.Enabled =
				b_modificar.Enabled = 
				b_Eliminar.Enabled = false;
            }
            else
            {
                b_gurdarcfdi.Enabled =
				b_modificar.Enabled = 
				b_Eliminar.Enabled = true;
            }
            
		}

        private void ListaCfdiContribuyente()
        {
            sumconeprov++;
            // Single quotes are doubled so the RFC can sit inside a SQL string literal; an empty
            // RFC only matches records whose emitter or receiver RFC is empty.
            string m_rfc = t_rfc.Text.Replace("'", "''");
            string m_sql = "SELECT * FROM cfdis WHERE rfcemisor='" + m_rfc + "' OR rfcreceptor='" + m_rfc + "' ";
            if (cb_tipocontribuyente.Text == "INGRESOS")
                m_sql = "SELECT * FROM cfdis WHERE (rfcemisor='" + m_rfc + "' OR rfcreceptor='" + m_rfc + "') AND tipo='I'";
            if (cb_tipocontribuyente.Text == "EGRESOS")
                m_sql = "SELECT * FROM cfdis WHERE (rfcemisor='" + m_rfc + "' OR rfcreceptor='" + m_rfc + "') AND tipo='E'";
            if (cb_tipocontribuyente.Text == "TRASLADOS")
                m_sql = "SELECT * FROM cfdis WHERE (rfcemisor='" + m_rfc + "' OR rfcreceptor='" + m_rfc + "') AND tipo='T'";

            GridCfdiContribuyente.DataSource = (DataTable)function.inicia(m_sql, "cfdis");
            if (GridCfdiContribuyente.Rows.Count == 0)
            {
                b_gurdarcfdi.Enabled =
				b_modificar.Enabled =
				b_Eliminar.Enabled = false;
            }
            else
            {
                b_gurdarcfdi.Enabled =
				b_modificar.Enabled =
				b_Eliminar.Enabled = true;
				
            }
        }

        private void ListaCfdiMes()
        {
            sumconimes++;
            string m_sql = "";
            if (t_anio.Text == "TODOS" && t_mes.Text == "TODOS")
            {
                // This is the only case with no WHERE, so the type filter starts with WHERE here
                // and with AND in the other cases.
                m_sql = "SELECT * FROM cfdis ";
                if (cb_tipomes.Text == "INGRESOS") m_sql += " WHERE tipo='I'";
                if (cb_tipomes.Text == "EGRESOS") m_sql += " WHERE tipo='E'";
                if (cb_tipomes.Text == "TRASLADOS") m_sql += " WHERE tipo='T'";
            }
            else
            {
                if (t_anio.Text == "TODOS")
                {
                    // Only the month is filtered; for example, index 3 gives Month(fecha)='3'
                    // across all years.
                    m_sql = "SELECT * FROM cfdis WHERE Month(fecha)='" + t_mes.SelectedIndex.ToString() + "' ";
                }
                if (t_mes.Text == "TODOS")
                {
                    m_sql = "SELECT * FROM cfdis WHERE Year(fecha)='" + t_anio.Text + "' ";
                }
                if (t_anio.Text != "TODOS" && t_mes.Text != "TODOS")
                {
                    m_sql = "SELECT * FROM cfdis WHERE Month(fecha)='" + t_mes.SelectedIndex.ToString() + "' AND Year(fecha)='" + t_anio.Text + "' ";
                }
                if (cb_tipomes.Text == "INGRESOS") m_sql += " AND tipo='I'";
                if (cb_tipomes.Text == "EGRESOS") m_sql += " AND tipo='E'";
                if (cb_tipomes.Text == "TRASLADOS") m_sql += " AND tipo='T'";
            }

            // Appended in every case, which is why the unfiltered query ends with a space before
            // it.
            m_sql += " ORDER BY fecha,id";
            GridCfdiMes.DataSource = (DataTable)function.inicia(m_sql, "cfdis");
            if (GridCfdiMes.Rows.Count == 0)
            {
                b_gurdarcfdi.Enabled =
				b_modificar.Enabled =
				b_Eliminar.Enabled = false;
            }
            else
            {
                b_gurdarcfdi.Enabled =
				b_modificar.Enabled =
				b_Eliminar.Enabled = true;
				
            }
            
        }


        #endregion

        #region botones

        /// <summary>
        /// Opens the entry dialog in add mode with the current tab's name. On the contributor and
        /// month tabs it also passes t_rfc as the emitter RFC.
        /// </summary>
        private void b_agregar_Click(Object sender, EventArgs e)
        {
            formListaCfdiAgregar m_form = new formListaCfdiAgregar();
            m_nuevocontribuyente = false;
            m_form.m_funcion = Globales.m_agregar;
            m_form.m_tipotab = tabPrincipal.SelectedTab.Name;
            if (tabPrincipal.SelectedIndex == 0) //si es la pestaña de por Día
            {         
            }
            else if (tabPrincipal.SelectedIndex == 1) //si es la pestaña de por Proveedor
            {
                m_form.m_rfcemisor = t_rfc.Text; 
                 
            }
            else if (tabPrincipal.SelectedIndex == 2) //si es la pestaña de por Mes
            {
                m_form.m_rfcemisor = t_rfc.Text;
            }

            m_form.ShowDialog();
            // Any result other than Cancel is treated as a change, so the list is queried again.
            if (m_form.DialogResult != DialogResult.Cancel) //se agrega nuevo contribuyente 
            {
                if (m_nuevocontribuyente)
                {
                    // The gate stays closed while the combo is rebound, then opens so the
                    // selections below update t_rfc and query again.
                    m_activadocbnombres = false;
                    LlenaCmbContribuyente();
                    m_activadocbnombres = true;
                    try
                    {
                        t_nombre.SelectedIndex = -1;
                        t_nombre.SelectedIndex = 0;
                        // Moves the selection to the RFC given in m_rfcnuevocontribuyente; any
                        // exception from this reselection is ignored, and the list is still
                        // refreshed below.
                        t_nombre.SelectedValue = m_rfcnuevocontribuyente;
                    }
                    catch (Exception)
                    {
                    }
                }
                ListarCFDIs();
            }

        }

        /// <summary>
        /// Takes the current row of the selected tab's grid and copies each of its cells by column
        /// name into the entry dialog in modify mode. A null row, as when the grid is empty, opens
        /// nothing.
        /// </summary>
        private void b_modificar_Click(Object sender, EventArgs e)
        {
            m_nuevocontribuyente = false;
            DataGridViewRow row = null; 
             if (tabPrincipal.SelectedIndex == 0) //si es la pestaña de por Día
            {
                 row = GridCfdiDia.CurrentRow;      
            }
            else if (tabPrincipal.SelectedIndex == 1) //si es la pestaña de por Proveedor
            {
                row = GridCfdiContribuyente.CurrentRow;
            }
            else if (tabPrincipal.SelectedIndex == 2) //si es la pestaña de por Mes
            {
                row = GridCfdiMes.CurrentRow;
            }

            if (row != null)
            {
                formListaCfdiAgregar m_form = new formListaCfdiAgregar();
                m_form.m_funcion = Globales.m_modificar;
                m_form.m_tipotab = tabPrincipal.SelectedTab.Name;

                m_form.m_id = row.Cells["id"].Value.ToString();               
                m_form.m_rfcemisor = row.Cells["rfcemisor"].Value.ToString();
                m_form.m_rfcreceptor = row.Cells["rfcreceptor"].Value.ToString(); 
                m_form.m_folio = row.Cells["folio"].Value.ToString();
                m_form.m_serie = row.Cells["serie"].Value.ToString();                
                // Parses the cell's text with the current culture and rewrites it in the fixed
                // day/month/year 24-hour form that the dialog receives.
                m_form.m_fecha = Convert.ToDateTime(row.Cells["fecha"].Value.ToString()).ToString("dd/MM/yyyy HH:mm:ss");
                m_form.m_total = row.Cells["total"].Value.ToString();
                m_form.m_uuid = row.Cells["uuid"].Value.ToString();
                m_form.m_xml = row.Cells["xml"].Value.ToString();
                m_form.m_tipo = row.Cells["tipo"].Value.ToString();
                m_form.m_moneda = row.Cells["moneda"].Value.ToString();
                m_form.m_tipocambio = row.Cells["tipocambio"].Value.ToString();

                // A PDF stored as DBNull is passed as null; any other value is cast to a byte
                // array.
                if (!(row.Cells["pdf"].Value == DBNull.Value))
                {
                    m_form.m_pdf = (byte[])row.Cells["pdf"].Value;
                }
                else
                {
                    m_form.m_pdf = null;
                }
               
                m_form.ShowDialog();
                if (m_form.DialogResult != DialogResult.Cancel)
                {
                    if (m_nuevocontribuyente)
                    {
                        m_activadocbnombres = false;
                        LlenaCmbContribuyente();
                        m_activadocbnombres = true;
                        // Unlike the add path, this selects the first item after reloading, so
                        // t_rfc takes that item's RFC.
                        t_nombre.SelectedIndex = -1;
                        t_nombre.SelectedIndex = 0;
                    }
                    ListarCFDIs();
                }
            }
            
        }
                
        private void EnviarParametros(ref DataGridView Gridrecibido)
        {
        }

        /// <summary>
        /// Each tab does the same steps on its own grid: refuse if the CFDI's uuid is referenced,
        /// ask for confirmation, delete by id, and query again. It reads CurrentRow directly,
        /// relying on the list methods to disable this button when the grid is empty.
        /// </summary>
        private void b_Eliminar_Click(object sender, EventArgs e)
        {
            string m_text = "¿Está seguro que desea eliminar el CFDI seleccionado";
            string m_sql;
            if (tabPrincipal.SelectedIndex == 0) //si es la pestaña de por Día
            {
                if (!TieneRelaciones(GridCfdiDia.CurrentRow.Cells["uuid"].Value.ToString()))
                {
                    if(MessageBox.Show(m_text + "?", "¿Borrar registro?", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.OK)
                    {
                        // The id is added to the SQL without quotes, as a numeric value.
                        m_sql = "DELETE FROM cfdis WHERE id=" + GridCfdiDia.CurrentRow.Cells["id"].Value.ToString();
                        AdministradorBD.EjecutarSql(m_sql);
                        ListarCFDIs();
                    }
                }
               
            }else if(tabPrincipal.SelectedIndex == 1) //si es la pestaña de por Proveedor
            {
                if (!TieneRelaciones(GridCfdiContribuyente.CurrentRow.Cells["uuid"].Value.ToString()))
                {
                    if (MessageBox.Show(m_text + "?", "¿Borrar registro?", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.OK)
                    {
                        m_sql = "DELETE FROM cfdis WHERE id=" + GridCfdiContribuyente.CurrentRow.Cells["id"].Value.ToString();
                        AdministradorBD.EjecutarSql(m_sql);
                        ListarCFDIs();
                    }
                }
            }
            else if (tabPrincipal.SelectedIndex == 2) //si es la pestaña de por Mes
            {
                if (!TieneRelaciones(GridCfdiMes.CurrentRow.Cells["uuid"].Value.ToString()))
                {
                    if (MessageBox.Show(m_text + "?", "¿Borrar registro?", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.OK)
                    {
                        m_sql = "DELETE FROM cfdis WHERE id=" + GridCfdiMes.CurrentRow.Cells["id"].Value.ToString();
                        AdministradorBD.EjecutarSql(m_sql);
                        ListarCFDIs();
                    }
                }
            }
          
        }

        /// <summary>
        /// Returns true, which blocks the delete, when asientocfdis has any row with this uuid,
        /// after showing the reason. It also returns true with no message when the query returns
        /// null, and returns false only when the query succeeds and finds no rows.
        /// </summary>
        private bool TieneRelaciones(string m_uuid)
        {
            DataTable m_tbl = (DataTable)function.inicia("SELECT * from asientocfdis where uuid='" + m_uuid.Replace("'", "''") + "'", "asientocfdis");
            if (m_tbl != null)
            {
                if (m_tbl.Rows.Count > 0)
                {
                    MessageBox.Show("Existen asientos de pólizas que tienen como comprobante este CFDI, por lo tanto no se puede eliminar",
                        Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return true;
                }
            }
            else return true; 
            return false;
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            // The designer also sets this button as the CancelButton, so pressing Esc closes the
            // form too.
            Close();
        }


        #endregion
        #region eventos
        
        #endregion
        /// <summary>
        /// Each tab switch runs that tab's query again with its current filters.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListarCFDIs();
        }

        /// <summary>
        /// Each double-click handler opens the modify dialog only when its grid has rows; the
        /// designer wires GridCfdiEMes_DoubleClick to GridCfdiDia.
        /// </summary>
        private void GridCfdiEProveedor_DoubleClick(object sender, EventArgs e)
        {
            if (GridCfdiContribuyente.Rows.Count != 0)
                b_modificar_Click(sender, e);
        }

        private void GridCfdiIMes_DoubleClick(object sender, EventArgs e)
        {
            if (GridCfdiMes.Rows.Count != 0)
                b_modificar_Click(sender, e);
			
        }
		
        private void GridCfdiEMes_DoubleClick(object sender, EventArgs e)
        {
			if (GridCfdiDia.Rows.Count != 0)
                b_modificar_Click(sender, e);
        }

       

        /// <summary>
        /// On leaving the RFC box with an empty text, the current name is selected again through
        /// -1, which writes its RFC back and queries again; otherwise the typed RFC is looked up.
        /// </summary>
        private void t_clave_Leave(object sender, EventArgs e)
        {
            if (t_nombre.Items.Count > 0)
            {
                if (t_rfc.Text == "")
                {
                    int m_seleccionado = t_nombre.SelectedIndex;
                    t_nombre.SelectedIndex = -1;
                    t_nombre.SelectedIndex = m_seleccionado;
                }
                else
                    BuscarClave();
            }
        }

        /// <summary>
        /// Looks up the typed RFC in the loaded contributor table with a DataTable.Select filter
        /// whose quotes are doubled.
        /// </summary>
        private void BuscarClave()
        {
            DataRow[] m_rows;
            m_rows = m_tbcontribuyentes.Select("rfc='" + t_rfc.Text.Replace("'", "''") + "'");
            if (m_rows.Length > 0)
            {
                // In a DropDownList combo, setting Text selects the first item with that display
                // name, which raises SelectedIndexChanged and so rewrites t_rfc and queries again.
                t_nombre.Text = m_rows[0]["nombre"].ToString();//se busca el nombre
            }
            else
            {
                // For an unknown RFC, the RFC of the current selection is restored by stepping
                // through -1, and focus returns to the RFC box for a new entry.
                if (t_nombre.Text != "")
                {
                    MessageBox.Show("Error: no existe un registro con el rfc indicado.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    int m_seleccionado = t_nombre.SelectedIndex;
                    t_nombre.SelectedIndex = -1;
                    t_nombre.SelectedIndex = m_seleccionado;
                    t_rfc.Focus();
                }
            }
        }

        private void t_clave_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the RFC box moves focus to the name combo, which makes the RFC box raise
            // Leave and run the lookup.
            if (e.KeyChar == Globales.ENTER) t_nombre.Focus();
        }

        private void t_nombre_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Globales.ENTER) b_agregar.Focus();
        }

        private void t_nombre_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_activadocbnombres)
            {
                if (t_nombre.Items.Count > 0)
                {
                    if (t_nombre.SelectedIndex >= 0)
                    {
                        // SelectedValue is the rfc field because ValueMember is "rfc".
                        t_rfc.Text = t_nombre.SelectedValue.ToString();
                        ListarCFDIs();
                    }
                }
            }
        }

        /// <summary>
        /// The month and year handlers both check t_anio, so month changes made before the year
        /// combo has a selection run no query.
        /// </summary>
        private void t_ingresosmes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (t_anio.SelectedIndex != -1)
                ListarCFDIs();
        }

        private void t_ingresosanio_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (t_anio.SelectedIndex != -1)
                ListarCFDIs();
        }      

        /// <summary>
        /// Changing the picked date runs the list for whichever tab is selected, which is the day
        /// query when the day tab is shown.
        /// </summary>
        private void tp_fecha_ValueChanged(object sender, EventArgs e)
        {
            ListarCFDIs();
        }

        private void cb_tipomes_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListarCFDIs();
        }

        private void cb_tipocontribuyente_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListarCFDIs();
        }

        /// <summary>
        /// Writes the current row's stored XML and, when present, its PDF into a folder the user
        /// picks. Both files are named from the emitter RFC, an underscore, the folio and the
        /// serie; for example, emitter "ABC", folio "12" and serie "A" give ABC_12A.xml and
        /// ABC_12A.pdf.
        /// </summary>
        private void b_gurdarcfdi_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = null;

            if (tabPrincipal.SelectedIndex == 0)
            {
                if (GridCfdiDia.Rows.Count>0)
                {
                    row = GridCfdiDia.CurrentRow;
                }
            }
            else if (tabPrincipal.SelectedIndex == 1)
            {
                if (GridCfdiContribuyente.Rows.Count>0)
                {
                    row = GridCfdiContribuyente.CurrentRow;
                }
            }
            else if (tabPrincipal.SelectedIndex == 2)
            {
                if (GridCfdiMes.Rows.Count>0)
                {
                    row = GridCfdiMes.CurrentRow;
                }
            }

            if(row!=null)
            {
                FolderBrowserDialog m_dlg = new FolderBrowserDialog();
                if (m_dlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        string m_filename = row.Cells["rfcemisor"].Value.ToString() + "_" + row.Cells["folio"].Value.ToString() + row.Cells["serie"].Value.ToString();

                        string m_filepathxml = m_dlg.SelectedPath + "//" + m_filename + ".xml";
                        string m_filepathpdf = m_dlg.SelectedPath + "//" + m_filename + ".pdf";
                        
                        
                        // Only the XML file's existence is checked. Declining stops the export;
                        // accepting deletes the XML and any PDF of the same name before they are
                        // written again.
                        if (File.Exists(m_filepathxml))
                        {
                            if (MessageBox.Show("Ya se ha exportado un archivo en esta carpeta. ¿Desea sustituir el archivo actual?",
                                Globales.mp_titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                            {
                                File.Delete(m_filepathxml);
                                if (File.Exists(m_filepathpdf))
                                    File.Delete(m_filepathpdf);
                            }
                            else return;
                        }

                        // The RichTextBox splits the stored text into lines. WriteAllLines then
                        // writes them with the system newline in UTF-8 with a byte order mark.
                        System.Windows.Forms.RichTextBox m_rbt = new RichTextBox();
                        m_rbt.Text = row.Cells["xml"].Value.ToString();
                        System.IO.File.WriteAllLines(m_filepathxml, m_rbt.Lines, Encoding.UTF8);

                        // A DBNull PDF cell writes no PDF file; the success message is shown
                        // either way.
                        if (!(row.Cells["pdf"].Value == DBNull.Value))
                        {
                            System.IO.File.WriteAllBytes(m_filepathpdf, (byte[])row.Cells["pdf"].Value);
                        }

                        MessageBox.Show("Archivo guardado.",
                                Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch(Exception ex)
                    {
                        // Any file or cast error is shown to the user, and any file written before
                        // the error stays in place.
                        MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
    }
}
