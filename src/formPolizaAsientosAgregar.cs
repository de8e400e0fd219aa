/*
 * Builds a modal form that creates or edits one accounting entry ("asiento") in one of three entry
 * tables, along with the supporting documents attached to it. The caller sets m_funcion,
 * m_tipoasiento and the period fields, and in edit mode also fills the five public DataTables. The
 * Load handler then builds the grid columns, loads the account catalog and company data, and binds
 * the grids. While the form is open, documents are kept only in memory. CFDIs come from XML files
 * or from a list dialog, and transfers, cheques, foreign receipts and other payment methods come
 * from child dialogs. The Aceptar handler writes the entry row, the document rows and the link
 * rows in one transaction, and sets DialogResult.OK only after the commit succeeds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.IO;

namespace MiviTra {
	/// <summary>
	/// The form keeps the entry's documents in typed DataTables until Aceptar, so nothing reaches
	/// the database while the user adds, edits or removes rows. The deleted-id lists record which
	/// stored rows must be removed at save time.
	/// </summary>
	public class formPolizaAsientosAgregar : Form {
		/// <summary>
		/// Compared with Globales.m_agregar and Globales.m_modificar in Load and in
		/// b_aceptar_Click. Any other value leaves the form with no title mode and makes Aceptar do
		/// nothing.
		/// </summary>
		public string m_funcion;
		public string m_tipoasiento;
		/// <summary>
		/// The month, year and folio are written only by the INSERT in add mode. In edit mode the
		/// UPDATE leaves them untouched.
		/// </summary>
		public string m_mes;
		public string m_anio;
		public string m_folio;
		/// <summary>
		/// Primary key of the entry being edited. It is concatenated unquoted into WHERE clauses
		/// and quoted into the link-table inserts, so it must hold a numeric id whenever m_funcion
		/// is modify.
		/// </summary>
		public string m_id;        
		public string m_cuenta;
		public string m_concepto;        
		public string m_referencia;
		/// <summary>
		/// Read only in edit mode, to choose the currency combo index. A value other than MXN, USD
		/// or EUR leaves the combo with no selection.
		/// </summary>
		public string m_moneda;

		private List<CFDI> m_cfdis = new List<CFDI>();
		/// <summary>
		/// The caller fills these in edit mode, and Load binds them to the grids. The grid columns
		/// rely on column names such as uuid, id and numerofila existing here. For every table
		/// except CFDIs, an empty id marks a row not yet stored, so that row is inserted on save.
		/// </summary>
		public DSEstructuraReportes.asientocfdisDataTable m_tbasientocfdis = new DSEstructuraReportes.asientocfdisDataTable();
		public DSEstructuraReportes.asientotransferenciasDataTable m_tbasientotransferencias = new DSEstructuraReportes.asientotransferenciasDataTable();
		public DSEstructuraReportes.asientochequesDataTable m_tbasientocheques = new DSEstructuraReportes.asientochequesDataTable();
		public DSEstructuraReportes.asientocomprobantesextDataTable m_tbasientocomprobantesext = new DSEstructuraReportes.asientocomprobantesextDataTable();
		public DSEstructuraReportes.asientootrosmetodospagoDataTable m_tbasientootrosmetodospago = new DSEstructuraReportes.asientootrosmetodospagoDataTable();

		/// <summary>
		/// These lists hold the ids of stored rows the user removed from a grid. The edit-mode save
		/// deletes both the document row and its link row for each id before processing the
		/// remaining rows. Rows never stored are not listed, because they have no id.
		/// </summary>
		private List<int> m_transferenciasborradas = new List<int>();
		private List<int> m_chequesborrados = new List<int>();
		private List<int> m_comprobantesextborrados = new List<int>();
		private List<int> m_otrosmetodospagoborrados = new List<int>();

		/// <summary>
		/// Same DataTable object as the account combo's DataSource. Row index N in this table is
		/// item N in the combo, which t_descripcioncuenta_SelectedIndexChanged and t_cuenta_Leave
		/// rely on.
		/// </summary>
		DataTable m_tbcuentas;        
		/// <summary>
		/// Set to the number of files picked in the last XML dialog, so the multi-file summary can
		/// report "loaded X of N".
		/// </summary>
		int m_totalarchivos = 0;

		public string m_cargo = "0";
		public string m_abono = "0";
		public string m_tipocambio = "0";
		public string m_importeotramoneda = "0";

		/// <summary>
		/// These fields hold scratch values while an XML file is parsed. CargarArchivoXML and
		/// CargarArchivoXML2 reset them at the start of each file, fill them from the DataSet, then
		/// copy them into a CFDI object. Values from one file therefore never leak into the next.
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
		public string m_tipocambioxml = "0"; 
		public string m_uuidxml = "";
		public string m_tipoxml = "";
		public string m_textoxml = "";

		/// <summary>
		/// Taken from the first row of the empresa table. During save, a CFDI whose emitter RFC
		/// differs from m_rfccontribuyente causes the emitter to be registered in contribuyentes.
		/// If the empresa table is empty, this stays "" and every emitter counts as different.
		/// </summary>
		public string m_rfccontribuyente = "";
		public string m_nombrecontribuyente = "";




		Button b_cancelar;
		Button b_aceptar;
		Button b_listacfdi;
		Button b_buscarxml;
		Button b_cargo;
		Button b_abono;
		ComboBox t_descripcioncuenta;
		DataGridView GridCfdis;
		TextBox t_cargo;
		TextBox t_conceptoasiento;
		Label label;
		TextBox t_cuenta;
		Label l_cuenta;
		Button b_eliminar;
		TextBox t_referencia;
		Label label3;
		TextBox t_abono;
		Label label2;
		Label label1;
		ComboBox cb_moneda;
		Label label4;
		Label label5;
		Label label6;
		TextBox t_importeotramoneda;
		Label l_importeotramoneda;
		Label l_moneda;
		TextBox t_tipocambio;
		Label l_tipocambio;
        Button b_agregar;
		Button b_eliminarch;
		Button b_modificart;
		Button b_agregart;
		Button b_eliminart;
		DataGridView GridOtrosMetodosPago;
		DataGridView GridTransferencias;
		DataGridView GridComprobantesExt;
		Button b_eliminarce;
		DataGridView GridCheques;
		Button b_eliminarotrosmetodos;
		Button b_modificarotrosmetodos;
		Button b_agregarotrosmetodos;
		Button b_modifcarce;
		Button b_agregarce;
		Button b_modificarch;
		Button b_agregarch;
		public TabControl tabPrincipal;
		private TabPage tab_cfdis;
		private TabPage tab_transferencia;
		private TabPage tab_cheques;
		private TabPage tab_comprobantesext;
		private TabPage tab_otrosmetodospago;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Only builds the controls. All data loading waits for the Load event, so the caller can
		/// set the public fields between construction and ShowDialog.
		/// </summary>
		public formPolizaAsientosAgregar() {
			InitializeComponent();
		}
		/// <summary>
		/// The order of steps matters here. Grid columns are created before any DataSource is
		/// assigned so the bound data lands in the named columns. The account combo is filled
		/// before BuscarCuenta runs in edit mode. The currency items exist before SelectedIndex is
		/// set, and setting it fires cb_moneda_SelectedIndexChanged, which shows or hides the
		/// foreign-currency fields.
		/// </summary>
		private void formAgregarAsiento_Load(object sender, EventArgs e) {
			columnas_cfdis();
			columnas_transferencias();
			columnas_cheques();
			columnas_comprobantesext();			
			columnas_otrosmetodospago();
			LlenaCmbCuentas();
			CargaContribuyente();
			// The item order sets the indexes used below and in cb_moneda_KeyPress: 0 is MXN, 1 is
			// USD and 2 is EUR.
			cb_moneda.Items.Add("MXN");
			cb_moneda.Items.Add("USD");
			cb_moneda.Items.Add("EUR");

			// In add mode the grids are not bound here. b_buscarxml_Click, button1_Click and the
			// add handlers bind them once the first row exists.
			if (m_funcion == Globales.m_agregar) {
				Text = "Agregar ";
				cb_moneda.SelectedIndex = 0;
			}
			// In edit mode the text boxes are prefilled from the public fields. Each amount is
			// parsed and reformatted with group separators, so for example "1750" is shown as
			// "1,750.00" under a culture that groups with commas.
			if (m_funcion == Globales.m_modificar) {
				Text = "Modificar ";
				t_cuenta.Text = m_cuenta;
				t_conceptoasiento.Text = m_concepto;
				t_cargo.Text = m_cargo;
				t_cargo.Text = Convert.ToDouble(t_cargo.Text).ToString("########,0.00");
				t_abono.Text = m_abono;
				t_abono.Text = Convert.ToDouble(t_abono.Text).ToString("########,0.00");

				// The EUR check is a separate if rather than part of the else chain. Because the
				// three values are mutually exclusive, at most one index is still set.
				if (m_moneda == "MXN") cb_moneda.SelectedIndex=0;
				else if (m_moneda == "USD") cb_moneda.SelectedIndex = 1;
				if (m_moneda == "EUR") cb_moneda.SelectedIndex = 2;
				t_importeotramoneda.Text = m_importeotramoneda;
				t_importeotramoneda.Text = Convert.ToDouble(t_importeotramoneda.Text).ToString("########,0.00");
				t_tipocambio.Text = m_tipocambio;
				t_tipocambio.Text = Convert.ToDouble(t_tipocambio.Text).ToString("########,0.00");
				t_referencia.Text = m_referencia;

				// Matches the stored account code against the catalog. This selects the
				// description in the combo, or warns if the code is no longer in the catalog.
				BuscarCuenta();
				// All five grids are bound to the caller-filled tables, so the removal and edit
				// handlers can read from the grid rows straight away.
				GridCfdis.DataSource = m_tbasientocfdis;
				GridTransferencias.DataSource = m_tbasientotransferencias;
				GridCheques.DataSource = m_tbasientocheques;
				GridComprobantesExt.DataSource = m_tbasientocomprobantesext;
				GridOtrosMetodosPago.DataSource = m_tbasientootrosmetodospago;
				
			}

			// Appends the entry kind to "Agregar " or "Modificar ". An unknown m_tipoasiento
			// leaves only the verb in the title.
			if (m_tipoasiento == "asientosdiario") Text += "asiento de póliza diario";
			else if (m_tipoasiento == "asientosingreso") Text += "asiento de póliza ingreso";
			else if (m_tipoasiento == "asientosegreso") Text += "asiento de póliza egreso";
		}
		/// <summary>
		/// Adds fixed text columns to the CFDI grid. Each column's DataPropertyName equals a column
		/// of m_tbasientocfdis, and its Name is the key the code uses to read cells, as in
		/// Cells["uuid"]. Columns are not sortable, so the grid order stays the table order.
		/// </summary>
		private void columnas_cfdis() {
			GridCfdis.RowHeadersVisible = false;
			DataGridViewTextBoxColumn ColumnAsiento = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnTipo = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn Columnid = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnRFCEmisor = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnNombreEmisor = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnReceptor = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnFolio = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnSerie = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnFecha = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnTotal = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnMoneda = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnTipoCambio = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnUUID = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnXML = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnPDF = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnTipoComprobante = new DataGridViewTextBoxColumn();
			// Hidden columns still bind and stay readable from code. The id, XML text, PDF,
			// emitter name, entry and entry-type values are kept for saving but not shown.
			Columnid.Visible = false;
			ColumnXML.Visible = false;
			ColumnPDF.Visible = false;
			ColumnNombreEmisor.Visible = false;
			ColumnAsiento.Visible = false;
			ColumnTipo.Visible = false;


			// The entry and entry-type columns bind to the link fields that a caller-filled table
			// may carry. Add mode never sets them, so they are blank there.
			ColumnAsiento.Name = "asiento";
			ColumnAsiento.DataPropertyName = "asiento";
			ColumnAsiento.HeaderText = "Asiento";
			ColumnAsiento.Width = 120;
			ColumnAsiento.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnTipo.Name = "tipoasiento";
			ColumnTipo.DataPropertyName = "tipoasiento";
			ColumnTipo.HeaderText = "Tipo Asiento";
			ColumnTipo.Width = 120;
			ColumnTipo.SortMode = DataGridViewColumnSortMode.NotSortable;

			Columnid.Name = "id";
			Columnid.DataPropertyName = "id";
			Columnid.HeaderText = "Id";
			Columnid.Width = 75;
			Columnid.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnRFCEmisor.Name = "rfcemisor";
			ColumnRFCEmisor.DataPropertyName = "rfcemisor";
			ColumnRFCEmisor.HeaderText = "Emisor";
			ColumnRFCEmisor.Width = 120;
			ColumnRFCEmisor.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnNombreEmisor.Name = "nombreemisor";
			ColumnNombreEmisor.DataPropertyName = "nombreemisor";
			ColumnNombreEmisor.HeaderText = "Nombre";
			ColumnNombreEmisor.Width = 120;
			ColumnNombreEmisor.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnReceptor.Name = "rfcreceptor";
			ColumnReceptor.DataPropertyName = "rfcreceptor";
			ColumnReceptor.HeaderText = "Receptor";
			ColumnReceptor.Width = 120;
			ColumnReceptor.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnFolio.Name = "folio";
			ColumnFolio.DataPropertyName = "folio";
			ColumnFolio.HeaderText = "Folio";
			ColumnFolio.Width = 80;
			ColumnFolio.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnSerie.Name = "serie";
			ColumnSerie.DataPropertyName = "serie";
			ColumnSerie.HeaderText = "Serie";
			ColumnSerie.Width = 50;
			ColumnSerie.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnFecha.Name = "fecha";
			ColumnFecha.DataPropertyName = "fecha";
			ColumnFecha.HeaderText = "Fecha";
			ColumnFecha.Width = 150;
			ColumnFecha.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnTotal.Name = "total";
			ColumnTotal.DataPropertyName = "total";
			ColumnTotal.HeaderText = "Total";
			ColumnTotal.Width = 100;
			ColumnTotal.SortMode = DataGridViewColumnSortMode.NotSortable;
			// The "c" format shows the total as currency using the current culture's symbol and
			// separators.
			ColumnTotal.DefaultCellStyle.Format = "c";
			ColumnTotal.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

			ColumnUUID.Name = "uuid";
			ColumnUUID.DataPropertyName = "uuid";
			ColumnUUID.HeaderText = "Uuid";
			ColumnUUID.Width = 280;
			ColumnUUID.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnXML.Name = "xml";
			ColumnXML.DataPropertyName = "xml";
			ColumnXML.HeaderText = "Xml";
			ColumnXML.Width = 100;
			ColumnXML.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnPDF.Name = "pdf";
			ColumnPDF.DataPropertyName = "pdf";
			ColumnPDF.HeaderText = "Pdf";
			ColumnPDF.Width = 100;
			ColumnPDF.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnTipoComprobante.Name = "tipo";
			ColumnTipoComprobante.DataPropertyName = "tipo";
			ColumnTipoComprobante.HeaderText = "Tipo";
			ColumnTipoComprobante.Width = 60;
			ColumnTipoComprobante.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnMoneda.Name = "moneda";
			ColumnMoneda.DataPropertyName = "moneda";
			ColumnMoneda.HeaderText = "Moneda";
			ColumnMoneda.Width = 60;
			ColumnMoneda.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnTipoCambio.Name = "tipocambio";
			ColumnTipoCambio.DataPropertyName = "tipocambio";
			ColumnTipoCambio.HeaderText = "Tipo Cambio";
			ColumnTipoCambio.Width = 90;
			ColumnTipoCambio.SortMode = DataGridViewColumnSortMode.NotSortable;
			// This custom format gives two decimals with group separators. For example 17.5 is
			// shown as "17.50" and 1234.5 as "1,234.50" under a culture that groups with commas.
			ColumnTipoCambio.DefaultCellStyle.Format = "########,0.00";
			ColumnTipoCambio.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

			// AddRange fixes the display order of the columns, which differs from the order they
			// were declared in.
			GridCfdis.Columns.AddRange(
			ColumnAsiento, ColumnTipo, Columnid, ColumnRFCEmisor, ColumnNombreEmisor, ColumnReceptor, ColumnFolio, ColumnSerie, ColumnFecha, ColumnTotal,
			ColumnMoneda, ColumnTipoCambio, ColumnUUID, ColumnXML, ColumnPDF, ColumnTipoComprobante
			);
		}
		/// <summary>
		/// Builds the transfer grid columns. The hidden numerofila column is the key that
		/// b_modificart_Click and b_eliminart_Click use to find the matching DataTable row. The
		/// hidden id column tells the save code whether to update or insert.
		/// </summary>
		private void columnas_transferencias() {
			GridTransferencias.RowHeadersVisible = false;
			DataGridViewTextBoxColumn ColumnAsiento = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnTipoAsiento = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn Columnid = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnCuentaOrigen = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnBancoOrigenNal = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnBancoOrigenExt = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnCuentaDestino = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnBancoDestinoNal = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnBancoDestinoExt = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnFecha = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnBeneficiario = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnRfc = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnMonto = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnMoneda = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnTipoCambio = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnNumeroFila = new DataGridViewTextBoxColumn();
			// These four columns are hidden but still read by the handlers. numerofila identifies
			// the row, and id marks a row that is already stored.
			Columnid.Visible = false;
			ColumnAsiento.Visible = false;
			ColumnTipoAsiento.Visible = false;
			ColumnNumeroFila.Visible = false;

			ColumnAsiento.Name = "asiento";
			ColumnAsiento.DataPropertyName = "asiento";
			ColumnAsiento.HeaderText = "Asiento";
			ColumnAsiento.Width = 120;
			ColumnAsiento.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnTipoAsiento.Name = "tipoasiento";
			ColumnTipoAsiento.DataPropertyName = "tipoasiento";
			ColumnTipoAsiento.HeaderText = "Tipo Asiento";
			ColumnTipoAsiento.Width = 120;
			ColumnTipoAsiento.SortMode = DataGridViewColumnSortMode.NotSortable;

			// The grid cell for numerofila is read with Convert.ToInt32 in the edit and remove
			// handlers, so the bound table has to supply a numeric value for every row.
			ColumnNumeroFila.Name = "numerofila";
			ColumnNumeroFila.DataPropertyName = "numerofila";
			ColumnNumeroFila.HeaderText = "Numero Fila";
			ColumnNumeroFila.Width = 75;
			ColumnNumeroFila.SortMode = DataGridViewColumnSortMode.NotSortable;

			Columnid.Name = "id";
			Columnid.DataPropertyName = "id";
			Columnid.HeaderText = "Id";
			Columnid.Width = 75;
			Columnid.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnCuentaOrigen.Name = "cuentaorigen";
			ColumnCuentaOrigen.DataPropertyName = "cuentaorigen";
			ColumnCuentaOrigen.HeaderText = "Cuenta Origen";
			ColumnCuentaOrigen.Width = 120;
			ColumnCuentaOrigen.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnBancoOrigenNal.Name = "bancoorigennal";
			ColumnBancoOrigenNal.DataPropertyName = "bancoorigennal";
			ColumnBancoOrigenNal.HeaderText = "Banco Origen Nal.";
			ColumnBancoOrigenNal.Width = 120;
			ColumnBancoOrigenNal.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnBancoOrigenExt.Name = "bancoorigenext";
			ColumnBancoOrigenExt.DataPropertyName = "bancoorigenext";
			ColumnBancoOrigenExt.HeaderText = "Banco Origen Ext.";
			ColumnBancoOrigenExt.Width = 120;
			ColumnBancoOrigenExt.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnCuentaDestino.Name = "cuentadestino";
			ColumnCuentaDestino.DataPropertyName = "cuentadestino";
			ColumnCuentaDestino.HeaderText = "Cuenta Destino";
			ColumnCuentaDestino.Width = 120;
			ColumnCuentaDestino.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnBancoDestinoNal.Name = "bancodestinonal";
			ColumnBancoDestinoNal.DataPropertyName = "bancodestinonal";
			ColumnBancoDestinoNal.HeaderText = "Banco Destino Nal.";
			ColumnBancoDestinoNal.Width = 120;
			ColumnBancoDestinoNal.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnBancoDestinoExt.Name = "bancodestinoext";
			ColumnBancoDestinoExt.DataPropertyName = "bancodestinoext";
			ColumnBancoDestinoExt.HeaderText = "Banco Destino Ext.";
			ColumnBancoDestinoExt.Width = 120;
			ColumnBancoDestinoExt.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnBeneficiario.Name = "beneficiario";
			ColumnBeneficiario.DataPropertyName = "beneficiario";
			ColumnBeneficiario.HeaderText = "Beneficiario";
			ColumnBeneficiario.Width = 150;
			ColumnBeneficiario.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnFecha.Name = "fecha";
			ColumnFecha.DataPropertyName = "fecha";
			ColumnFecha.HeaderText = "Fecha";
			ColumnFecha.Width = 80;
			ColumnFecha.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnRfc.Name = "rfc";
			ColumnRfc.DataPropertyName = "rfc";
			ColumnRfc.HeaderText = "Rfc";
			ColumnRfc.Width = 120;
			ColumnRfc.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnMonto.Name = "monto";
			ColumnMonto.DataPropertyName = "monto";
			ColumnMonto.HeaderText = "Monto";
			ColumnMonto.Width = 100;
			ColumnMonto.SortMode = DataGridViewColumnSortMode.NotSortable;
			ColumnMonto.DefaultCellStyle.Format = "c";
			ColumnMonto.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

			ColumnMoneda.Name = "moneda";
			ColumnMoneda.DataPropertyName = "moneda";
			ColumnMoneda.HeaderText = "Moneda";
			ColumnMoneda.Width = 60;
			ColumnMoneda.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnTipoCambio.Name = "tipocambio";
			ColumnTipoCambio.DataPropertyName = "tipocambio";
			ColumnTipoCambio.HeaderText = "Tipo Cambio";
			ColumnTipoCambio.Width = 80;
			ColumnTipoCambio.SortMode = DataGridViewColumnSortMode.NotSortable;
			ColumnTipoCambio.DefaultCellStyle.Format = "########,0.00";
			ColumnTipoCambio.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

			// The numerofila column is placed before id here. Nothing reads these columns by
			// position, only by Name.
			GridTransferencias.Columns.AddRange(
			ColumnAsiento, ColumnTipoAsiento, ColumnNumeroFila, Columnid, ColumnCuentaOrigen, ColumnBancoOrigenNal, ColumnBancoOrigenExt,
			ColumnCuentaDestino,ColumnBancoDestinoNal, ColumnBancoDestinoExt, ColumnFecha, ColumnBeneficiario, ColumnRfc,
			ColumnMonto,ColumnMoneda, ColumnTipoCambio
			);
		}
		/// <summary>
		/// Builds the foreign-receipt grid columns. Unlike the other document grids, its id column
		/// is left visible. It is still the column that decides between UPDATE and INSERT on save.
		/// </summary>
		private void columnas_comprobantesext() {
			GridComprobantesExt.RowHeadersVisible = false;
			DataGridViewTextBoxColumn ColumnAsiento = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnTipo = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnNumeroFila = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn Columnid = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnNumeroFacturaExt = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnTaxId= new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnMonto = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnMoneda = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnTipoCambio = new DataGridViewTextBoxColumn();
			ColumnAsiento.Visible = false;
			ColumnTipo.Visible = false;
			ColumnNumeroFila.Visible = false;

			ColumnAsiento.Name = "asiento";
			ColumnAsiento.DataPropertyName = "asiento";
			ColumnAsiento.HeaderText = "Asiento";
			ColumnAsiento.Width = 120;
			ColumnAsiento.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnTipo.Name = "tipoasiento";
			ColumnTipo.DataPropertyName = "tipoasiento";
			ColumnTipo.HeaderText = "Tipo Asiento";
			ColumnTipo.Width = 120;
			ColumnTipo.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnNumeroFila.Name = "numerofila";
			ColumnNumeroFila.DataPropertyName = "numerofila";
			ColumnNumeroFila.HeaderText = "Numero Fila";
			ColumnNumeroFila.Width = 75;
			ColumnNumeroFila.SortMode = DataGridViewColumnSortMode.NotSortable;

			Columnid.Name = "id";
			Columnid.DataPropertyName = "id";
			Columnid.HeaderText = "Id";
			Columnid.Width = 75;
			Columnid.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnNumeroFacturaExt.Name = "numfactext";
			ColumnNumeroFacturaExt.DataPropertyName = "numfactext";
			ColumnNumeroFacturaExt.HeaderText = "Núm. Factura Ext.";
			ColumnNumeroFacturaExt.Width = 150;
			ColumnNumeroFacturaExt.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnTaxId.Name = "taxid";
			ColumnTaxId.DataPropertyName = "taxid";
			ColumnTaxId.HeaderText = "TaxId";
			ColumnTaxId.Width = 150;
			ColumnTaxId.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnMonto.Name = "monto";
			ColumnMonto.DataPropertyName = "monto";
			ColumnMonto.HeaderText = "Monto";
			ColumnMonto.Width = 100;
			ColumnMonto.SortMode = DataGridViewColumnSortMode.NotSortable;
			ColumnMonto.DefaultCellStyle.Format = "c";
			ColumnMonto.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

			ColumnMoneda.Name = "moneda";
			ColumnMoneda.DataPropertyName = "moneda";
			ColumnMoneda.HeaderText = "Moneda";
			ColumnMoneda.Width = 60;
			ColumnMoneda.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnTipoCambio.Name = "tipocambio";
			ColumnTipoCambio.DataPropertyName = "tipocambio";
			ColumnTipoCambio.HeaderText = "Tipo Cambio";
			ColumnTipoCambio.Width = 80;
			ColumnTipoCambio.SortMode = DataGridViewColumnSortMode.NotSortable;
			ColumnTipoCambio.DefaultCellStyle.Format = "########,0.00";
			ColumnTipoCambio.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

			// Together with the grid columns, the receipt number, tax id, amount, currency and
			// exchange rate are the only document fields that the add, edit and save code read for
			// this table.
			GridComprobantesExt.Columns.AddRange(
			ColumnAsiento, ColumnTipo, ColumnNumeroFila, Columnid, ColumnNumeroFacturaExt, 
			ColumnTaxId, ColumnMonto,ColumnMoneda, ColumnTipoCambio
			);
		}
		/// <summary>
		/// Builds the cheque grid columns. The hidden numerofila and id columns play the same roles
		/// as in the transfer grid: one locates the row, the other marks whether it is stored.
		/// </summary>
		private void columnas_cheques() {
			GridCheques.RowHeadersVisible = false;
			DataGridViewTextBoxColumn ColumnAsiento = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnTipoAsiento = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnNumeroFila = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn Columnid = new DataGridViewTextBoxColumn();

			DataGridViewTextBoxColumn ColumnNumero = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnBancoEmisorNal = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnBancoEmisorExt = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnCuentaOrigen = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnFecha = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnBeneficiario = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnRfc = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnMonto = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnMoneda = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnTipoCambio = new DataGridViewTextBoxColumn();
			Columnid.Visible = false;
			ColumnAsiento.Visible = false;
			ColumnTipoAsiento.Visible = false;
			ColumnNumeroFila.Visible = false;

			ColumnAsiento.Name = "asiento";
			ColumnAsiento.DataPropertyName = "asiento";
			ColumnAsiento.HeaderText = "Asiento";
			ColumnAsiento.Width = 120;
			ColumnAsiento.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnTipoAsiento.Name = "tipoasiento";
			ColumnTipoAsiento.DataPropertyName = "tipoasiento";
			ColumnTipoAsiento.HeaderText = "Tipo Asiento";
			ColumnTipoAsiento.Width = 120;
			ColumnTipoAsiento.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnNumeroFila.Name = "numerofila";
			ColumnNumeroFila.DataPropertyName = "numerofila";
			ColumnNumeroFila.HeaderText = "Numero Fila";
			ColumnNumeroFila.Width = 75;
			ColumnNumeroFila.SortMode = DataGridViewColumnSortMode.NotSortable;

			Columnid.Name = "id";
			Columnid.DataPropertyName = "id";
			Columnid.HeaderText = "Id";
			Columnid.Width = 75;
			Columnid.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnNumero.Name = "numero";
			ColumnNumero.DataPropertyName = "numero";
			ColumnNumero.HeaderText = "Número";
			ColumnNumero.Width = 120;
			ColumnNumero.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnBancoEmisorNal.Name = "bancoemisornal";
			ColumnBancoEmisorNal.DataPropertyName = "bancoemisornal";
			ColumnBancoEmisorNal.HeaderText = "Banco Emisor Nal.";
			ColumnBancoEmisorNal.Width = 120;
			ColumnBancoEmisorNal.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnBancoEmisorExt.Name = "bancoemisorext";
			ColumnBancoEmisorExt.DataPropertyName = "bancoemisorext";
			ColumnBancoEmisorExt.HeaderText = "Banco Emisor Ext.";
			ColumnBancoEmisorExt.Width = 120;
			ColumnBancoEmisorExt.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnCuentaOrigen.Name = "cuentaorigen";
			ColumnCuentaOrigen.DataPropertyName = "cuentaorigen";
			ColumnCuentaOrigen.HeaderText = "Cuenta Origen";
			ColumnCuentaOrigen.Width = 150;
			ColumnCuentaOrigen.SortMode = DataGridViewColumnSortMode.NotSortable;
			
			ColumnBeneficiario.Name = "beneficiario";
			ColumnBeneficiario.DataPropertyName = "beneficiario";
			ColumnBeneficiario.HeaderText = "Beneficiario";
			ColumnBeneficiario.Width = 150;
			ColumnBeneficiario.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnFecha.Name = "fecha";
			ColumnFecha.DataPropertyName = "fecha";
			ColumnFecha.HeaderText = "Fecha";
			ColumnFecha.Width = 80;
			ColumnFecha.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnRfc.Name = "rfc";
			ColumnRfc.DataPropertyName = "rfc";
			ColumnRfc.HeaderText = "Rfc";
			ColumnRfc.Width = 120;
			ColumnRfc.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnMonto.Name = "monto";
			ColumnMonto.DataPropertyName = "monto";
			ColumnMonto.HeaderText = "Monto";
			ColumnMonto.Width = 100;
			ColumnMonto.SortMode = DataGridViewColumnSortMode.NotSortable;
			ColumnMonto.DefaultCellStyle.Format = "c";
			ColumnMonto.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

			ColumnMoneda.Name = "moneda";
			ColumnMoneda.DataPropertyName = "moneda";
			ColumnMoneda.HeaderText = "Moneda";
			ColumnMoneda.Width = 60;
			ColumnMoneda.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnTipoCambio.Name = "tipocambio";
			ColumnTipoCambio.DataPropertyName = "tipocambio";
			ColumnTipoCambio.HeaderText = "Tipo Cambio";
			ColumnTipoCambio.Width = 80;
			ColumnTipoCambio.SortMode = DataGridViewColumnSortMode.NotSortable;
			ColumnTipoCambio.DefaultCellStyle.Format = "########,0.00";
			ColumnTipoCambio.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

			// The cheque number column is placed after the hidden bookkeeping columns, so it is
			// the first column the user sees.
			GridCheques.Columns.AddRange(
			ColumnAsiento, ColumnTipoAsiento, ColumnNumeroFila, Columnid, ColumnNumero, ColumnBancoEmisorNal, ColumnBancoEmisorExt,
			ColumnCuentaOrigen, ColumnFecha, ColumnBeneficiario, ColumnRfc,
			ColumnMonto, ColumnMoneda, ColumnTipoCambio
			);
		}
		/// <summary>
		/// Builds the grid columns for other payment methods, with the same hidden numerofila and
		/// id columns as the transfer and cheque grids.
		/// </summary>
		private void columnas_otrosmetodospago() {
			GridOtrosMetodosPago.RowHeadersVisible = false;
			DataGridViewTextBoxColumn ColumnAsiento = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnTipoAsiento = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnNumeroFila = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn Columnid = new DataGridViewTextBoxColumn();

			DataGridViewTextBoxColumn ColumnMetodoPagoPol = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnFecha = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnBeneficiario = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnRfc = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnMonto = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnMoneda = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn ColumnTipoCambio = new DataGridViewTextBoxColumn();
			Columnid.Visible = false;
			ColumnAsiento.Visible = false;
			ColumnTipoAsiento.Visible = false;
			ColumnNumeroFila.Visible = false;

			ColumnAsiento.Name = "asiento";
			ColumnAsiento.DataPropertyName = "asiento";
			ColumnAsiento.HeaderText = "Asiento";
			ColumnAsiento.Width = 120;
			ColumnAsiento.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnTipoAsiento.Name = "tipoasiento";
			ColumnTipoAsiento.DataPropertyName = "tipoasiento";
			ColumnTipoAsiento.HeaderText = "Tipo Asiento";
			ColumnTipoAsiento.Width = 120;
			ColumnTipoAsiento.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnNumeroFila.Name = "numerofila";
			ColumnNumeroFila.DataPropertyName = "numerofila";
			ColumnNumeroFila.HeaderText = "Numero Fila";
			ColumnNumeroFila.Width = 75;
			ColumnNumeroFila.SortMode = DataGridViewColumnSortMode.NotSortable;

			Columnid.Name = "id";
			Columnid.DataPropertyName = "id";
			Columnid.HeaderText = "Id";
			Columnid.Width = 75;
			Columnid.SortMode = DataGridViewColumnSortMode.NotSortable;

			// metodopagopol is shown as stored, and the save code converts it with
			// Convert.ToInt32. The child dialog must therefore return a numeric code.
			ColumnMetodoPagoPol.Name = "metodopagopol";
			ColumnMetodoPagoPol.DataPropertyName = "metodopagopol";
			ColumnMetodoPagoPol.HeaderText = "Método pago";
			ColumnMetodoPagoPol.Width = 80;
			ColumnMetodoPagoPol.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnBeneficiario.Name = "beneficiario";
			ColumnBeneficiario.DataPropertyName = "beneficiario";
			ColumnBeneficiario.HeaderText = "Beneficiario";
			ColumnBeneficiario.Width = 150;
			ColumnBeneficiario.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnFecha.Name = "fecha";
			ColumnFecha.DataPropertyName = "fecha";
			ColumnFecha.HeaderText = "Fecha";
			ColumnFecha.Width = 80;
			ColumnFecha.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnRfc.Name = "rfc";
			ColumnRfc.DataPropertyName = "rfc";
			ColumnRfc.HeaderText = "Rfc";
			ColumnRfc.Width = 120;
			ColumnRfc.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnMonto.Name = "monto";
			ColumnMonto.DataPropertyName = "monto";
			ColumnMonto.HeaderText = "Monto";
			ColumnMonto.Width = 100;
			ColumnMonto.SortMode = DataGridViewColumnSortMode.NotSortable;
			ColumnMonto.DefaultCellStyle.Format = "c";
			ColumnMonto.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

			ColumnMoneda.Name = "moneda";
			ColumnMoneda.DataPropertyName = "moneda";
			ColumnMoneda.HeaderText = "Moneda";
			ColumnMoneda.Width = 60;
			ColumnMoneda.SortMode = DataGridViewColumnSortMode.NotSortable;

			ColumnTipoCambio.Name = "tipocambio";
			ColumnTipoCambio.DataPropertyName = "tipocambio";
			ColumnTipoCambio.HeaderText = "Tipo Cambio";
			ColumnTipoCambio.Width = 80;
			ColumnTipoCambio.SortMode = DataGridViewColumnSortMode.NotSortable;
			ColumnTipoCambio.DefaultCellStyle.Format = "########,0.00";
			ColumnTipoCambio.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

			// With this grid configured, all five grids have their columns before Load binds any
			// data in edit mode.
			GridOtrosMetodosPago.Columns.AddRange(
			ColumnAsiento, ColumnTipoAsiento, ColumnNumeroFila, Columnid, ColumnMetodoPagoPol,  ColumnFecha, ColumnBeneficiario, ColumnRfc,
			ColumnMonto, ColumnMoneda, ColumnTipoCambio
			);
		}
		/// <summary>
		/// Reads the company row to get the RFC and name used later during save. Only the first row
		/// is used, even if the table has more than one.
		/// </summary>
		private void CargaContribuyente() {
			DataTable m_tabla = (DataTable)function.inicia("SELECT * FROM empresa", "empresa");
			// With no company row, the user sees an error but the form still opens.
			// m_rfccontribuyente stays "", so every CFDI emitter is treated as a third party on
			// save.
			if (m_tabla.Rows.Count > 0) {
				try {
					m_rfccontribuyente = m_tabla.Rows[0]["rfc"].ToString();
					m_nombrecontribuyente = m_tabla.Rows[0]["nombre"].ToString();					
				} catch (Exception error) {
					MessageBox.Show(error.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			} else MessageBox.Show("Error: no ha configurado ningún contribuyente.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		/// <summary>
		/// Loads the account catalog into the description combo. DisplayMember and ValueMember are
		/// set before DataSource so the combo binds to the right columns as soon as the table is
		/// attached.
		/// </summary>
		private void LlenaCmbCuentas() {
			t_descripcioncuenta.DisplayMember = "descripcion";
			try {
				t_descripcioncuenta.ValueMember = "cuenta";
				// Only accounts above level 1 are listed, sorted by code. The combo's item order
				// therefore follows account code, which is the same order as the rows in
				// m_tbcuentas.
				m_tbcuentas = (DataTable)function.inicia("SELECT cuenta,descripcion FROM cuentas WHERE nivel>1 ORDER BY cuenta", "cuentas");
				t_descripcioncuenta.DataSource = m_tbcuentas;
			} catch (Exception error) {
				MessageBox.Show("Error: " + error.Message);
			}
		}
		/// <summary>
		/// When focus leaves the account code box, the code is normalized and then reconciled with
		/// the description combo. Either the combo is moved to the matching account, or the code
		/// box is reset to the account already selected.
		/// </summary>
		private void t_cuenta_Leave(object sender, EventArgs e) {
            // formato_textbox is applied before any lookup, so the search in BuscarCuenta uses the
            // normalized code.
            t_cuenta.Text = function.formato_textbox(t_cuenta.Text);
			if (m_tbcuentas.Rows.Count > 0) {
				// If the combo has nothing selected, it is deselected and reselected at the same
				// index. The reselection fires SelectedIndexChanged, which copies that row's code
				// back into t_cuenta. This only rewrites t_cuenta when the saved index is 0 or
				// more.
				if (t_descripcioncuenta.Text == "") {
					int m_index = t_descripcioncuenta.SelectedIndex;
					t_descripcioncuenta.SelectedIndex = -1;
					t_descripcioncuenta.SelectedIndex = m_index;
				} else BuscarCuenta();
			}
		}
        /// <summary>
        /// Finds the catalog row whose code equals t_cuenta exactly. On a match, the combo text is
        /// set to that row's description, which selects the matching item in the list. On no match,
        /// the user is warned and the combo's current account is restored into t_cuenta.
        /// </summary>
        private void BuscarCuenta() {
			if (t_descripcioncuenta.Items.Count > 0) {
				// The code is quoted inside a DataTable.Select filter, so the comparison is an
				// exact string match on the cuenta column.
				DataRow[] m_registros = m_tbcuentas.Select("cuenta='" + t_cuenta.Text + "'");
				if (m_registros.Length > 0) {
					// Setting Text on a DropDownList combo selects the item with that display
					// text. That in turn fires SelectedIndexChanged and rewrites t_cuenta from the
					// selected row.
					t_descripcioncuenta.Text = m_registros[0]["descripcion"].ToString();
				} else {
					// The warning only appears when the combo already shows an account and the
					// code box is not empty. Reselecting the same index then puts that account's
					// code back into t_cuenta, and focus returns to the code box for correction.
					if (t_descripcioncuenta.Text != "") {
						if (t_cuenta.Text != "") MessageBox.Show("Error: no existe un registro con la cuenta indicada", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						int m_index = t_descripcioncuenta.SelectedIndex;
						t_descripcioncuenta.SelectedIndex = -1;
						t_descripcioncuenta.SelectedIndex = m_index;
						t_cuenta.Focus();
					}
				}
			}
        }
		/// <summary>
		/// Enter or the right-arrow key defined in Globales moves from the code box to the
		/// description combo. The Leave event fires on the way and performs the lookup.
		/// </summary>
		private void t_cuenta_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == '\r' | e.KeyChar == Globales.FLECHA_DER) t_descripcioncuenta.Focus();
		}
		/// <summary>
		/// Copies the code of the selected account into the code box. It indexes m_tbcuentas by the
		/// combo position, which works because the combo lists that same table in the same order.
		/// An index of -1 (nothing selected) is ignored.
		/// </summary>
		private void t_descripcioncuenta_SelectedIndexChanged(object sender, EventArgs e) {
			if(t_descripcioncuenta.SelectedIndex >= 0) t_cuenta.Text = m_tbcuentas.Rows[t_descripcioncuenta.SelectedIndex]["cuenta"].ToString();
		}
		private void t_cargo_Leave(object sender, EventArgs e) {
			function.ValidaCampoDecimal(ref t_cargo);
			if (t_cargo.Text.Trim() == "") t_cargo.Text = "0.00";
        }
		/// <summary>
		/// Same rule as the debit box: a blank credit box becomes "0.00" after validation.
		/// </summary>
		private void t_abono_Leave(object sender, EventArgs e) {
			function.ValidaCampoDecimal(ref t_abono);
			if (t_abono.Text.Trim() == "") t_abono.Text = "0.00";
        }
		/// <summary>
		/// Enter walks the data entry order: concept, then debit, then credit, then currency.
		/// </summary>
		private void t_conceptoasiento_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == '\r') t_cargo.Focus();
		}
		/// <summary>
		/// Enter moves on to the credit box. Every other key goes through SoloDecimales, which
		/// filters what can be typed.
		/// </summary>
		private void t_cargo_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == '\r') t_abono.Focus();
			else function.SoloDecimales(sender, e);
		}
		/// <summary>
		/// Enter moves on to the currency combo, which then sends focus either to the reference or
		/// to the foreign-amount box. Other keys are filtered by SoloDecimales.
		/// </summary>
		private void t_abono_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == '\r') cb_moneda.Focus();
			else function.SoloDecimales(sender, e);
		}		
		/// <summary>
		/// Enter on the reference box jumps to the XML selection button on the CFDI tab.
		/// </summary>
		private void t_referencia_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == '\r') {
				b_buscarxml.Focus();
			}
		}
        /// <summary>
        /// Saves the entry and all its documents inside one TransactionGlobal. Any failed
        /// statement, or a missing MAX(id) result, returns before CommitTransaction. DialogResult
        /// is then not set and the form stays open. Only a successful commit sets DialogResult.OK
        /// and closes the form.
        /// </summary>
        private void b_aceptar_Click(object sender, EventArgs e) {
			string m_sql = "";
			// CamposValidos runs inside the condition. In add mode, a failed check makes the
			// else-if test m_funcion first, which is false, so the validation message appears only
			// once.
			if (m_funcion == Globales.m_agregar && CamposValidos()) {
				TransactionGlobal m_transaccion = new TransactionGlobal();				
				// If BeginTransaction fails, nothing is executed and the click has no further
				// effect.
				if (m_transaccion.BeginTransaction()) {					
					// A peso entry omits tipocambio and importeotramoneda from the INSERT, so
					// those columns get whatever the table supplies. Any other currency stores the
					// two text box values as typed.
					if (cb_moneda.Text == "MXN")
						m_sql = "INSERT INTO " + m_tipoasiento + " (anio,mes,folio,cuenta,concepto,cargo,abono,referencia,moneda) VALUES ('" 
							+ m_anio + "','" + m_mes + "','" + m_folio + "','" 
							+ TextoSQL(t_cuenta.Text) + "','" + function.FormatoCadenaSQL(t_conceptoasiento.Text) + "','" + t_cargo.Text + "','" 
							+ t_abono.Text + "','" + TextoSQL(t_referencia.Text) + "','" + cb_moneda.Text + "')";
					else
						m_sql = "INSERT INTO " + m_tipoasiento + " (anio,mes,folio,cuenta,concepto,cargo,abono,referencia,moneda,tipocambio,importeotramoneda) VALUES ('" 
							+ m_anio + "','" + m_mes + "','" + m_folio + "','" 
							+ TextoSQL(t_cuenta.Text) + "','" + function.FormatoCadenaSQL(t_conceptoasiento.Text) + "','" + t_cargo.Text + "','" 
							+ t_abono.Text + "','" + TextoSQL(t_referencia.Text) + "','" + cb_moneda.Text + "','"
							+ t_tipocambio.Text + "','" + t_importeotramoneda.Text + "')";
					// The entry row must exist before its id can be read and used in the link
					// tables below.
					if (!m_transaccion.EjecutaCommandTransaction(m_sql)) return;
					// Converts the table name into the one-letter type stored in every link row,
					// so link rows from the three entry tables can share the same tables.
					string m_tipoasiento2 = "";
					if (m_tipoasiento == "asientosdiario") m_tipoasiento2 = "D";
					if (m_tipoasiento == "asientosingreso") m_tipoasiento2 = "I";
					if (m_tipoasiento == "asientosegreso") m_tipoasiento2 = "E";
					// Takes the largest id in the entry table, inside the same transaction, as the
					// id of the row just inserted. That id links every document written below.
					m_sql = "SELECT MAX(id) as ultimoid FROM " + m_tipoasiento + " ";
					string m_idultimoasiento = "";
					DataTable tabla = m_transaccion.EjecutaSelectTransaction(m_sql, "ultimoid");
					// Both a null result and an empty result abort the save. No link row is ever
					// written with an empty entry id.
					if (tabla != null) {
						if (tabla.Rows.Count > 0) m_idultimoasiento = tabla.Rows[0]["ultimoid"].ToString();
						else return;
					} else return;
					// For each attached CFDI: the CFDI is stored once, globally, keyed by UUID.
					// Its emitter is registered if new. A link row then ties it to this entry. A
					// UUID already stored is reused and only the link is added.
					foreach (DataRow row in m_tbasientocfdis.Rows) {
						// The lookup by UUID decides whether the CFDI row needs to be inserted. A
						// CFDI linked to several entries is stored only once.
						m_sql = "SELECT * from cfdis WHERE uuid='" + TextoSQL(row["uuid"].ToString()) + "' ";
						DataTable m_tablacfdis = m_transaccion.EjecutaSelectTransaction(m_sql, "cfdis");
						if (m_tablacfdis != null) {
							// The row's date string is parsed and rewritten in the Globales date
							// format before insertion. A date that cannot be parsed throws from
							// Convert.ToDateTime rather than returning false.
							if (m_tablacfdis.Rows.Count == 0) {
								m_sql = "INSERT INTO cfdis(rfcemisor,rfcreceptor,folio,serie,fecha,total,uuid,xml,tipo,moneda,tipocambio) VALUES ('"
									+ TextoSQL(row["rfcemisor"].ToString()) + "','" + TextoSQL(row["rfcreceptor"].ToString()) + "','" + row["folio"].ToString() + "','"
									+ TextoSQL(row["serie"].ToString()) + "','" + Convert.ToDateTime(row["fecha"].ToString()).ToString(Globales.mp_formatofechahrsaccess) + "','"
									+ TextoSQL(row["total"].ToString()) + "','" + TextoSQL(row["uuid"].ToString()) + "','" + TextoSQL(row["xml"].ToString()) + "','" + TextoSQL(row["tipo"].ToString()) 
									+ "','" + TextoSQL(row["moneda"].ToString()) + "','" + TextoSQL(row["tipocambio"].ToString())+ "') ";
								if (!m_transaccion.EjecutaCommandTransaction(m_sql)) return;
								// The company's own RFC is never added to contribuyentes. Only
								// third-party emitters are checked, and each one is inserted with
								// the name read from its XML the first time it appears.
								if (m_rfccontribuyente != row["rfcemisor"].ToString()) {
									DataTable m_tablaemisor = m_transaccion.EjecutaSelectTransaction("SELECT * from contribuyentes WHERE rfc='" + TextoSQL(row["rfcemisor"].ToString()) + "'", "contribuyentes");
									if (m_tablaemisor != null) {
										if (m_tablaemisor.Rows.Count == 0) {
											m_sql = " INSERT INTO contribuyentes(rfc,nombre) VALUES ('" + TextoSQL(row["rfcemisor"].ToString()) + "','" + TextoSQL(row["nombreemisor"].ToString()) + "') ";
											if (!m_transaccion.EjecutaCommandTransaction(m_sql)) return;
										}
									} else return;
								}
							}
						} else return;
						// The link row stores the entry id, the entry letter and the UUID. This
						// step runs whether or not the CFDI was already stored.
						m_sql = "INSERT INTO asientocfdis(asiento,tipoasiento,uuid) VALUES ('"
							+ m_idultimoasiento + "','" + m_tipoasiento2 + "','" + TextoSQL(row["uuid"].ToString()) + "')";
						if (!m_transaccion.EjecutaCommandTransaction(m_sql)) return;
					}
					foreach (DataRow row in m_tbasientotransferencias.Rows) {
						m_sql = "INSERT INTO transferencias (cuentaorigen, bancoorigennal, bancoorigenext, cuentadestino, bancodestinonal, bancodestinoext, fecha, beneficiario, rfc, monto, moneda, tipocambio) VALUES ('"
							+ TextoSQL(row["cuentaorigen"].ToString()) + "','" + Convert.ToInt32(row["bancoorigennal"].ToString()) + "','" + TextoSQL(row["bancoorigenext"].ToString()) + "','"
							+ TextoSQL(row["cuentadestino"].ToString()) + "','" + Convert.ToInt32(row["bancodestinonal"].ToString()) + "','" + TextoSQL(row["bancodestinoext"].ToString()) + "','"
							+ Convert.ToDateTime(row["fecha"].ToString()).ToString(Globales.mp_formatofechahrsaccess) + "','" + TextoSQL(row["beneficiario"].ToString()) + "','" + TextoSQL(row["rfc"].ToString()) + "','"
							+ Convert.ToDouble(row["monto"].ToString()) + "','" + TextoSQL(row["moneda"].ToString()) + "','" + Convert.ToDouble(row["tipocambio"].ToString())
							+ "')";
						if (!m_transaccion.EjecutaCommandTransaction(m_sql)) return;

						// As with the entry row, the largest id in transferencias is taken as the
						// id of the row just inserted.
						m_sql = "SELECT MAX(id) as ultimoid FROM transferencias ";
						string m_idultimatransferencia = "";
						DataTable tablatransferencias = m_transaccion.EjecutaSelectTransaction(m_sql, "ultimoid");
						if (tablatransferencias != null) {
							if (tablatransferencias.Rows.Count > 0) m_idultimatransferencia = tablatransferencias.Rows[0]["ultimoid"].ToString();
							else return;
						} else return;
						// The link row pairs the new entry id with the new transfer id.
						m_sql = "INSERT INTO asientotransferencias(asiento,tipoasiento,id) VALUES ('"
							+ m_idultimoasiento + "','" + m_tipoasiento2 + "','" + m_idultimatransferencia + "')";
						if (!m_transaccion.EjecutaCommandTransaction(m_sql)) return;
					}
					// Cheques follow the same pattern as transfers: insert, read back MAX(id),
					// then write the link row into asientocheques.
					foreach (DataRow row in m_tbasientocheques.Rows) {
						m_sql = "INSERT INTO cheques (numero, bancoemisornal, bancoemisorext, cuentaorigen, fecha, beneficiario, rfc, monto, moneda, tipocambio) VALUES ('"
							+ TextoSQL(row["numero"].ToString()) + "','" + Convert.ToInt32(row["bancoemisornal"].ToString()) + "','" + TextoSQL(row["bancoemisorext"].ToString()) + "','"
							+ TextoSQL(row["cuentaorigen"].ToString()) + "','" + Convert.ToDateTime(row["fecha"].ToString()).ToString(Globales.mp_formatofechahrsaccess) + "','"
							+ TextoSQL(row["beneficiario"].ToString()) + "','" + TextoSQL(row["rfc"].ToString()) + "','"
							+ Convert.ToDouble(row["monto"].ToString()) + "','" + TextoSQL(row["moneda"].ToString()) + "','" + Convert.ToDouble(row["tipocambio"].ToString())
							+ "')";
						if (!m_transaccion.EjecutaCommandTransaction(m_sql)) return;

						m_sql = "SELECT MAX(id) as ultimoid FROM cheques ";
						string m_idultimocheque = "";
						DataTable tablacheques= m_transaccion.EjecutaSelectTransaction(m_sql, "ultimoid");
						if (tablacheques != null) {
							if (tablacheques.Rows.Count > 0) m_idultimocheque = tablacheques.Rows[0]["ultimoid"].ToString();
							else return;
						} else return;
						m_sql = "INSERT INTO asientocheques(asiento,tipoasiento,id) VALUES ('"
							+ m_idultimoasiento + "','" + m_tipoasiento2 + "','" + m_idultimocheque + "')";
						if (!m_transaccion.EjecutaCommandTransaction(m_sql)) return;
					}
					// Foreign receipts are saved the same way, into comprobantesextranjeros with
					// links in asientocomprobantesextranjeros.
					foreach (DataRow row in m_tbasientocomprobantesext.Rows) {
						m_sql = "INSERT INTO comprobantesextranjeros (numfactext, taxid, monto, moneda, tipocambio) VALUES ('"
							+ TextoSQL(row["numfactext"].ToString()) + "','" + TextoSQL(row["taxid"].ToString()) + "','" 
							+ Convert.ToDouble(row["monto"].ToString()) + "','" + TextoSQL(row["moneda"].ToString()) + "','" + Convert.ToDouble(row["tipocambio"].ToString())
							+ "')";
						if (!m_transaccion.EjecutaCommandTransaction(m_sql)) return;

						m_sql = "SELECT MAX(id) as ultimoid FROM comprobantesextranjeros ";
						string m_ultimocomprobanteext = "";
						DataTable tablacomprext = m_transaccion.EjecutaSelectTransaction(m_sql, "ultimoid");
						if (tablacomprext != null) {
							if (tablacomprext.Rows.Count > 0) m_ultimocomprobanteext = tablacomprext.Rows[0]["ultimoid"].ToString();
							else return;
						} else return;
						m_sql = "INSERT INTO asientocomprobantesextranjeros(asiento,tipoasiento,id) VALUES ('"
							+ m_idultimoasiento + "','" + m_tipoasiento2 + "','" + m_ultimocomprobanteext + "')";
						if (!m_transaccion.EjecutaCommandTransaction(m_sql)) return;
					}
					// Other payment methods are saved the same way. metodopagopol must convert to
					// an integer.
					foreach (DataRow row in m_tbasientootrosmetodospago.Rows) {
						m_sql = "INSERT INTO otrosmetodospago (metodopagopol, fecha, beneficiario, rfc, monto, moneda, tipocambio) VALUES ('"
							+ Convert.ToInt32(row["metodopagopol"].ToString()) + "','" + Convert.ToDateTime(row["fecha"].ToString()).ToString(Globales.mp_formatofechahrsaccess) + "','"
							+ TextoSQL(row["beneficiario"].ToString()) + "','" + TextoSQL(row["rfc"].ToString()) + "','" + Convert.ToDouble(row["monto"].ToString()) + "','" 
							+ TextoSQL(row["moneda"].ToString()) + "','" + Convert.ToDouble(row["tipocambio"].ToString())
							+ "')";
						if (!m_transaccion.EjecutaCommandTransaction(m_sql)) return;

						m_sql = "SELECT MAX(id) as ultimoid FROM otrosmetodospago ";
						string m_ultimoomp = "";
						DataTable tablaomp = m_transaccion.EjecutaSelectTransaction(m_sql, "ultimoid");
						if (tablaomp != null) {
							if (tablaomp.Rows.Count > 0) m_ultimoomp = tablaomp.Rows[0]["ultimoid"].ToString();
							else return;
						} else return;
						m_sql = "INSERT INTO asientootrosmetodospago(asiento,tipoasiento,id) VALUES ('"
							+ m_idultimoasiento + "','" + m_tipoasiento2 + "','" + m_ultimoomp + "')";
						if (!m_transaccion.EjecutaCommandTransaction(m_sql)) return;
					}
					// DialogResult.OK is set only after a successful commit. The caller can
					// therefore treat OK as meaning everything was written.
					if (m_transaccion.CommitTransaction()) {
						DialogResult = DialogResult.OK;
						Close();
					}
				}
			} else if (m_funcion == Globales.m_modificar && CamposValidos()) {
				// The edit path uses a separate transaction. It updates the entry row in place and
				// then brings each document set in line with the in-memory tables.
				TransactionGlobal m_transaccion = new TransactionGlobal();
				if (m_transaccion.BeginTransaction()) {
					// For pesos, the UPDATE explicitly resets the exchange rate and foreign amount
					// to '0'. A change from USD to MXN therefore clears the old foreign values.
					// The WHERE clause uses the unquoted m_id.
					if (cb_moneda.Text == "MXN")
						m_sql = "UPDATE " + m_tipoasiento + " SET " +
							"cuenta='" + TextoSQL(t_cuenta.Text) + "',concepto='" + function.FormatoCadenaSQL(t_conceptoasiento.Text)
							+ "',cargo='" + t_cargo.Text + "',abono='" + t_abono.Text + "',referencia='"
							+ TextoSQL(t_referencia.Text) + "',moneda='" + cb_moneda.Text + "',tipocambio='0',importeotramoneda='0' WHERE id=" + m_id;
					else
						m_sql = "UPDATE " + m_tipoasiento + " SET " +
							"cuenta='" + TextoSQL(t_cuenta.Text) + "',concepto='" + function.FormatoCadenaSQL(t_conceptoasiento.Text)
							+ "',cargo='" + t_cargo.Text + "',abono='" + t_abono.Text + "',referencia='"
							+ TextoSQL(t_referencia.Text) + "',moneda='" + cb_moneda.Text + "',tipocambio='" + t_tipocambio.Text + "',importeotramoneda='" + t_importeotramoneda.Text
							+ "' WHERE id=" + m_id;
					// The entry row is updated first. If that fails, no document table is touched.
					if (!m_transaccion.EjecutaCommandTransaction(m_sql)) return;

					// Same mapping from table name to entry letter as in add mode. The letter
					// scopes every DELETE and INSERT on the link tables.
					string m_tipoasiento2 = "";
					if (m_tipoasiento == "asientosdiario") m_tipoasiento2 = "D";
					if (m_tipoasiento == "asientosingreso") m_tipoasiento2 = "I";
					if (m_tipoasiento == "asientosegreso") m_tipoasiento2 = "E";
					// All CFDI links of this entry are deleted, then recreated from
					// m_tbasientocfdis. CFDIs removed from the grid therefore lose their link
					// without a separate deleted-id list. The CFDI rows themselves stay in cfdis.
					m_sql = "DELETE from asientocfdis WHERE asiento=" + m_id + " AND tipoasiento='" + m_tipoasiento2 + "'";
					if (!m_transaccion.EjecutaCommandTransaction(m_sql)) return;

					// AcceptChanges finalizes any pending row deletions. Without it, reading
					// fields of a row in Deleted state inside the loop would throw
					// DeletedRowInaccessibleException.
					m_tbasientocfdis.AcceptChanges();
					// Each remaining CFDI is handled exactly as in add mode, except that the link
					// uses the existing m_id instead of a new id.
					foreach (DataRow row in m_tbasientocfdis.Rows) {
						m_sql = "SELECT * from cfdis WHERE uuid='" + TextoSQL(row["uuid"].ToString()) + "' ";
						DataTable m_tablacfdis = m_transaccion.EjecutaSelectTransaction(m_sql, "cfdis");
						if (m_tablacfdis != null) {
							if (m_tablacfdis.Rows.Count == 0) {
								m_sql = "INSERT INTO cfdis(rfcemisor,rfcreceptor,folio,serie,fecha,total,uuid,xml,tipo,moneda,tipocambio) VALUES ('"
									+ TextoSQL(row["rfcemisor"].ToString()) + "','" + TextoSQL(row["rfcreceptor"].ToString()) + "','" + row["folio"].ToString() + "','"
									+ TextoSQL(row["serie"].ToString()) + "','" + Convert.ToDateTime(row["fecha"].ToString()).ToString(Globales.mp_formatofechahrsaccess) + "','"
									+ TextoSQL(row["total"].ToString()) + "','" + TextoSQL(row["uuid"].ToString()) + "','" + TextoSQL(row["xml"].ToString()) + "','" + TextoSQL(row["tipo"].ToString()) 
									+ "','" + TextoSQL(row["moneda"].ToString()) + "','" + TextoSQL(row["tipocambio"].ToString())+ "') ";
								if (!m_transaccion.EjecutaCommandTransaction(m_sql)) return;
								if (m_rfccontribuyente != row["rfcemisor"].ToString()) {
									DataTable m_tablaemisor = m_transaccion.EjecutaSelectTransaction("SELECT * from contribuyentes WHERE rfc='" + TextoSQL(row["rfcemisor"].ToString()) + "'", "contribuyentes");
									if (m_tablaemisor != null) {
										if (m_tablaemisor.Rows.Count == 0) {
											m_sql = " INSERT INTO contribuyentes(rfc,nombre) VALUES ('" + TextoSQL(row["rfcemisor"].ToString()) + "','" + TextoSQL(row["nombreemisor"].ToString()) + "') ";
											if (!m_transaccion.EjecutaCommandTransaction(m_sql)) return;
										}
									} else return;
								}
							}
						} else return;
						// Recreates the link for this CFDI under the edited entry's id and letter.
						m_sql = "INSERT INTO asientocfdis(asiento,tipoasiento,uuid) VALUES ('"
							+ m_id + "','" + m_tipoasiento2 + "','" + TextoSQL(row["uuid"].ToString()) + "')";
						if (!m_transaccion.EjecutaCommandTransaction(m_sql)) return;
					}
					// Stored transfers the user removed are deleted first, from transferencias and
					// then from the link table. Each one is scoped to this entry's id and letter.
					for (int iborrados = 0; iborrados < m_transferenciasborradas.Count; iborrados++) {
						if (!m_transaccion.EjecutaCommandTransaction("DELETE from transferencias WHERE id=" + m_transferenciasborradas[iborrados])) return;
						if (!m_transaccion.EjecutaCommandTransaction("DELETE from asientotransferencias WHERE asiento=" + m_id + " AND tipoasiento='"
							+ m_tipoasiento2 + "' AND id=" + m_transferenciasborradas[iborrados])) return;
					}
					// The table is made consistent before iterating, so only live rows are read.
					m_tbasientotransferencias.AcceptChanges();
					// A row whose id is not blank is an existing transfer and is updated in place.
					// Its link already exists, so no link is written.
					foreach (DataRow row in m_tbasientotransferencias.Rows) {
						// A blank id marks a row that was added during this editing session.
						if (row["id"].ToString().Trim() != "") {
							m_sql = "UPDATE transferencias SET cuentaorigen='" + TextoSQL(row["cuentaorigen"].ToString()) 
								+ "', bancoorigennal='" + Convert.ToInt32(row["bancoorigennal"].ToString()) 
								+ "', bancoorigenext='" + TextoSQL(row["bancoorigenext"].ToString()) 
								+ "', cuentadestino='" + TextoSQL(row["cuentadestino"].ToString()) 
								+ "', bancodestinonal='" + Convert.ToInt32(row["bancodestinonal"].ToString()) 
								+ "', bancodestinoext='" + TextoSQL(row["bancodestinoext"].ToString()) 
								+ "', fecha='" + Convert.ToDateTime(row["fecha"].ToString()).ToString(Globales.mp_formatofechahrsaccess) 
								+ "', beneficiario='" + TextoSQL(row["beneficiario"].ToString()) 
								+ "', rfc='" + TextoSQL(row["rfc"].ToString()) 
								+ "', monto='" + Convert.ToDouble(row["monto"].ToString()) 
								+ "', moneda='" + TextoSQL(row["moneda"].ToString()) 
								+ "', tipocambio='" + Convert.ToDouble(row["tipocambio"].ToString()) 
								+ "' WHERE id=" + row["id"].ToString();
							if (!m_transaccion.EjecutaCommandTransaction(m_sql)) return;
						} else {
							// A new transfer is inserted, its id is read back with MAX(id), and a
							// link row is added for this entry, as in add mode.
							m_sql = "INSERT INTO transferencias (cuentaorigen, bancoorigennal, bancoorigenext, cuentadestino, bancodestinonal, bancodestinoext, fecha, beneficiario, rfc, monto, moneda, tipocambio) VALUES ('"
								+ TextoSQL(row["cuentaorigen"].ToString()) + "','" + Convert.ToInt32(row["bancoorigennal"].ToString()) + "','" + TextoSQL(row["bancoorigenext"].ToString()) + "','"
								+ TextoSQL(row["cuentadestino"].ToString()) + "','" + Convert.ToInt32(row["bancodestinonal"].ToString()) + "','" + TextoSQL(row["bancodestinoext"].ToString()) + "','"
								+ Convert.ToDateTime(row["fecha"].ToString()).ToString(Globales.mp_formatofechahrsaccess) + "','" + TextoSQL(row["beneficiario"].ToString()) + "','" + TextoSQL(row["rfc"].ToString()) + "','"
								+ Convert.ToDouble(row["monto"].ToString()) + "','" + TextoSQL(row["moneda"].ToString()) + "','" + Convert.ToDouble(row["tipocambio"].ToString())
								+ "')";
							if (!m_transaccion.EjecutaCommandTransaction(m_sql)) return;

							// The id of the transfer just inserted is again taken as the largest
							// id in the table.
							m_sql = "SELECT MAX(id) as ultimoid FROM transferencias ";
							string m_idultimatransferencia = "";
							DataTable tablatransferencias = m_transaccion.EjecutaSelectTransaction(m_sql, "ultimoid");
							if (tablatransferencias != null) {
								if (tablatransferencias.Rows.Count > 0) m_idultimatransferencia = tablatransferencias.Rows[0]["ultimoid"].ToString();
								else return;
							} else return;
							m_sql = "INSERT INTO asientotransferencias(asiento,tipoasiento,id) VALUES ('"
								+ m_id + "','" + m_tipoasiento2 + "','" + m_idultimatransferencia + "')";
							if (!m_transaccion.EjecutaCommandTransaction(m_sql)) return;
						}
					}
					// Cheques follow the same three steps as transfers: delete the removed ids,
					// update rows that have an id, insert and link rows that do not.
					for (int iborrados = 0; iborrados < m_chequesborrados.Count; iborrados++) {
						if (!m_transaccion.EjecutaCommandTransaction("DELETE from cheques WHERE id=" + m_chequesborrados[iborrados])) return;
						if (!m_transaccion.EjecutaCommandTransaction("DELETE from asientocheques WHERE asiento=" + m_id + " AND tipoasiento='"
							+ m_tipoasiento2 + "' AND id=" + m_chequesborrados[iborrados])) return;
					}
					// AcceptChanges here keeps rows in Deleted state out of the foreach below.
					m_tbasientocheques.AcceptChanges();
					foreach (DataRow row in m_tbasientocheques.Rows) {
						// An existing cheque is updated by its id. All editable fields are
						// rewritten, whether or not the user changed them.
						if (row["id"].ToString().Trim() != "") {
							m_sql = "UPDATE cheques  SET numero='" + TextoSQL(row["numero"].ToString())
								+ "', bancoemisornal='" + Convert.ToInt32(row["bancoemisornal"].ToString())
								+ "', bancoemisorext='" + TextoSQL(row["bancoemisorext"].ToString())
								+ "', cuentaorigen='" + TextoSQL(row["cuentaorigen"].ToString())
								+ "', fecha='" + Convert.ToDateTime(row["fecha"].ToString()).ToString(Globales.mp_formatofechahrsaccess)
								+ "', beneficiario='" + TextoSQL(row["beneficiario"].ToString())
								+ "', rfc='" + TextoSQL(row["rfc"].ToString())
								+ "', monto='" + Convert.ToDouble(row["monto"].ToString())
								+ "', moneda='" + TextoSQL(row["moneda"].ToString())
								+ "', tipocambio='" + Convert.ToDouble(row["tipocambio"].ToString())
								+ "' WHERE id=" + row["id"].ToString();
							if (!m_transaccion.EjecutaCommandTransaction(m_sql)) return;
						} else {
							m_sql = "INSERT INTO cheques (numero, bancoemisornal, bancoemisorext, cuentaorigen, fecha, beneficiario, rfc, monto, moneda, tipocambio) VALUES ('"
								+ TextoSQL(row["numero"].ToString()) + "','" + Convert.ToInt32(row["bancoemisornal"].ToString()) + "','" + TextoSQL(row["bancoemisorext"].ToString()) + "','"
								+ TextoSQL(row["cuentaorigen"].ToString()) + "','" + Convert.ToDateTime(row["fecha"].ToString()).ToString(Globales.mp_formatofechahrsaccess) + "','"
								+ TextoSQL(row["beneficiario"].ToString()) + "','" + TextoSQL(row["rfc"].ToString()) + "','" + Convert.ToDouble(row["monto"].ToString()) + "','"
								+ TextoSQL(row["moneda"].ToString()) + "','" + Convert.ToDouble(row["tipocambio"].ToString())
								+ "')";
							if (!m_transaccion.EjecutaCommandTransaction(m_sql)) return;

							m_sql = "SELECT MAX(id) as ultimoid FROM cheques ";
							string m_idultimocheque = "";
							DataTable tablacheques = m_transaccion.EjecutaSelectTransaction(m_sql, "ultimoid");
							if (tablacheques != null) {
								if (tablacheques.Rows.Count > 0) m_idultimocheque = tablacheques.Rows[0]["ultimoid"].ToString();
								else return;
							} else return;
							m_sql = "INSERT INTO asientocheques(asiento,tipoasiento,id) VALUES ('"
								+ m_id + "','" + m_tipoasiento2 + "','" + m_idultimocheque + "')";
							if (!m_transaccion.EjecutaCommandTransaction(m_sql)) return;
						}
					}
					// Foreign receipts follow the same delete, update and insert sequence.
					for (int iborrados = 0; iborrados < m_comprobantesextborrados.Count; iborrados++) {
						if (!m_transaccion.EjecutaCommandTransaction("DELETE from comprobantesextranjeros WHERE id=" + m_comprobantesextborrados[iborrados])) return;
						if (!m_transaccion.EjecutaCommandTransaction("DELETE from asientocomprobantesextranjeros WHERE asiento=" + m_id + " AND tipoasiento='"
							+ m_tipoasiento2 + "' AND id=" + m_comprobantesextborrados[iborrados])) return;
					}
					m_tbasientocomprobantesext.AcceptChanges();
					foreach (DataRow row in m_tbasientocomprobantesext.Rows) {
						// A non-blank id means an UPDATE of the stored receipt. Otherwise a new
						// receipt and its link are inserted.
						if (row["id"].ToString().Trim() != "") {
							m_sql = "UPDATE comprobantesextranjeros SET numfactext='" + TextoSQL(row["numfactext"].ToString())
								+ "', taxid='" + TextoSQL(row["taxid"].ToString())
								+ "', monto='" + Convert.ToDouble(row["monto"].ToString())
								+ "', moneda='" + TextoSQL(row["moneda"].ToString())
								+ "', tipocambio='" + Convert.ToDouble(row["tipocambio"].ToString())
								+ "' WHERE id=" + row["id"].ToString();
							if (!m_transaccion.EjecutaCommandTransaction(m_sql)) return;
						} else {
							m_sql = "INSERT INTO comprobantesextranjeros (numfactext, taxid, monto, moneda, tipocambio) VALUES ('"
								+ TextoSQL(row["numfactext"].ToString()) + "','" + TextoSQL(row["taxid"].ToString()) + "','"
								+ Convert.ToDouble(row["monto"].ToString()) + "','" + TextoSQL(row["moneda"].ToString()) + "','" + Convert.ToDouble(row["tipocambio"].ToString())
								+ "')";
							if (!m_transaccion.EjecutaCommandTransaction(m_sql)) return;

							m_sql = "SELECT MAX(id) as ultimoid FROM comprobantesextranjeros ";
							string m_ultimocomprobanteext = "";
							DataTable tablacomprext = m_transaccion.EjecutaSelectTransaction(m_sql, "ultimoid");
							if (tablacomprext != null) {
								if (tablacomprext.Rows.Count > 0) m_ultimocomprobanteext = tablacomprext.Rows[0]["ultimoid"].ToString();
								else return;
							} else return;
							m_sql = "INSERT INTO asientocomprobantesextranjeros(asiento,tipoasiento,id) VALUES ('"
								+ m_id + "','" + m_tipoasiento2 + "','" + m_ultimocomprobanteext + "')";
							if (!m_transaccion.EjecutaCommandTransaction(m_sql)) return;
						}
					}
					// Other payment methods follow the same delete, update and insert sequence,
					// and this is the last document set processed.
					for (int iborrados = 0; iborrados < m_otrosmetodospagoborrados.Count; iborrados++) {
						if (!m_transaccion.EjecutaCommandTransaction("DELETE from otrosmetodospago WHERE id=" + m_otrosmetodospagoborrados[iborrados])) return;
						if (!m_transaccion.EjecutaCommandTransaction("DELETE from asientootrosmetodospago WHERE asiento=" + m_id + " AND tipoasiento='"
							+ m_tipoasiento2 + "' AND id=" + m_otrosmetodospagoborrados[iborrados])) return;
					}
					m_tbasientootrosmetodospago.AcceptChanges();
					foreach (DataRow row in m_tbasientootrosmetodospago.Rows) {
						// An existing payment-method row is updated by id. New rows fall through
						// to the insert-and-link branch.
						if (row["id"].ToString().Trim() != "") {
							m_sql = "UPDATE otrosmetodospago SET metodopagopol='" + Convert.ToInt32(row["metodopagopol"].ToString())
								+ "', fecha='" + Convert.ToDateTime(row["fecha"].ToString()).ToString(Globales.mp_formatofechahrsaccess)
								+ "', beneficiario='" + TextoSQL(row["beneficiario"].ToString())
								+ "', rfc='" + TextoSQL(row["rfc"].ToString())
								+ "', monto='" + Convert.ToDouble(row["monto"].ToString())
								+ "', moneda='" + TextoSQL(row["moneda"].ToString())
								+ "', tipocambio='" + Convert.ToDouble(row["tipocambio"].ToString())
								+ "' WHERE id=" + row["id"].ToString();
							if (!m_transaccion.EjecutaCommandTransaction(m_sql)) return;
						} else {
							m_sql = "INSERT INTO otrosmetodospago (metodopagopol, fecha, beneficiario, rfc, monto, moneda, tipocambio) VALUES ('"
								+ Convert.ToInt32(row["metodopagopol"].ToString()) + "','" + Convert.ToDateTime(row["fecha"].ToString()).ToString(Globales.mp_formatofechahrsaccess) + "','"
								+ TextoSQL(row["beneficiario"].ToString()) + "','" + TextoSQL(row["rfc"].ToString()) + "','" + Convert.ToDouble(row["monto"].ToString()) + "','"
								+ TextoSQL(row["moneda"].ToString()) + "','" + Convert.ToDouble(row["tipocambio"].ToString())
								+ "')";
							if (!m_transaccion.EjecutaCommandTransaction(m_sql)) return;

							m_sql = "SELECT MAX(id) as ultimoid FROM otrosmetodospago ";
							string m_ultimoomp = "";
							DataTable tablaomp = m_transaccion.EjecutaSelectTransaction(m_sql, "ultimoid");
							if (tablaomp != null) {
								if (tablaomp.Rows.Count > 0) m_ultimoomp = tablaomp.Rows[0]["ultimoid"].ToString();
								else return;
							} else return;
							m_sql = "INSERT INTO asientootrosmetodospago(asiento,tipoasiento,id) VALUES ('"
								+ m_id + "','" + m_tipoasiento2 + "','" + m_ultimoomp + "')";
							if (!m_transaccion.EjecutaCommandTransaction(m_sql)) return;
						}
					}										
					// A failed commit returns with the form open. A successful one sets OK and
					// closes the form.
					if (!m_transaccion.CommitTransaction()) return;
					DialogResult = DialogResult.OK;
					Close();
				}
			}
        }
		/// <summary>
		/// The only rule checked is that an account description is selected. An empty combo usually
		/// means the catalog has no accounts above level 1, which is what the message tells the
		/// user.
		/// </summary>
		private bool CamposValidos() {
			bool m_ok = true;
			if (t_descripcioncuenta.Text == "") {
				MessageBox.Show("Debe registrar cuentas en el catálogo de cuentas.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				m_ok = false;
			}
			return m_ok;
		}
		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal. For example
		/// O'Brien becomes O''Brien, and null becomes "".
		/// </summary>
		private string TextoSQL(string m_valor) {
			if (m_valor == null) return "";
			return m_valor.Replace("'", "''");
		}
		private bool ExisteAsiento() {
			bool m_siexiste = false;
			if (CamposValidos() && m_funcion == Globales.m_agregar) {
				DataTable m_tabla = (DataTable)function.inicia("SELECT * FROM " + m_tipoasiento + " WHERE anio=" + m_anio + " AND mes=" + m_mes + " AND folio=" + m_folio
				 + " AND cuenta='" + TextoSQL(t_cuenta.Text) + "' AND concepto='" + TextoSQL(t_conceptoasiento.Text) + "' AND cargo=" + Convert.ToDouble(t_cargo.Text)
				 + " AND abono=" + Convert.ToDouble(t_abono.Text) + " AND referencia='" + TextoSQL(t_referencia.Text) + "'", m_tipoasiento);
				if (m_tabla.Rows.Count != 0) m_siexiste = true; else m_siexiste = false;
			}
			if (CamposValidos() && m_funcion == Globales.m_modificar) {
				DataTable m_tabla = (DataTable)function.inicia("SELECT * FROM " + m_tipoasiento
					+ " WHERE id<>" + m_id + " AND anio=" + m_anio.ToString() + " AND mes=" + m_mes.ToString() + " AND folio=" + m_folio
					+ " AND cuenta='" + TextoSQL(t_cuenta.Text) + "' AND concepto='" + TextoSQL(t_conceptoasiento.Text) + "' AND cargo=" + Convert.ToDouble(t_cargo.Text)
					+ " AND abono=" + Convert.ToDouble(t_abono.Text) + " AND referencia='" + TextoSQL(t_referencia.Text) + "'", m_tipoasiento);
				if (m_tabla.Rows.Count != 0) m_siexiste = true; else m_siexiste = false;
			}
			return m_siexiste;
		}

		private void GuardarTransferencias(ref TransactionGlobal m_transaccion,string m_idasiento, string m_asiento) {
			string m_sql = "";
			foreach (DataRow row in m_tbasientotransferencias.Rows) {
				m_sql = "SELECT * from cfdis WHERE cuentaorigen='" + TextoSQL(row["cuentaorigen"].ToString()) 
					+ "' AND bancoorigennal=" + Convert.ToInt32(row["bancoorigennal"].ToString()) 
					+ " AND bancoorigenext='" + TextoSQL(row["bancoorigenext"].ToString())
					+ "' AND cuentadestino='" + TextoSQL(row["cuentadestino"].ToString())
					+ "' AND bancodestinonal=" + Convert.ToInt32(row["bancodestinonal"].ToString())
					+ " AND bancodestinoext='" + TextoSQL(row["bancodestinoext"].ToString())
					+ "' AND fecha='" + Convert.ToDateTime(row["fecha"].ToString()).ToString(Globales.mp_formatofechahrsaccess) 
					+ "' AND beneficiario='" + TextoSQL(row["beneficiario"].ToString()) 
					+ "' AND rfc='" + TextoSQL(row["rfc"].ToString()) 
					+ "' AND monto=" + Convert.ToDouble(row["monto"].ToString()) 
					+ " AND moneda='" + TextoSQL(row["moneda"].ToString()) 
					+ "' AND tipocambio=" + Convert.ToDouble(row["tipocambio"].ToString());
				DataTable tabla = m_transaccion.EjecutaSelectTransaction(m_sql, "transferencias");
				if (tabla != null) {
					if (tabla.Rows.Count == 0) {
						if (!m_transaccion.EjecutaCommandTransaction(m_sql)) return;
						m_sql = "SELECT MAX(id) as ultimoid FROM " + m_tipoasiento + " ";
						string m_idult = "";
						DataTable tabla2 = m_transaccion.EjecutaSelectTransaction(m_sql, "ultimoid");
						if (tabla2 != null) {
							if (tabla2.Rows.Count > 0) m_idult = tabla2.Rows[0]["ultimoid"].ToString();
							else return;
						} else return;
					}
				} else return;
				m_sql = "INSERT INTO asientotrasnferencias(asiento,tipoasiento,id) VALUES ('"
					+ m_idasiento + "','" + m_asiento + "','" + TextoSQL(row["uuid"].ToString()) + "')";
				if (!m_transaccion.EjecutaCommandTransaction(m_sql)) return;
			}
		}
		private void GuardarCheques(ref TransactionGlobal m_transaccion) {

		}
		private void GuardarComprobantesExt(ref TransactionGlobal m_transaccion) {

		}
		private void GuardarOtrosMetodosPago(ref TransactionGlobal m_transaccion) {

		}
		        
        /// <summary>
        /// b_cancelar also carries DialogResult.Cancel and is the form's CancelButton, so both a
        /// click and Esc leave the caller with Cancel.
        /// </summary>
        private void b_cancelar_Click(object sender, EventArgs e) {
			Close();
		}
		/// <summary>
		/// Normalizes the concept text when focus leaves it, so the text saved is the formatted
		/// version.
		/// </summary>
		private void t_conceptoasiento_Leave(object sender, EventArgs e) {
            t_conceptoasiento.Text = function.formato_textbox(t_conceptoasiento.Text);
        }
		private void t_referencia_Leave(object sender, EventArgs e) {
            t_referencia.Text = function.formato_textbox(t_referencia.Text);
        }
		/// <summary>
		/// Enter in the account combo moves on to the concept box.
		/// </summary>
		private void t_descripcioncuenta_KeyPress(object sender, KeyPressEventArgs e) {
			if(e.KeyChar=='\r') t_conceptoasiento.Focus();
		}
		//-----------------------  procedimientos para los documentos cfdis
		private void b_buscarxml_Click(object sender, EventArgs e) {
			// m_continuar keeps the file picker reopening until at least one file loads or the
			// user cancels. m_continuar2 is never read.
			bool m_continuar = true;
			bool m_continuar2 = true;

			// A new picker is created on each pass and disposed at the end of the pass. It allows
			// multiple selection and shows only .xml files.
			do {
				formExploradorArchivos m_formarchivos = new formExploradorArchivos();
				m_formarchivos.Text = "Seleccione el archivo Xml";
				m_formarchivos.m_extensiones.Add(".xml");
				m_formarchivos.GridDirectorio.MultiSelect = true;

				if (m_formarchivos.ShowDialog() == DialogResult.OK) {
					// The count of picked files decides the path. One file uses the version that
					// shows a message for each error. Several files use the silent version plus a
					// summary.
					m_totalarchivos = m_formarchivos.m_nombrearchivos.Count;
					// With a single file, the picker reopens after any failure, including the
					// Thumbs.db case, which returns false without a message.
					if (m_totalarchivos == 1) {
						if (CargarArchivoXML(m_formarchivos.m_nombrearchivos[0])) {
							m_continuar = false;
						}
					} else {
						// Counts files that loaded. A UUID already in the table still counts as
						// loaded, even though no new row is added.
						int m_correctos = 0;
						string m_incorrectos = "";
						foreach (string m_nombre in m_formarchivos.m_nombrearchivos) {
							if (CargarArchivoXML2(m_nombre)) {
								m_incorrectos += new FileInfo(m_nombre).Name + "; ";
								m_correctos++;
							}
						}
						// For example, picking 3 files of which 2 load shows "Se cargaron 2 de 3
						// seleccionados." and ends the loop. If none load, the error is shown and
						// the picker opens again.
						if (m_correctos > 0) {
							MessageBox.Show("Se cargaron " + m_correctos + " de " + m_totalarchivos + " seleccionados.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
							m_continuar = false;
						} else {
							MessageBox.Show("Ninguno de los archivos seleccionados, es un xml válido.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
					}
				} else m_continuar = false;
				// The picker is disposed on every pass, including the cancel pass that ends the
				// loop.
				m_formarchivos.Dispose();
			} while (m_continuar);
			// In edit mode the grid was already bound in Load. In add mode, binding happens here
			// after the first load attempt.
			if (m_funcion == Globales.m_agregar) {
				GridCfdis.DataSource = m_tbasientocfdis;
			}
		}
		/// <summary>
		/// Loads one CFDI XML file into m_tbasientocfdis and tells the user what went wrong, if
		/// anything. It returns true when the file parsed with at least one recognized field and a
		/// valid date, including the case where the UUID is already in the table and nothing is
		/// added.
		/// </summary>
		private bool CargarArchivoXML(string m_ruta) {
			bool m_ok = false;
			if (File.Exists(m_ruta)) {
				FileInfo m_infoarchivo = new FileInfo(m_ruta);
				// A file named Thumbs.db is skipped silently: the method returns false and shows
				// no message.
				if (m_infoarchivo.Name != "Thumbs.db") {
					// The extension check is an exact ordinal comparison, so a file ending in
					// ".XML" gets the "formato Xml" message.
					if (m_infoarchivo.Extension == ".xml") {
						DataSet m_datos = new DataSet();
						// Any ReadXml exception is replaced by an empty DataSet. The file then has
						// no tables, m_okarchivo stays false, and the user sees the invalid-file
						// message instead of an exception.
						try { m_datos.ReadXml(m_ruta); } catch (Exception) { m_datos = new DataSet(); }
						// Resetting every field first keeps values from the previous file out of
						// this one. The total and exchange rate start at "0" so that later parsing
						// never sees an empty string.
						m_rfcemisorxml = "";
						m_nombreemisorxml = "";
						m_rfcreceptorxml = "";
						m_nombrereceptorxml = "";
						m_folioxml = "";
						m_seriexml = "";
						m_fechaxml = "";
						m_uuidxml = "";
						m_totalxml = "0";
						m_monedaxml = "";
						m_tipocambioxml = "0";
						m_tipoxml = "";
						// Set as soon as any one recognized column is found. A single match is
						// enough to accept the file, as long as the date is also valid.
						bool m_okarchivo = false;
						foreach (DataTable table in m_datos.Tables) {
							foreach (DataColumn column in table.Columns) {
								// The emitter and receiver RFC and name are taken only from tables
								// literally named Emisor and Receptor. Each is read from the first
								// row of its table.
								if (table.TableName == "Emisor" && column.ColumnName == "rfc") { 
									m_rfcemisorxml = table.Rows[0]["rfc"].ToString(); m_okarchivo = true; 
								}
								if (table.TableName == "Emisor" && column.ColumnName == "nombre") { 
									m_nombreemisorxml = table.Rows[0]["nombre"].ToString(); m_okarchivo = true; 
								}
								if (table.TableName == "Receptor" && column.ColumnName == "rfc") { 
									m_rfcreceptorxml = table.Rows[0]["rfc"].ToString(); m_okarchivo = true; 
								}
								if (table.TableName == "Receptor" && column.ColumnName == "nombre") { 
									m_nombrereceptorxml = table.Rows[0]["nombre"].ToString(); m_okarchivo = true; 
                                }
								// Folio, series, date and total are matched in any table. If
								// several tables have the column, the last table visited wins.
								// Names are case-sensitive: these are lowercase, while Moneda,
								// TipoCambio and UUID are capitalized.
								if (column.ColumnName == "folio") {
									m_folioxml = table.Rows[0]["folio"].ToString(); m_okarchivo = true;
								}
								if (column.ColumnName == "serie") {
									m_seriexml = table.Rows[0]["serie"].ToString(); m_okarchivo = true;
								}
								if (column.ColumnName == "fecha") {
									m_fechaxml = table.Rows[0]["fecha"].ToString(); m_okarchivo = true;
								}
								if (column.ColumnName == "total") {
									m_totalxml = table.Rows[0]["total"].ToString(); m_okarchivo = true;
								}
								// In this single-file version the currency is stored exactly as
								// read, with no trimming or shortening.
								if (column.ColumnName == "Moneda") {
									m_monedaxml = table.Rows[0]["Moneda"].ToString(); m_okarchivo = true;
								}
								if (column.ColumnName == "TipoCambio") {
									m_tipocambioxml = table.Rows[0]["TipoCambio"].ToString(); m_okarchivo = true;
								}
								if (column.ColumnName == "UUID") {
									m_uuidxml = table.Rows[0]["UUID"].ToString(); m_okarchivo = true;
								}
								// The voucher type is lowercased so that the comparisons further
								// down can match "Ingreso", "INGRESO" and so on.
								if (column.ColumnName == "tipoDeComprobante") {
									m_tipoxml = table.Rows[0]["tipoDeComprobante"].ToString().ToLower(); m_okarchivo = true;
								}
							}
						}
						// Both conditions are required. A file with fields but an unparsable fecha
						// is rejected, which also keeps Convert.ToDateTime below from throwing.
						if (m_okarchivo && function.IsDate(m_fechaxml)) {
							CFDI m_cfdi = new CFDI();
							m_cfdi.rfcemisor = m_rfcemisorxml;
							m_cfdi.nombreemisor = m_nombreemisorxml;
							m_cfdi.rfcreceptor = m_rfcreceptorxml;
							m_cfdi.nombrereceptor = m_nombrereceptorxml;
							m_cfdi.folio = m_folioxml;
							m_cfdi.serie = m_seriexml;
							// The date is normalized to the Globales format, then parsed again for
							// the table row, so both forms describe the same moment.
							m_cfdi.fecha = Convert.ToDateTime(m_fechaxml).ToString(Globales.mp_formatofechahrsaccess);
							m_cfdi.total = m_totalxml;
							m_cfdi.moneda = m_monedaxml;
							m_cfdi.tipocambio = m_tipocambioxml;
							m_cfdi.uuid = m_uuidxml;
							// Only ingreso, egreso and traslado map to the letters I, E and T. Any
							// other type leaves tipo as the new CFDI object had it.
							if (m_tipoxml == "ingreso") m_cfdi.tipo = "I";
							if (m_tipoxml == "egreso") m_cfdi.tipo = "E";
							if (m_tipoxml == "traslado") m_cfdi.tipo = "T";
							// The whole file text is stored in the row and later in the cfdis
							// table. m_textoxml keeps a copy as well.
							m_cfdi.xml = m_textoxml = LeerArchivo(m_ruta);

							DataRow m_fila = m_tbasientocfdis.NewRow();
							// A CFDI whose UUID is already in the table is not added again. The
							// method still returns true, so the user gets no duplicate warning.
							DataRow[] m_busqueda = m_tbasientocfdis.Select("uuid='" + m_cfdi.uuid + "'");
							if (m_busqueda.Length == 0) {
								m_fila["rfcemisor"] = m_cfdi.rfcemisor;
								m_fila["nombreemisor"] = m_cfdi.nombreemisor;
								m_fila["rfcreceptor"] = m_cfdi.rfcreceptor;
								m_fila["folio"] = m_cfdi.folio;
								m_fila["serie"] = m_cfdi.serie;
								// The row's fecha is the date rendered with the current culture's
								// default format. The save code parses it back with
								// Convert.ToDateTime.
								m_fila["fecha"] = Convert.ToDateTime(m_cfdi.fecha).ToString();
								m_fila["total"] = m_cfdi.total;
								m_fila["moneda"] = m_cfdi.moneda;
								m_fila["tipocambio"] = m_cfdi.tipocambio;
								m_fila["uuid"] = m_cfdi.uuid;
								m_fila["xml"] = m_cfdi.xml;
								m_fila["tipo"] = m_cfdi.tipo;
								m_tbasientocfdis.Rows.Add(m_fila);
							}
							// Reached for both new and duplicate UUIDs.
							m_ok = true;
						} else {
							// A message is shown here, which is what separates this version from
							// CargarArchivoXML2.
							MessageBox.Show("Debe seleccionar un archivo Xml válido.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
					} else {
						// Reached when the extension is not exactly ".xml".
						MessageBox.Show("Debe seleccionar un archivo con formato Xml.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
			} else {
				MessageBox.Show("No se puede encontrar el archivo XML especificado.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			return m_ok;
		}
		/// <summary>
		/// Batch version of CargarArchivoXML. It makes the same checks and builds the same row, but
		/// shows no messages. It also normalizes the currency to at most three characters.
		/// </summary>
		private bool CargarArchivoXML2(string m_ruta) {
			bool m_ok = false;
			if (File.Exists(m_ruta)) {
				FileInfo m_infoarchivo = new FileInfo(m_ruta);
				if (m_infoarchivo.Name != "Thumbs.db") {
					if (m_infoarchivo.Extension == ".xml") {
						DataSet m_datos = new DataSet();
						// A parse failure again gives an empty DataSet. The result is then simply
						// false, with no message.
						try { m_datos.ReadXml(m_ruta); } catch (Exception) { m_datos = new DataSet(); }
						m_rfcemisorxml = "";
						m_nombreemisorxml = "";
						m_rfcreceptorxml = "";
						m_nombrereceptorxml = "";
						m_folioxml = "";
						m_seriexml = "";
						m_fechaxml = "";
						m_uuidxml = "";
						m_totalxml = "0";
						// The currency defaults to "0" here rather than "". A file without a
						// Moneda column therefore stores "0" as its currency.
						m_monedaxml = "0";
						m_tipocambioxml = "0";
						m_tipoxml = "";
						bool m_okarchivo = false;
						foreach (DataTable table in m_datos.Tables) {
							foreach (DataColumn column in table.Columns) {
								if (table.TableName == "Emisor" && column.ColumnName == "rfc") {
									m_rfcemisorxml = table.Rows[0]["rfc"].ToString(); m_okarchivo = true;
								}
								if (table.TableName == "Emisor" && column.ColumnName == "nombre") {
									m_nombreemisorxml = table.Rows[0]["nombre"].ToString(); m_okarchivo = true;
								}
								if (table.TableName == "Receptor" && column.ColumnName == "rfc") {
									m_rfcreceptorxml = table.Rows[0]["rfc"].ToString(); m_okarchivo = true;
								}
								if (table.TableName == "Receptor" && column.ColumnName == "nombre") {
									m_nombrereceptorxml = table.Rows[0]["nombre"].ToString(); m_okarchivo = true;
								}
								if (column.ColumnName == "folio") {
									m_folioxml = table.Rows[0]["folio"].ToString(); m_okarchivo = true;
								}
								if (column.ColumnName == "serie") {
									m_seriexml = table.Rows[0]["serie"].ToString(); m_okarchivo = true;
								}
								if (column.ColumnName == "fecha") {
									m_fechaxml = table.Rows[0]["fecha"].ToString(); m_okarchivo = true;
								}
								if (column.ColumnName == "total") {
									m_totalxml = table.Rows[0]["total"].ToString(); m_okarchivo = true;
								}
								// The currency value is trimmed and cut to its first three
								// characters. For example "USD Dolar" becomes "USD", and " MXN "
								// becomes "MXN".
								if (column.ColumnName == "Moneda") {
									string m_valormoneda = table.Rows[0]["Moneda"].ToString().Trim();
									// Values of three characters or fewer are kept whole after
									// trimming.
									m_monedaxml = m_valormoneda.Length > 3 ? m_valormoneda.Substring(0, 3) : m_valormoneda; m_okarchivo = true;
								}
								if (column.ColumnName == "TipoCambio") {
									m_tipocambioxml = table.Rows[0]["TipoCambio"].ToString(); m_okarchivo = true;
								}
								if (column.ColumnName == "UUID") {
									m_uuidxml = table.Rows[0]["UUID"].ToString(); m_okarchivo = true;
								}
								if (column.ColumnName == "tipoDeComprobante") {
									m_tipoxml = table.Rows[0]["tipoDeComprobante"].ToString().ToLower(); m_okarchivo = true;
								}
							}
						}
						// Same acceptance rule as the single-file version: at least one recognized
						// field and a parsable date.
						if (m_okarchivo && function.IsDate(m_fechaxml)) {
							CFDI m_cfdi = new CFDI();
							m_cfdi.rfcemisor = m_rfcemisorxml;
							m_cfdi.nombreemisor = m_nombreemisorxml;
							m_cfdi.rfcreceptor = m_rfcreceptorxml;
							m_cfdi.nombrereceptor = m_nombrereceptorxml;
							m_cfdi.folio = m_folioxml;
							m_cfdi.serie = m_seriexml;
							m_cfdi.fecha = Convert.ToDateTime(m_fechaxml).ToString(Globales.mp_formatofechahrsaccess);
							m_cfdi.total = m_totalxml;
							m_cfdi.moneda = m_monedaxml;
							m_cfdi.tipocambio = m_tipocambioxml;
							m_cfdi.uuid = m_uuidxml;
							if (m_tipoxml == "ingreso") m_cfdi.tipo = "I";
							if (m_tipoxml == "egreso") m_cfdi.tipo = "E";
							if (m_tipoxml == "traslado") m_cfdi.tipo = "T";
							m_cfdi.xml = LeerArchivo(m_ruta);
							DataRow m_fila = m_tbasientocfdis.NewRow();
							DataRow[] m_busqueda = m_tbasientocfdis.Select("uuid='" + m_cfdi.uuid + "'");
							if (m_busqueda.Length == 0) {
								m_fila["rfcemisor"] = m_cfdi.rfcemisor;
								m_fila["nombreemisor"] = m_cfdi.nombreemisor;
								m_fila["rfcreceptor"] = m_cfdi.rfcreceptor;
								m_fila["folio"] = m_cfdi.folio;
								m_fila["serie"] = m_cfdi.serie;
								m_fila["fecha"] = Convert.ToDateTime(m_cfdi.fecha).ToString();
								m_fila["total"] = m_cfdi.total;
								m_fila["moneda"] = m_cfdi.moneda;
								m_fila["tipocambio"] = m_cfdi.tipocambio;
								m_fila["uuid"] = m_cfdi.uuid;
								m_fila["xml"] = m_cfdi.xml;
								m_fila["tipo"] = m_cfdi.tipo;
								m_tbasientocfdis.Rows.Add(m_fila);
							}
							// True both when a row was added and when the UUID was already
							// present. The caller's count includes both cases.
							m_ok = true;
						}
					}
				}
			}
			return m_ok;
		}
		/// <summary>
		/// Returns the whole file as text. On any read error it shows the message and returns "".
		/// The CFDI is then kept with an empty xml field.
		/// </summary>
		private string LeerArchivo(string m_ruta) {
			string m_archivoleido = "";
			try {
				using (StreamReader m_streamreader = new StreamReader(m_ruta)) {
					m_archivoleido = m_streamreader.ReadToEnd();
				}
			} catch (Exception error) {
				MessageBox.Show("Error: " + error.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			return m_archivoleido;
		}
		private void t_uuid_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == '\r') b_buscarxml.Focus();
		}
		private void t_rfc_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == '\r') b_aceptar.Focus();
		}
		/// <summary>
		/// Wired to b_listacfdi. It opens the CFDI list dialog and copies each selected CFDI into
		/// m_tbasientocfdis, unless that UUID is already there.
		/// </summary>
		private void button1_Click(object sender, EventArgs e) {
			formSeleccionarListaCfdi m_formlistacfdi = new formSeleccionarListaCfdi();
			// The list dialog receives a fixed string identifying the form that opened it.
			m_formlistacfdi.m_formpadre = "formAgregarAsiento";
			m_formlistacfdi.ShowDialog();
			if (m_formlistacfdi.DialogResult == DialogResult.OK) {
				foreach (DataRow m_registro in m_formlistacfdi.m_tbcfdisseleccionados.Rows) {
					DataRow row = m_tbasientocfdis.NewRow();
					// Duplicates are detected by UUID, so selecting a CFDI already attached from
					// XML adds nothing.
					DataRow[] m_busqueda = m_tbasientocfdis.Select("uuid='" + m_registro["uuid"].ToString() + "'");
					if (m_busqueda.Length == 0) {
						// The emitter name is not copied from the list. On save, a new third-party
						// emitter from this path would be registered with an empty name.
						row["rfcemisor"] = m_registro["rfcemisor"].ToString();
						row["rfcreceptor"] = m_registro["rfcreceptor"].ToString();
						row["folio"] = m_registro["folio"].ToString();
						row["serie"] = m_registro["serie"].ToString();
						row["fecha"] = Convert.ToDateTime(m_registro["fecha"].ToString()).ToString();
						row["total"] = m_registro["total"].ToString();
						row["moneda"] = m_registro["moneda"].ToString();
						row["tipocambio"] = m_registro["tipocambio"].ToString();
						row["uuid"] = m_registro["uuid"].ToString();
						row["xml"] = m_registro["xml"].ToString();
						row["tipo"] = m_registro["tipo"].ToString();
						m_tbasientocfdis.Rows.Add(row);
					}
				}
				// Binding here covers add mode, where the grid may not have been bound yet.
				GridCfdis.DataSource = m_tbasientocfdis;
			}
		}
		/// <summary>
		/// Removes from the table the first row whose UUID equals the current grid row's UUID. No
		/// deleted-id list is needed, because the edit-mode save rebuilds all CFDI links of the
		/// entry.
		/// </summary>
		private void b_eliminar_Click(object sender, EventArgs e) {
			if (GridCfdis.Rows.Count > 0) {
				// CurrentRow is the highlighted row. Because the grid is bound to the table, its
				// uuid cell identifies the table row to remove.
				string m_uuid = GridCfdis.CurrentRow.Cells["uuid"].Value.ToString();
				for (int x = 0; x < m_tbasientocfdis.Rows.Count; x++) {
					if (m_tbasientocfdis.Rows[x]["uuid"].ToString() == m_uuid) {
						m_tbasientocfdis.Rows[x].Delete();
						break;
					}
				}
			}
			// AcceptChanges turns the Deleted row into an actual removal, so later loops over Rows
			// never meet a deleted row.
			m_tbasientocfdis.AcceptChanges();
		}
		private void label6_Click(object sender, EventArgs e) {

		}
		/// <summary>
		/// Pesos hide the foreign amount, exchange rate and the C/A calculation buttons. Any other
		/// currency shows them and puts the currency code in l_moneda next to the amount.
		/// </summary>
		private void cb_moneda_SelectedIndexChanged(object sender, EventArgs e) {
			if (cb_moneda.Text == "MXN") {
				l_importeotramoneda.Visible = false;
				t_importeotramoneda.Visible = false;
				l_moneda.Visible = false;
				// The label text is updated even while hidden, so it is already correct when a
				// foreign currency is chosen.
				l_moneda.Text = cb_moneda.Text;
				l_tipocambio.Visible = false;
				t_tipocambio.Visible = false;
				b_cargo.Visible = false;
				b_abono.Visible = false;
			} else {
				l_importeotramoneda.Visible = true;
				t_importeotramoneda.Visible = true;
				l_moneda.Visible = true;
				l_moneda.Text = cb_moneda.Text;
				l_tipocambio.Visible = true;
				t_tipocambio.Visible = true;
				b_cargo.Visible=true;
				b_abono.Visible=true;
			}
		}
		/// <summary>
		/// Enter on MXN (index 0) skips straight to the reference box, because the foreign-currency
		/// fields are hidden. Other currencies go to the foreign amount.
		/// </summary>
		private void cb_moneda_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == '\r') {
				if (cb_moneda.SelectedIndex == 0) t_referencia.Focus();
				else t_importeotramoneda.Focus();
			}
		}
		/// <summary>
		/// Enter moves from the foreign amount to the exchange rate. Other keys are filtered by
		/// SoloDecimales.
		/// </summary>
		private void t_importeotramoneda_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == '\r') t_tipocambio.Focus();
			else function.SoloDecimales(sender, e);
		}
		private void t_tipocambio_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == '\r') b_cargo.Focus();
			else function.SoloDecimales(sender, e);
		}
		/// <summary>
		/// Only validates the field. Unlike debit and credit, a blank value is left blank;
		/// CalculaCargo and CalculaAbono read a blank as 0.
		/// </summary>
		private void t_importeotramoneda_Leave(object sender, EventArgs e) {
			function.ValidaCampoDecimal(ref t_importeotramoneda);
		}
		/// <summary>
		/// Same as the foreign amount box: validated, with no "0.00" default.
		/// </summary>
		private void t_tipocambio_Leave(object sender, EventArgs e) {
			function.ValidaCampoDecimal(ref t_tipocambio);
		}
		/// <summary>
		/// Puts the peso value of the foreign amount into the credit box and zeroes the debit box,
		/// so the entry has only one side filled.
		/// </summary>
		private void CalculaAbono() {
			double m_resultado = 0;
			double m_importe = 0.0;
			double m_tipocambio = 0.0;
			// A blank box counts as 0. With either box blank the result is 0.00.
			if (t_importeotramoneda.Text != "") m_importe = Convert.ToDouble(t_importeotramoneda.Text);
			if (t_tipocambio.Text != "") m_tipocambio = Convert.ToDouble(t_tipocambio.Text);
			// The peso value is amount times rate. For example 100 at 17.50 gives 1750, shown as
			// "1,750.00" under a culture that groups with commas.
			m_resultado = m_importe * m_tipocambio;
			t_cargo.Text = "0.00";
			// The result uses the same display format as Load. ValidaCampoDecimal then runs on it,
			// just as it would on Leave.
			t_abono.Text = m_resultado.ToString("########,0.00");
			function.ValidaCampoDecimal(ref t_abono);
		}
		/// <summary>
		/// Mirror of CalculaAbono: the product goes into the debit box and the credit box is set to
		/// "0.00".
		/// </summary>
		private void CalculaCargo() {
			double m_resultado = 0;
			double m_importe = 0.0;
			double m_tipocambio = 0.0;
			if (t_importeotramoneda.Text != "") m_importe = Convert.ToDouble(t_importeotramoneda.Text);
			if (t_tipocambio.Text != "") m_tipocambio = Convert.ToDouble(t_tipocambio.Text);
			m_resultado = m_importe * m_tipocambio;
			t_abono.Text = "0.00";
			t_cargo.Text = m_resultado.ToString("########,0.00");
			function.ValidaCampoDecimal(ref t_cargo);
		}
		/// <summary>
		/// The C button fills the debit side from the foreign amount and exchange rate.
		/// </summary>
		private void b_cargo_Click(object sender, EventArgs e) {
			CalculaCargo();
		}
		/// <summary>
		/// The A button fills the credit side from the foreign amount and exchange rate.
		/// </summary>
		private void b_abono_Click(object sender, EventArgs e) {
			CalculaAbono();
		}
		//--------------------------- transferencias
		private void b_agregart_Click(object sender, EventArgs e) {
			// Opens the transfer dialog in add mode. On OK, a new row is built from the dialog's
			// public fields and appended to the in-memory table. Nothing is written to the
			// database until Aceptar.
			formPolizaAsientosAgregarTransferencia m_formtransferencia = new formPolizaAsientosAgregarTransferencia();
			m_formtransferencia.m_funcion = Globales.m_agregar;
			// The dialog receives a copy of the current transfers, so it can see existing rows
			// without being able to change this form's table.
			m_formtransferencia.m_tbasientotransferencias = m_tbasientotransferencias.Copy();
			m_formtransferencia.ShowDialog();
			if (m_formtransferencia.DialogResult == DialogResult.OK) {
				// The new row gets no id. At save time that blank id sends it through the INSERT
				// path.
				DataRow row = m_tbasientotransferencias.NewRow();
				row["cuentaorigen"] = m_formtransferencia.m_cuentaorigen;
				row["bancoorigennal"] = m_formtransferencia.m_bancoorigennal;
				row["bancoorigenext"] = m_formtransferencia.m_bancoorigenext;
				row["cuentadestino"] = m_formtransferencia.m_cuentadestino;
				row["bancodestinonal"] = m_formtransferencia.m_bancodestinonal;
				row["bancodestinoext"] = m_formtransferencia.m_bancodestinoext;
				row["fecha"] = m_formtransferencia.m_fecha;
				row["beneficiario"] = m_formtransferencia.m_beneficiario;
				row["rfc"] = m_formtransferencia.m_rfc;
				row["monto"] = m_formtransferencia.m_monto;
				row["moneda"] = m_formtransferencia.m_moneda;
				row["tipocambio"] = m_formtransferencia.m_tipocambio;
				m_tbasientotransferencias.Rows.Add(row);
				// AcceptChanges keeps the table free of pending state, which the edit and remove
				// handlers rely on when they walk Rows.
				m_tbasientotransferencias.AcceptChanges();
				GridTransferencias.DataSource = m_tbasientotransferencias;
			}
		}
		/// <summary>
		/// Opens the transfer dialog prefilled from the current grid row. On OK, the edits are
		/// written back to the table row with the same numerofila.
		/// </summary>
		private void b_modificart_Click(object sender, EventArgs e) {
			if (GridTransferencias.Rows.Count > 0) {
				formPolizaAsientosAgregarTransferencia m_formtransferencia = new formPolizaAsientosAgregarTransferencia();
				m_formtransferencia.m_funcion = Globales.m_modificar;
				m_formtransferencia.m_tbasientotransferencias = m_tbasientotransferencias.Copy();
				// numerofila is the key passed to the dialog and used to find the row again
				// afterwards. The dialog may return a different value in m_numerofila, and the
				// loop searches by that returned value.
				m_formtransferencia.m_numerofila = GridTransferencias.CurrentRow.Cells["numerofila"].Value.ToString();
				m_formtransferencia.m_cuentaorigen = GridTransferencias.CurrentRow.Cells["cuentaorigen"].Value.ToString();
				m_formtransferencia.m_bancoorigennal = GridTransferencias.CurrentRow.Cells["bancoorigennal"].Value.ToString();
				m_formtransferencia.m_bancoorigenext = GridTransferencias.CurrentRow.Cells["bancoorigenext"].Value.ToString();
				m_formtransferencia.m_cuentadestino = GridTransferencias.CurrentRow.Cells["cuentadestino"].Value.ToString();
				m_formtransferencia.m_bancodestinonal = GridTransferencias.CurrentRow.Cells["bancodestinonal"].Value.ToString();
				m_formtransferencia.m_bancodestinoext = GridTransferencias.CurrentRow.Cells["bancodestinoext"].Value.ToString();
				m_formtransferencia.m_fecha = GridTransferencias.CurrentRow.Cells["fecha"].Value.ToString();
				m_formtransferencia.m_beneficiario = GridTransferencias.CurrentRow.Cells["beneficiario"].Value.ToString();
				m_formtransferencia.m_rfc = GridTransferencias.CurrentRow.Cells["rfc"].Value.ToString();
				m_formtransferencia.m_monto = GridTransferencias.CurrentRow.Cells["monto"].Value.ToString();
				m_formtransferencia.m_moneda = GridTransferencias.CurrentRow.Cells["moneda"].Value.ToString();
				m_formtransferencia.m_tipocambio = GridTransferencias.CurrentRow.Cells["tipocambio"].Value.ToString();
				m_formtransferencia.ShowDialog();
				if (m_formtransferencia.DialogResult == DialogResult.OK) {
					for (int x = 0; x < m_tbasientotransferencias.Rows.Count; x++) {
						// Both sides are converted to integers, so a non-numeric numerofila throws
						// here. Only the first matching row is updated.
						if (Convert.ToInt32(m_tbasientotransferencias.Rows[x]["numerofila"].ToString()) == Convert.ToInt32(m_formtransferencia.m_numerofila)) {
							m_tbasientotransferencias.Rows[x]["cuentaorigen"] = m_formtransferencia.m_cuentaorigen;
							m_tbasientotransferencias.Rows[x]["bancoorigennal"] = m_formtransferencia.m_bancoorigennal;
							m_tbasientotransferencias.Rows[x]["bancoorigenext"] = m_formtransferencia.m_bancoorigenext;
							m_tbasientotransferencias.Rows[x]["cuentadestino"] = m_formtransferencia.m_cuentadestino;
							m_tbasientotransferencias.Rows[x]["bancodestinonal"] = m_formtransferencia.m_bancodestinonal;
							m_tbasientotransferencias.Rows[x]["bancodestinoext"] = m_formtransferencia.m_bancodestinoext;
							m_tbasientotransferencias.Rows[x]["fecha"] = m_formtransferencia.m_fecha;
							m_tbasientotransferencias.Rows[x]["beneficiario"] = m_formtransferencia.m_beneficiario;
							m_tbasientotransferencias.Rows[x]["rfc"] = m_formtransferencia.m_rfc;
							m_tbasientotransferencias.Rows[x]["monto"] = m_formtransferencia.m_monto;
							m_tbasientotransferencias.Rows[x]["moneda"] = m_formtransferencia.m_moneda;
							m_tbasientotransferencias.Rows[x]["tipocambio"] = m_formtransferencia.m_tipocambio;
							// The row keeps its id, so a stored transfer goes through the UPDATE
							// path on save.
							m_tbasientotransferencias.AcceptChanges();
							GridTransferencias.DataSource = m_tbasientotransferencias;
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Removes the current transfer from the table. If it has an id, the id is first added to
		/// m_transferenciasborradas so the edit-mode save deletes it from the database.
		/// </summary>
		private void b_eliminart_Click(object sender, EventArgs e) {
			if (GridTransferencias.Rows.Count > 0) {
				string m_numerofila = GridTransferencias.CurrentRow.Cells["numerofila"].Value.ToString();
				for (int x = 0; x < m_tbasientotransferencias.Rows.Count; x++) {
					if (Convert.ToInt32(m_tbasientotransferencias.Rows[x]["numerofila"].ToString()) == Convert.ToInt32(m_numerofila)) {
						// Only stored rows (non-blank id) are recorded. A row added in this
						// session just disappears.
						if (m_tbasientotransferencias.Rows[x]["id"].ToString().Trim() != "") m_transferenciasborradas.Add(Convert.ToInt32(m_tbasientotransferencias.Rows[x]["id"].ToString()));
						// Delete followed by AcceptChanges below removes the row from Rows
						// entirely.
						m_tbasientotransferencias.Rows[x].Delete();
						break;
					}
				}
				// AcceptChanges runs after the loop, so it applies whether or not a match was
				// found.
				m_tbasientotransferencias.AcceptChanges();
			}
		}
		//--------------------------- cheques
		private void b_agregarch_Click(object sender, EventArgs e) {
			// The cheque handlers mirror the transfer handlers: the dialog gets a copy of the
			// table, new rows have no id, and rows are located by numerofila.
			formPolizaAsientosAgregarCheque m_formcheque = new formPolizaAsientosAgregarCheque();
			m_formcheque.m_funcion = Globales.m_agregar;
			m_formcheque.m_tbasientocheques = m_tbasientocheques.Copy();
			m_formcheque.ShowDialog();
			if (m_formcheque.DialogResult == DialogResult.OK) {
				DataRow row = m_tbasientocheques.NewRow();
				row["numero"] = m_formcheque.m_numero;
				row["bancoemisornal"] = m_formcheque.m_bancoemisornal;
				row["bancoemisorext"] = m_formcheque.m_bancoemisorext;
				row["cuentaorigen"] = m_formcheque.m_cuentaorigen;
				row["fecha"] = m_formcheque.m_fecha;
				row["beneficiario"] = m_formcheque.m_beneficiario;
				row["rfc"] = m_formcheque.m_rfc;
				row["monto"] = m_formcheque.m_monto;
				row["moneda"] = m_formcheque.m_moneda;
				row["tipocambio"] = m_formcheque.m_tipocambio;
				m_tbasientocheques.Rows.Add(row);
				m_tbasientocheques.AcceptChanges();
				GridCheques.DataSource = m_tbasientocheques;
			}
		}
		/// <summary>
		/// Prefills the cheque dialog from the current row and writes the returned values back to
		/// the row with the matching numerofila.
		/// </summary>
		private void b_modificarch_Click(object sender, EventArgs e) {
			if (GridCheques.Rows.Count > 0) {
				formPolizaAsientosAgregarCheque m_formcheque = new formPolizaAsientosAgregarCheque();
				m_formcheque.m_funcion = Globales.m_modificar;
				m_formcheque.m_tbasientocheques = m_tbasientocheques.Copy();
				m_formcheque.m_numerofila = GridCheques.CurrentRow.Cells["numerofila"].Value.ToString();
				m_formcheque.m_numero = GridCheques.CurrentRow.Cells["numero"].Value.ToString();
				m_formcheque.m_bancoemisornal = GridCheques.CurrentRow.Cells["bancoemisornal"].Value.ToString();
				m_formcheque.m_bancoemisorext = GridCheques.CurrentRow.Cells["bancoemisorext"].Value.ToString();
				m_formcheque.m_cuentaorigen = GridCheques.CurrentRow.Cells["cuentaorigen"].Value.ToString();
				m_formcheque.m_fecha = GridCheques.CurrentRow.Cells["fecha"].Value.ToString();
				m_formcheque.m_beneficiario = GridCheques.CurrentRow.Cells["beneficiario"].Value.ToString();
				m_formcheque.m_rfc = GridCheques.CurrentRow.Cells["rfc"].Value.ToString();
				m_formcheque.m_monto = GridCheques.CurrentRow.Cells["monto"].Value.ToString();
				m_formcheque.m_moneda = GridCheques.CurrentRow.Cells["moneda"].Value.ToString();
				m_formcheque.m_tipocambio = GridCheques.CurrentRow.Cells["tipocambio"].Value.ToString();
				m_formcheque.ShowDialog();
				if (m_formcheque.DialogResult == DialogResult.OK) {
					for (int x = 0; x < m_tbasientocheques.Rows.Count; x++) {
						// Only the first row with that numerofila is updated, and the loop stops
						// there.
						if (Convert.ToInt32(m_tbasientocheques.Rows[x]["numerofila"].ToString()) == Convert.ToInt32(m_formcheque.m_numerofila)) {
							m_tbasientocheques.Rows[x]["numero"] = m_formcheque.m_numero;
							m_tbasientocheques.Rows[x]["cuentaorigen"] = m_formcheque.m_cuentaorigen;
							m_tbasientocheques.Rows[x]["bancoemisornal"] = m_formcheque.m_bancoemisornal;
							m_tbasientocheques.Rows[x]["bancoemisorext"] = m_formcheque.m_bancoemisorext;
							m_tbasientocheques.Rows[x]["fecha"] = m_formcheque.m_fecha;
							m_tbasientocheques.Rows[x]["beneficiario"] = m_formcheque.m_beneficiario;
							m_tbasientocheques.Rows[x]["rfc"] = m_formcheque.m_rfc;
							m_tbasientocheques.Rows[x]["monto"] = m_formcheque.m_monto;
							m_tbasientocheques.Rows[x]["moneda"] = m_formcheque.m_moneda;
							m_tbasientocheques.Rows[x]["tipocambio"] = m_formcheque.m_tipocambio;
							m_tbasientocheques.AcceptChanges();
							GridCheques.DataSource = m_tbasientocheques;
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Removes the current cheque. A stored cheque's id goes into m_chequesborrados so the save
		/// deletes it and its link.
		/// </summary>
		private void b_eliminarch_Click(object sender, EventArgs e) {
			if (GridCheques.Rows.Count > 0) {
				string m_numerofila = GridCheques.CurrentRow.Cells["numerofila"].Value.ToString();
				for (int x = 0; x < m_tbasientocheques.Rows.Count; x++) {
					if (Convert.ToInt32(m_tbasientocheques.Rows[x]["numerofila"].ToString()) == Convert.ToInt32(m_numerofila)) {
						// A blank id means the cheque was never saved, so there is nothing to
						// delete in the database.
						if (m_tbasientocheques.Rows[x]["id"].ToString().Trim() != "") m_chequesborrados.Add(Convert.ToInt32(m_tbasientocheques.Rows[x]["id"].ToString()));
						m_tbasientocheques.Rows[x].Delete();
						break;
					}
				}
				m_tbasientocheques.AcceptChanges();
			}
		}
		//-------------------------- comprobantes extranjeros
		private void b_agregarce_Click(object sender, EventArgs e) {
			// Adds a foreign receipt from its dialog. Only the receipt number, tax id, amount,
			// currency and exchange rate are copied.
			formPolizaAsientosAgregarComprobanteExt m_formcomprobante = new formPolizaAsientosAgregarComprobanteExt();
			m_formcomprobante.m_funcion = Globales.m_agregar;
			m_formcomprobante.m_tbasientocomprobantesext = m_tbasientocomprobantesext.Copy();
			m_formcomprobante.ShowDialog();
			if (m_formcomprobante.DialogResult == DialogResult.OK) {
				DataRow row = m_tbasientocomprobantesext.NewRow();
				row["numfactext"] = m_formcomprobante.m_numfactext;
				row["taxid"] = m_formcomprobante.m_taxid;
				row["monto"] = m_formcomprobante.m_monto;
				row["moneda"] = m_formcomprobante.m_moneda;
				row["tipocambio"] = m_formcomprobante.m_tipocambio;
				m_tbasientocomprobantesext.Rows.Add(row);
				m_tbasientocomprobantesext.AcceptChanges();
				GridComprobantesExt.DataSource = m_tbasientocomprobantesext;
			}
		}
		/// <summary>
		/// Edits the current foreign receipt through its dialog and writes the result back to the
		/// row with the same numerofila.
		/// </summary>
		private void b_modifcarce_Click(object sender, EventArgs e) {
			if (GridComprobantesExt.Rows.Count > 0) {
				formPolizaAsientosAgregarComprobanteExt m_formcomprobante = new formPolizaAsientosAgregarComprobanteExt();
				m_formcomprobante.m_funcion = Globales.m_modificar;
				m_formcomprobante.m_tbasientocomprobantesext = m_tbasientocomprobantesext.Copy();
				m_formcomprobante.m_numerofila = GridComprobantesExt.CurrentRow.Cells["numerofila"].Value.ToString();
				m_formcomprobante.m_numfactext = GridComprobantesExt.CurrentRow.Cells["numfactext"].Value.ToString();
				m_formcomprobante.m_taxid = GridComprobantesExt.CurrentRow.Cells["taxid"].Value.ToString();
				m_formcomprobante.m_monto = GridComprobantesExt.CurrentRow.Cells["monto"].Value.ToString();
				m_formcomprobante.m_moneda = GridComprobantesExt.CurrentRow.Cells["moneda"].Value.ToString();
				m_formcomprobante.m_tipocambio = GridComprobantesExt.CurrentRow.Cells["tipocambio"].Value.ToString();
				m_formcomprobante.ShowDialog();
				if (m_formcomprobante.DialogResult == DialogResult.OK) {
					for (int x = 0; x < m_tbasientocomprobantesext.Rows.Count; x++) {
						if (Convert.ToInt32(m_tbasientocomprobantesext.Rows[x]["numerofila"].ToString()) == Convert.ToInt32(m_formcomprobante.m_numerofila)) {
							m_tbasientocomprobantesext.Rows[x]["numfactext"] = m_formcomprobante.m_numfactext;
							m_tbasientocomprobantesext.Rows[x]["taxid"] = m_formcomprobante.m_taxid;
							m_tbasientocomprobantesext.Rows[x]["monto"] = m_formcomprobante.m_monto;
							m_tbasientocomprobantesext.Rows[x]["moneda"] = m_formcomprobante.m_moneda;
							m_tbasientocomprobantesext.Rows[x]["tipocambio"] = m_formcomprobante.m_tipocambio;
							m_tbasientocomprobantesext.AcceptChanges();
							GridComprobantesExt.DataSource = m_tbasientocomprobantesext;
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Removes the current foreign receipt and remembers its id, if stored, for deletion on
		/// save.
		/// </summary>
		private void b_eliminarce_Click(object sender, EventArgs e) {
			if (GridComprobantesExt.Rows.Count > 0) {
				string m_numerofila = GridComprobantesExt.CurrentRow.Cells["numerofila"].Value.ToString();
				for (int x = 0; x < m_tbasientocomprobantesext.Rows.Count; x++) {
					if (Convert.ToInt32(m_tbasientocomprobantesext.Rows[x]["numerofila"].ToString()) == Convert.ToInt32(m_numerofila)) {
						if (m_tbasientocomprobantesext.Rows[x]["id"].ToString().Trim() != "") m_comprobantesextborrados.Add(Convert.ToInt32(m_tbasientocomprobantesext.Rows[x]["id"].ToString()));
						m_tbasientocomprobantesext.Rows[x].Delete();
						break;
					}
				}
				m_tbasientocomprobantesext.AcceptChanges();
			}
		}
		//--------------------------- otros metodos pago
		private void b_agregarotrosmetodos_Click(object sender, EventArgs e) {
			// Adds an other-payment-method row from its dialog. As with the other document types,
			// the row has no id until it is saved.
			formPolizaAsientosAgregarOtrosMetodosPago m_formotrosmetodospago = new formPolizaAsientosAgregarOtrosMetodosPago();
			m_formotrosmetodospago.m_funcion = Globales.m_agregar;
			m_formotrosmetodospago.m_tbasientootrosmetodospago = m_tbasientootrosmetodospago.Copy();
			m_formotrosmetodospago.ShowDialog();
			if (m_formotrosmetodospago.DialogResult == DialogResult.OK) {
				DataRow row = m_tbasientootrosmetodospago.NewRow();
				row["metodopagopol"] = m_formotrosmetodospago.m_metodopagopol;
				row["fecha"] = m_formotrosmetodospago.m_fecha;
				row["beneficiario"] = m_formotrosmetodospago.m_beneficiario;
				row["rfc"] = m_formotrosmetodospago.m_rfc;
				row["monto"] = m_formotrosmetodospago.m_monto;
				row["moneda"] = m_formotrosmetodospago.m_moneda;
				row["tipocambio"] = m_formotrosmetodospago.m_tipocambio;
				m_tbasientootrosmetodospago.Rows.Add(row);
				m_tbasientootrosmetodospago.AcceptChanges();
				GridOtrosMetodosPago.DataSource = m_tbasientootrosmetodospago;
			}
		}
		/// <summary>
		/// Edits the current payment-method row through its dialog, locating the row by numerofila.
		/// </summary>
		private void b_modificarotrosmetodos_Click(object sender, EventArgs e) {
			if (GridOtrosMetodosPago.Rows.Count > 0) {
				formPolizaAsientosAgregarOtrosMetodosPago m_formotrosmetodospago = new formPolizaAsientosAgregarOtrosMetodosPago();
				m_formotrosmetodospago.m_funcion = Globales.m_modificar;
				m_formotrosmetodospago.m_tbasientootrosmetodospago = m_tbasientootrosmetodospago.Copy();
				m_formotrosmetodospago.m_numerofila = GridOtrosMetodosPago.CurrentRow.Cells["numerofila"].Value.ToString();
				m_formotrosmetodospago.m_metodopagopol = GridOtrosMetodosPago.CurrentRow.Cells["metodopagopol"].Value.ToString();
				m_formotrosmetodospago.m_fecha = GridOtrosMetodosPago.CurrentRow.Cells["fecha"].Value.ToString();
				m_formotrosmetodospago.m_beneficiario = GridOtrosMetodosPago.CurrentRow.Cells["beneficiario"].Value.ToString();
				m_formotrosmetodospago.m_rfc = GridOtrosMetodosPago.CurrentRow.Cells["rfc"].Value.ToString();
				m_formotrosmetodospago.m_monto = GridOtrosMetodosPago.CurrentRow.Cells["monto"].Value.ToString();
				m_formotrosmetodospago.m_moneda = GridOtrosMetodosPago.CurrentRow.Cells["moneda"].Value.ToString();
				m_formotrosmetodospago.m_tipocambio = GridOtrosMetodosPago.CurrentRow.Cells["tipocambio"].Value.ToString();
				m_formotrosmetodospago.ShowDialog();
				if (m_formotrosmetodospago.DialogResult == DialogResult.OK) {
					for (int x = 0; x < m_tbasientootrosmetodospago.Rows.Count; x++) {
						if (Convert.ToInt32(m_tbasientootrosmetodospago.Rows[x]["numerofila"].ToString()) == Convert.ToInt32(m_formotrosmetodospago.m_numerofila)) {
							m_tbasientootrosmetodospago.Rows[x]["metodopagopol"] = m_formotrosmetodospago.m_metodopagopol;
							m_tbasientootrosmetodospago.Rows[x]["fecha"] = m_formotrosmetodospago.m_fecha;
							m_tbasientootrosmetodospago.Rows[x]["beneficiario"] = m_formotrosmetodospago.m_beneficiario;
							m_tbasientootrosmetodospago.Rows[x]["rfc"] = m_formotrosmetodospago.m_rfc;
							m_tbasientootrosmetodospago.Rows[x]["monto"] = m_formotrosmetodospago.m_monto;
							m_tbasientootrosmetodospago.Rows[x]["moneda"] = m_formotrosmetodospago.m_moneda;
							m_tbasientootrosmetodospago.Rows[x]["tipocambio"] = m_formotrosmetodospago.m_tipocambio;
							m_tbasientootrosmetodospago.AcceptChanges();
							GridOtrosMetodosPago.DataSource = m_tbasientootrosmetodospago;
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Removes the current payment-method row and remembers its id, if stored, for deletion on
		/// save.
		/// </summary>
		private void b_eliminarotrosmetodos_Click(object sender, EventArgs e) {
			if (GridOtrosMetodosPago.Rows.Count > 0) {
				string m_numerofila = GridOtrosMetodosPago.CurrentRow.Cells["numerofila"].Value.ToString();
				for (int x = 0; x < m_tbasientootrosmetodospago.Rows.Count; x++) {
					if (Convert.ToInt32(m_tbasientootrosmetodospago.Rows[x]["numerofila"].ToString()) == Convert.ToInt32(m_numerofila)) {
						if (m_tbasientootrosmetodospago.Rows[x]["id"].ToString().Trim() != "") m_otrosmetodospagoborrados.Add(Convert.ToInt32(m_tbasientootrosmetodospago.Rows[x]["id"].ToString()));
						m_tbasientootrosmetodospago.Rows[x].Delete();
						break;
					}
				}
				m_tbasientootrosmetodospago.AcceptChanges();
			}
		}
		/// <summary>
		/// Double-clicking a document grid opens the same edit dialog as its Modificar button. The
		/// handlers below do the same for the other grids.
		/// </summary>
		private void GridTransferencias_DoubleClick(object sender, EventArgs e) {
			b_modificart_Click(sender, e);
		}
		private void GridCheques_DoubleClick(object sender, EventArgs e) {
			b_modificarch_Click(sender, e);
		}
		private void GridComprobantesExt_DoubleClick(object sender, EventArgs e) {
			b_modifcarce_Click(sender, e);
		}
		private void GridOtrosMetodosPago_DoubleClick(object sender, EventArgs e) {
			b_modificarotrosmetodos_Click(sender, e);
		}

		/// <summary>
		/// Opens the account catalog's add dialog. On any result other than Cancel, the catalog
		/// combo is reloaded and the new code is looked up, so the added account is selected
		/// straight away.
		/// </summary>
		private void b_agregar_Click(object sender, EventArgs e) {
			formCatalogoCuentasAgregar m_formagregarcuenta = new formCatalogoCuentasAgregar();
			m_formagregarcuenta.m_funcion = Globales.m_agregar;
			m_formagregarcuenta.ShowDialog();
			// LlenaCmbCuentas replaces m_tbcuentas and the combo's DataSource before the lookup,
			// so BuscarCuenta searches the refreshed catalog.
			if (m_formagregarcuenta.DialogResult != DialogResult.Cancel) {
				LlenaCmbCuentas();
				t_cuenta.Text = m_formagregarcuenta.m_cuenta;
				BuscarCuenta();
			}
		}


		/// <summary>
		/// Disposes the designer's component container, if one was created, before the base Form
		/// cleanup.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and lays out every control and wires the event handlers; the handlers above
		/// assume this wiring. b_listacfdi is wired to button1_Click, the Load event to
		/// formAgregarAsiento_Load, and each grid's DoubleClick to its edit handler. The control
		/// box is hidden, so the dialog can only be closed through Aceptar, Cancelar or Esc
		/// (b_cancelar is the CancelButton).
		/// </summary>
		private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_listacfdi = new System.Windows.Forms.Button();
            this.b_buscarxml = new System.Windows.Forms.Button();
            this.t_referencia = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.t_abono = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.t_descripcioncuenta = new System.Windows.Forms.ComboBox();
            this.t_cargo = new System.Windows.Forms.TextBox();
            this.t_conceptoasiento = new System.Windows.Forms.TextBox();
            this.label = new System.Windows.Forms.Label();
            this.t_cuenta = new System.Windows.Forms.TextBox();
            this.l_cuenta = new System.Windows.Forms.Label();
            this.GridCfdis = new System.Windows.Forms.DataGridView();
            this.b_eliminar = new System.Windows.Forms.Button();
            this.cb_moneda = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.t_importeotramoneda = new System.Windows.Forms.TextBox();
            this.l_importeotramoneda = new System.Windows.Forms.Label();
            this.l_moneda = new System.Windows.Forms.Label();
            this.t_tipocambio = new System.Windows.Forms.TextBox();
            this.l_tipocambio = new System.Windows.Forms.Label();
            this.b_cargo = new System.Windows.Forms.Button();
            this.b_abono = new System.Windows.Forms.Button();
            this.tabPrincipal = new System.Windows.Forms.TabControl();
            this.tab_cfdis = new System.Windows.Forms.TabPage();
            this.tab_transferencia = new System.Windows.Forms.TabPage();
            this.GridTransferencias = new System.Windows.Forms.DataGridView();
            this.b_eliminart = new System.Windows.Forms.Button();
            this.b_agregart = new System.Windows.Forms.Button();
            this.b_modificart = new System.Windows.Forms.Button();
            this.tab_cheques = new System.Windows.Forms.TabPage();
            this.b_agregarch = new System.Windows.Forms.Button();
            this.b_modificarch = new System.Windows.Forms.Button();
            this.GridCheques = new System.Windows.Forms.DataGridView();
            this.b_eliminarch = new System.Windows.Forms.Button();
            this.tab_comprobantesext = new System.Windows.Forms.TabPage();
            this.b_agregarce = new System.Windows.Forms.Button();
            this.b_modifcarce = new System.Windows.Forms.Button();
            this.GridComprobantesExt = new System.Windows.Forms.DataGridView();
            this.b_eliminarce = new System.Windows.Forms.Button();
            this.tab_otrosmetodospago = new System.Windows.Forms.TabPage();
            this.b_agregarotrosmetodos = new System.Windows.Forms.Button();
            this.b_modificarotrosmetodos = new System.Windows.Forms.Button();
            this.GridOtrosMetodosPago = new System.Windows.Forms.DataGridView();
            this.b_eliminarotrosmetodos = new System.Windows.Forms.Button();
            this.b_agregar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.GridCfdis)).BeginInit();
            this.tabPrincipal.SuspendLayout();
            this.tab_cfdis.SuspendLayout();
            this.tab_transferencia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridTransferencias)).BeginInit();
            this.tab_cheques.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridCheques)).BeginInit();
            this.tab_comprobantesext.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridComprobantesExt)).BeginInit();
            this.tab_otrosmetodospago.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridOtrosMetodosPago)).BeginInit();
            this.SuspendLayout();
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.b_cancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.b_cancelar.Location = new System.Drawing.Point(429, 455);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(86, 23);
            this.b_cancelar.TabIndex = 16;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.b_aceptar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.b_aceptar.Location = new System.Drawing.Point(194, 455);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(86, 23);
            this.b_aceptar.TabIndex = 15;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // b_listacfdi
            // 
            this.b_listacfdi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_listacfdi.Location = new System.Drawing.Point(122, 172);
            this.b_listacfdi.Name = "b_listacfdi";
            this.b_listacfdi.Size = new System.Drawing.Size(125, 24);
            this.b_listacfdi.TabIndex = 13;
            this.b_listacfdi.Text = "Seleccionar de CFDIs";
            this.b_listacfdi.UseVisualStyleBackColor = true;
            this.b_listacfdi.Click += new System.EventHandler(this.button1_Click);
            // 
            // b_buscarxml
            // 
            this.b_buscarxml.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_buscarxml.Location = new System.Drawing.Point(9, 172);
            this.b_buscarxml.Name = "b_buscarxml";
            this.b_buscarxml.Size = new System.Drawing.Size(107, 24);
            this.b_buscarxml.TabIndex = 12;
            this.b_buscarxml.Text = "Selecionar XML";
            this.b_buscarxml.UseVisualStyleBackColor = true;
            this.b_buscarxml.Click += new System.EventHandler(this.b_buscarxml_Click);
            // 
            // t_referencia
            // 
            this.t_referencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.t_referencia.Location = new System.Drawing.Point(90, 167);
            this.t_referencia.MaxLength = 30;
            this.t_referencia.Name = "t_referencia";
            this.t_referencia.Size = new System.Drawing.Size(295, 21);
            this.t_referencia.TabIndex = 11;
            this.t_referencia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_referencia_KeyPress);
            this.t_referencia.Leave += new System.EventHandler(this.t_referencia_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(22, 172);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Referencia";
            // 
            // t_abono
            // 
            this.t_abono.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.t_abono.Location = new System.Drawing.Point(286, 96);
            this.t_abono.MaxLength = 20;
            this.t_abono.Name = "t_abono";
            this.t_abono.Size = new System.Drawing.Size(99, 21);
            this.t_abono.TabIndex = 5;
            this.t_abono.Text = "0.00";
            this.t_abono.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.t_abono.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_abono_KeyPress);
            this.t_abono.Leave += new System.EventHandler(this.t_abono_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(223, 101);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Abono";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(22, 99);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Cargo";
            // 
            // t_descripcioncuenta
            // 
            this.t_descripcioncuenta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_descripcioncuenta.FormattingEnabled = true;
            this.t_descripcioncuenta.Location = new System.Drawing.Point(229, 26);
            this.t_descripcioncuenta.Name = "t_descripcioncuenta";
            this.t_descripcioncuenta.Size = new System.Drawing.Size(426, 21);
            this.t_descripcioncuenta.TabIndex = 2;
            this.t_descripcioncuenta.SelectedIndexChanged += new System.EventHandler(this.t_descripcioncuenta_SelectedIndexChanged);
            this.t_descripcioncuenta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_descripcioncuenta_KeyPress);
            // 
            // t_cargo
            // 
            this.t_cargo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.t_cargo.Location = new System.Drawing.Point(90, 96);
            this.t_cargo.MaxLength = 20;
            this.t_cargo.Name = "t_cargo";
            this.t_cargo.Size = new System.Drawing.Size(99, 21);
            this.t_cargo.TabIndex = 4;
            this.t_cargo.Text = "0.00";
            this.t_cargo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.t_cargo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_cargo_KeyPress);
            this.t_cargo.Leave += new System.EventHandler(this.t_cargo_Leave);
            // 
            // t_conceptoasiento
            // 
            this.t_conceptoasiento.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.t_conceptoasiento.Location = new System.Drawing.Point(90, 59);
            this.t_conceptoasiento.MaxLength = 100;
            this.t_conceptoasiento.Name = "t_conceptoasiento";
            this.t_conceptoasiento.Size = new System.Drawing.Size(565, 21);
            this.t_conceptoasiento.TabIndex = 3;
            this.t_conceptoasiento.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_conceptoasiento_KeyPress);
            this.t_conceptoasiento.Leave += new System.EventHandler(this.t_conceptoasiento_Leave);
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label.Location = new System.Drawing.Point(22, 62);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(53, 13);
            this.label.TabIndex = 14;
            this.label.Text = "Concepto";
            // 
            // t_cuenta
            // 
            this.t_cuenta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.t_cuenta.Location = new System.Drawing.Point(90, 26);
            this.t_cuenta.MaxLength = 16;
            this.t_cuenta.Name = "t_cuenta";
            this.t_cuenta.Size = new System.Drawing.Size(133, 21);
            this.t_cuenta.TabIndex = 1;
            this.t_cuenta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_cuenta_KeyPress);
            this.t_cuenta.Leave += new System.EventHandler(this.t_cuenta_Leave);
            // 
            // l_cuenta
            // 
            this.l_cuenta.AutoSize = true;
            this.l_cuenta.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.l_cuenta.Location = new System.Drawing.Point(22, 26);
            this.l_cuenta.Name = "l_cuenta";
            this.l_cuenta.Size = new System.Drawing.Size(41, 13);
            this.l_cuenta.TabIndex = 3;
            this.l_cuenta.Text = "Cuenta";
            // 
            // GridCfdis
            // 
            this.GridCfdis.AllowUserToAddRows = false;
            this.GridCfdis.AllowUserToDeleteRows = false;
            this.GridCfdis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridCfdis.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.GridCfdis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GridCfdis.DefaultCellStyle = dataGridViewCellStyle2;
            this.GridCfdis.Location = new System.Drawing.Point(9, 12);
            this.GridCfdis.Name = "GridCfdis";
            this.GridCfdis.ReadOnly = true;
            this.GridCfdis.Size = new System.Drawing.Size(620, 154);
            this.GridCfdis.TabIndex = 23;
            // 
            // b_eliminar
            // 
            this.b_eliminar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.b_eliminar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.b_eliminar.Location = new System.Drawing.Point(279, 172);
            this.b_eliminar.Name = "b_eliminar";
            this.b_eliminar.Size = new System.Drawing.Size(86, 23);
            this.b_eliminar.TabIndex = 14;
            this.b_eliminar.Text = "&Eliminar";
            this.b_eliminar.UseVisualStyleBackColor = true;
            this.b_eliminar.Click += new System.EventHandler(this.b_eliminar_Click);
            // 
            // cb_moneda
            // 
            this.cb_moneda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_moneda.FormattingEnabled = true;
            this.cb_moneda.Location = new System.Drawing.Point(90, 133);
            this.cb_moneda.Name = "cb_moneda";
            this.cb_moneda.Size = new System.Drawing.Size(99, 21);
            this.cb_moneda.TabIndex = 6;
            this.cb_moneda.SelectedIndexChanged += new System.EventHandler(this.cb_moneda_SelectedIndexChanged);
            this.cb_moneda.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_moneda_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(22, 136);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 13);
            this.label4.TabIndex = 27;
            this.label4.Text = "Moneda";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(74, 99);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(13, 13);
            this.label5.TabIndex = 28;
            this.label5.Text = "$";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(267, 101);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(13, 13);
            this.label6.TabIndex = 29;
            this.label6.Text = "$";
            this.label6.Click += new System.EventHandler(this.label6_Click);
            // 
            // t_importeotramoneda
            // 
            this.t_importeotramoneda.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.t_importeotramoneda.Location = new System.Drawing.Point(286, 131);
            this.t_importeotramoneda.MaxLength = 20;
            this.t_importeotramoneda.Name = "t_importeotramoneda";
            this.t_importeotramoneda.Size = new System.Drawing.Size(99, 21);
            this.t_importeotramoneda.TabIndex = 7;
            this.t_importeotramoneda.Text = "0.00";
            this.t_importeotramoneda.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.t_importeotramoneda.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_importeotramoneda_KeyPress);
            this.t_importeotramoneda.Leave += new System.EventHandler(this.t_importeotramoneda_Leave);
            // 
            // l_importeotramoneda
            // 
            this.l_importeotramoneda.AutoSize = true;
            this.l_importeotramoneda.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.l_importeotramoneda.Location = new System.Drawing.Point(223, 136);
            this.l_importeotramoneda.Name = "l_importeotramoneda";
            this.l_importeotramoneda.Size = new System.Drawing.Size(42, 13);
            this.l_importeotramoneda.TabIndex = 31;
            this.l_importeotramoneda.Text = "Importe";
            // 
            // l_moneda
            // 
            this.l_moneda.AutoSize = true;
            this.l_moneda.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.l_moneda.Location = new System.Drawing.Point(390, 136);
            this.l_moneda.Name = "l_moneda";
            this.l_moneda.Size = new System.Drawing.Size(31, 13);
            this.l_moneda.TabIndex = 32;
            this.l_moneda.Text = "MXN";
            // 
            // t_tipocambio
            // 
            this.t_tipocambio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.t_tipocambio.Location = new System.Drawing.Point(500, 133);
            this.t_tipocambio.MaxLength = 20;
            this.t_tipocambio.Name = "t_tipocambio";
            this.t_tipocambio.Size = new System.Drawing.Size(99, 21);
            this.t_tipocambio.TabIndex = 8;
            this.t_tipocambio.Text = "0.00";
            this.t_tipocambio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.t_tipocambio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_tipocambio_KeyPress);
            this.t_tipocambio.Leave += new System.EventHandler(this.t_tipocambio_Leave);
            // 
            // l_tipocambio
            // 
            this.l_tipocambio.AutoSize = true;
            this.l_tipocambio.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.l_tipocambio.Location = new System.Drawing.Point(436, 136);
            this.l_tipocambio.Name = "l_tipocambio";
            this.l_tipocambio.Size = new System.Drawing.Size(65, 13);
            this.l_tipocambio.TabIndex = 34;
            this.l_tipocambio.Text = "Tipo cambio";
            // 
            // b_cargo
            // 
            this.b_cargo.Location = new System.Drawing.Point(605, 133);
            this.b_cargo.Name = "b_cargo";
            this.b_cargo.Size = new System.Drawing.Size(21, 23);
            this.b_cargo.TabIndex = 9;
            this.b_cargo.Text = "C";
            this.b_cargo.UseVisualStyleBackColor = true;
            this.b_cargo.Click += new System.EventHandler(this.b_cargo_Click);
            // 
            // b_abono
            // 
            this.b_abono.Location = new System.Drawing.Point(632, 133);
            this.b_abono.Name = "b_abono";
            this.b_abono.Size = new System.Drawing.Size(21, 23);
            this.b_abono.TabIndex = 10;
            this.b_abono.Text = "A";
            this.b_abono.UseVisualStyleBackColor = true;
            this.b_abono.Click += new System.EventHandler(this.b_abono_Click);
            // 
            // tabPrincipal
            // 
            this.tabPrincipal.Controls.Add(this.tab_cfdis);
            this.tabPrincipal.Controls.Add(this.tab_transferencia);
            this.tabPrincipal.Controls.Add(this.tab_cheques);
            this.tabPrincipal.Controls.Add(this.tab_comprobantesext);
            this.tabPrincipal.Controls.Add(this.tab_otrosmetodospago);
            this.tabPrincipal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPrincipal.Location = new System.Drawing.Point(25, 210);
            this.tabPrincipal.Name = "tabPrincipal";
            this.tabPrincipal.SelectedIndex = 0;
            this.tabPrincipal.Size = new System.Drawing.Size(646, 234);
            this.tabPrincipal.TabIndex = 63;
            // 
            // tab_cfdis
            // 
            this.tab_cfdis.BackColor = System.Drawing.SystemColors.Control;
            this.tab_cfdis.Controls.Add(this.GridCfdis);
            this.tab_cfdis.Controls.Add(this.b_eliminar);
            this.tab_cfdis.Controls.Add(this.b_buscarxml);
            this.tab_cfdis.Controls.Add(this.b_listacfdi);
            this.tab_cfdis.Location = new System.Drawing.Point(4, 22);
            this.tab_cfdis.Name = "tab_cfdis";
            this.tab_cfdis.Padding = new System.Windows.Forms.Padding(3);
            this.tab_cfdis.Size = new System.Drawing.Size(638, 208);
            this.tab_cfdis.TabIndex = 1;
            this.tab_cfdis.Text = "CFDIs";
            // 
            // tab_transferencia
            // 
            this.tab_transferencia.BackColor = System.Drawing.SystemColors.Control;
            this.tab_transferencia.Controls.Add(this.GridTransferencias);
            this.tab_transferencia.Controls.Add(this.b_eliminart);
            this.tab_transferencia.Controls.Add(this.b_agregart);
            this.tab_transferencia.Controls.Add(this.b_modificart);
            this.tab_transferencia.Location = new System.Drawing.Point(4, 22);
            this.tab_transferencia.Name = "tab_transferencia";
            this.tab_transferencia.Size = new System.Drawing.Size(638, 208);
            this.tab_transferencia.TabIndex = 2;
            this.tab_transferencia.Text = "Transferencias";
            // 
            // GridTransferencias
            // 
            this.GridTransferencias.AllowUserToAddRows = false;
            this.GridTransferencias.AllowUserToDeleteRows = false;
            this.GridTransferencias.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridTransferencias.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.GridTransferencias.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GridTransferencias.DefaultCellStyle = dataGridViewCellStyle8;
            this.GridTransferencias.Location = new System.Drawing.Point(9, 12);
            this.GridTransferencias.Name = "GridTransferencias";
            this.GridTransferencias.ReadOnly = true;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridTransferencias.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.GridTransferencias.Size = new System.Drawing.Size(620, 154);
            this.GridTransferencias.TabIndex = 27;
            this.GridTransferencias.DoubleClick += new System.EventHandler(this.GridTransferencias_DoubleClick);
            // 
            // b_eliminart
            // 
            this.b_eliminart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.b_eliminart.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.b_eliminart.Location = new System.Drawing.Point(279, 172);
            this.b_eliminart.Name = "b_eliminart";
            this.b_eliminart.Size = new System.Drawing.Size(86, 23);
            this.b_eliminart.TabIndex = 26;
            this.b_eliminart.Text = "&Eliminar";
            this.b_eliminart.UseVisualStyleBackColor = true;
            this.b_eliminart.Click += new System.EventHandler(this.b_eliminart_Click);
            // 
            // b_agregart
            // 
            this.b_agregart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_agregart.Location = new System.Drawing.Point(9, 172);
            this.b_agregart.Name = "b_agregart";
            this.b_agregart.Size = new System.Drawing.Size(85, 24);
            this.b_agregart.TabIndex = 24;
            this.b_agregart.Text = "Agregar";
            this.b_agregart.UseVisualStyleBackColor = true;
            this.b_agregart.Click += new System.EventHandler(this.b_agregart_Click);
            // 
            // b_modificart
            // 
            this.b_modificart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_modificart.Location = new System.Drawing.Point(102, 172);
            this.b_modificart.Name = "b_modificart";
            this.b_modificart.Size = new System.Drawing.Size(92, 24);
            this.b_modificart.TabIndex = 25;
            this.b_modificart.Text = "Modificar";
            this.b_modificart.UseVisualStyleBackColor = true;
            this.b_modificart.Click += new System.EventHandler(this.b_modificart_Click);
            // 
            // tab_cheques
            // 
            this.tab_cheques.BackColor = System.Drawing.SystemColors.Control;
            this.tab_cheques.Controls.Add(this.b_agregarch);
            this.tab_cheques.Controls.Add(this.b_modificarch);
            this.tab_cheques.Controls.Add(this.GridCheques);
            this.tab_cheques.Controls.Add(this.b_eliminarch);
            this.tab_cheques.Location = new System.Drawing.Point(4, 22);
            this.tab_cheques.Name = "tab_cheques";
            this.tab_cheques.Size = new System.Drawing.Size(638, 208);
            this.tab_cheques.TabIndex = 3;
            this.tab_cheques.Text = "Cheques";
            // 
            // b_agregarch
            // 
            this.b_agregarch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_agregarch.Location = new System.Drawing.Point(9, 172);
            this.b_agregarch.Name = "b_agregarch";
            this.b_agregarch.Size = new System.Drawing.Size(85, 24);
            this.b_agregarch.TabIndex = 28;
            this.b_agregarch.Text = "Agregar";
            this.b_agregarch.UseVisualStyleBackColor = true;
            this.b_agregarch.Click += new System.EventHandler(this.b_agregarch_Click);
            // 
            // b_modificarch
            // 
            this.b_modificarch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_modificarch.Location = new System.Drawing.Point(102, 172);
            this.b_modificarch.Name = "b_modificarch";
            this.b_modificarch.Size = new System.Drawing.Size(92, 24);
            this.b_modificarch.TabIndex = 29;
            this.b_modificarch.Text = "Modificar";
            this.b_modificarch.UseVisualStyleBackColor = true;
            this.b_modificarch.Click += new System.EventHandler(this.b_modificarch_Click);
            // 
            // GridCheques
            // 
            this.GridCheques.AllowUserToAddRows = false;
            this.GridCheques.AllowUserToDeleteRows = false;
            this.GridCheques.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridCheques.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.GridCheques.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GridCheques.DefaultCellStyle = dataGridViewCellStyle14;
            this.GridCheques.Location = new System.Drawing.Point(9, 12);
            this.GridCheques.Name = "GridCheques";
            this.GridCheques.ReadOnly = true;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridCheques.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.GridCheques.Size = new System.Drawing.Size(620, 154);
            this.GridCheques.TabIndex = 27;
            this.GridCheques.DoubleClick += new System.EventHandler(this.GridCheques_DoubleClick);
            // 
            // b_eliminarch
            // 
            this.b_eliminarch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.b_eliminarch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.b_eliminarch.Location = new System.Drawing.Point(279, 172);
            this.b_eliminarch.Name = "b_eliminarch";
            this.b_eliminarch.Size = new System.Drawing.Size(86, 23);
            this.b_eliminarch.TabIndex = 26;
            this.b_eliminarch.Text = "&Eliminar";
            this.b_eliminarch.UseVisualStyleBackColor = true;
            this.b_eliminarch.Click += new System.EventHandler(this.b_eliminarch_Click);
            // 
            // tab_comprobantesext
            // 
            this.tab_comprobantesext.BackColor = System.Drawing.SystemColors.Control;
            this.tab_comprobantesext.Controls.Add(this.b_agregarce);
            this.tab_comprobantesext.Controls.Add(this.b_modifcarce);
            this.tab_comprobantesext.Controls.Add(this.GridComprobantesExt);
            this.tab_comprobantesext.Controls.Add(this.b_eliminarce);
            this.tab_comprobantesext.Location = new System.Drawing.Point(4, 22);
            this.tab_comprobantesext.Name = "tab_comprobantesext";
            this.tab_comprobantesext.Size = new System.Drawing.Size(638, 208);
            this.tab_comprobantesext.TabIndex = 4;
            this.tab_comprobantesext.Text = "Comp. Extranjeros";
            // 
            // b_agregarce
            // 
            this.b_agregarce.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_agregarce.Location = new System.Drawing.Point(9, 172);
            this.b_agregarce.Name = "b_agregarce";
            this.b_agregarce.Size = new System.Drawing.Size(85, 24);
            this.b_agregarce.TabIndex = 28;
            this.b_agregarce.Text = "Agregar";
            this.b_agregarce.UseVisualStyleBackColor = true;
            this.b_agregarce.Click += new System.EventHandler(this.b_agregarce_Click);
            // 
            // b_modifcarce
            // 
            this.b_modifcarce.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_modifcarce.Location = new System.Drawing.Point(102, 172);
            this.b_modifcarce.Name = "b_modifcarce";
            this.b_modifcarce.Size = new System.Drawing.Size(92, 23);
            this.b_modifcarce.TabIndex = 29;
            this.b_modifcarce.Text = "Modificar";
            this.b_modifcarce.UseVisualStyleBackColor = true;
            this.b_modifcarce.Click += new System.EventHandler(this.b_modifcarce_Click);
            // 
            // GridComprobantesExt
            // 
            this.GridComprobantesExt.AllowUserToAddRows = false;
            this.GridComprobantesExt.AllowUserToDeleteRows = false;
            this.GridComprobantesExt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridComprobantesExt.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.GridComprobantesExt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GridComprobantesExt.DefaultCellStyle = dataGridViewCellStyle20;
            this.GridComprobantesExt.Location = new System.Drawing.Point(9, 12);
            this.GridComprobantesExt.Name = "GridComprobantesExt";
            this.GridComprobantesExt.ReadOnly = true;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridComprobantesExt.RowHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.GridComprobantesExt.Size = new System.Drawing.Size(620, 154);
            this.GridComprobantesExt.TabIndex = 27;
            this.GridComprobantesExt.DoubleClick += new System.EventHandler(this.GridComprobantesExt_DoubleClick);
            // 
            // b_eliminarce
            // 
            this.b_eliminarce.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.b_eliminarce.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.b_eliminarce.Location = new System.Drawing.Point(279, 172);
            this.b_eliminarce.Name = "b_eliminarce";
            this.b_eliminarce.Size = new System.Drawing.Size(86, 23);
            this.b_eliminarce.TabIndex = 26;
            this.b_eliminarce.Text = "&Eliminar";
            this.b_eliminarce.UseVisualStyleBackColor = true;
            this.b_eliminarce.Click += new System.EventHandler(this.b_eliminarce_Click);
            // 
            // tab_otrosmetodospago
            // 
            this.tab_otrosmetodospago.BackColor = System.Drawing.SystemColors.Control;
            this.tab_otrosmetodospago.Controls.Add(this.b_agregarotrosmetodos);
            this.tab_otrosmetodospago.Controls.Add(this.b_modificarotrosmetodos);
            this.tab_otrosmetodospago.Controls.Add(this.GridOtrosMetodosPago);
            this.tab_otrosmetodospago.Controls.Add(this.b_eliminarotrosmetodos);
            this.tab_otrosmetodospago.Location = new System.Drawing.Point(4, 22);
            this.tab_otrosmetodospago.Name = "tab_otrosmetodospago";
            this.tab_otrosmetodospago.Size = new System.Drawing.Size(638, 208);
            this.tab_otrosmetodospago.TabIndex = 5;
            this.tab_otrosmetodospago.Text = "Otros métodos pago";
            // 
            // b_agregarotrosmetodos
            // 
            this.b_agregarotrosmetodos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_agregarotrosmetodos.Location = new System.Drawing.Point(9, 172);
            this.b_agregarotrosmetodos.Name = "b_agregarotrosmetodos";
            this.b_agregarotrosmetodos.Size = new System.Drawing.Size(85, 24);
            this.b_agregarotrosmetodos.TabIndex = 28;
            this.b_agregarotrosmetodos.Text = "Agregar";
            this.b_agregarotrosmetodos.UseVisualStyleBackColor = true;
            this.b_agregarotrosmetodos.Click += new System.EventHandler(this.b_agregarotrosmetodos_Click);
            // 
            // b_modificarotrosmetodos
            // 
            this.b_modificarotrosmetodos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_modificarotrosmetodos.Location = new System.Drawing.Point(102, 172);
            this.b_modificarotrosmetodos.Name = "b_modificarotrosmetodos";
            this.b_modificarotrosmetodos.Size = new System.Drawing.Size(92, 23);
            this.b_modificarotrosmetodos.TabIndex = 29;
            this.b_modificarotrosmetodos.Text = "Modificar";
            this.b_modificarotrosmetodos.UseVisualStyleBackColor = true;
            this.b_modificarotrosmetodos.Click += new System.EventHandler(this.b_modificarotrosmetodos_Click);
            // 
            // GridOtrosMetodosPago
            // 
            this.GridOtrosMetodosPago.AllowUserToAddRows = false;
            this.GridOtrosMetodosPago.AllowUserToDeleteRows = false;
            this.GridOtrosMetodosPago.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle25.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridOtrosMetodosPago.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle25;
            this.GridOtrosMetodosPago.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle26.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle26.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GridOtrosMetodosPago.DefaultCellStyle = dataGridViewCellStyle26;
            this.GridOtrosMetodosPago.Location = new System.Drawing.Point(9, 12);
            this.GridOtrosMetodosPago.Name = "GridOtrosMetodosPago";
            this.GridOtrosMetodosPago.ReadOnly = true;
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle27.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridOtrosMetodosPago.RowHeadersDefaultCellStyle = dataGridViewCellStyle27;
            this.GridOtrosMetodosPago.Size = new System.Drawing.Size(620, 154);
            this.GridOtrosMetodosPago.TabIndex = 27;
            this.GridOtrosMetodosPago.DoubleClick += new System.EventHandler(this.GridOtrosMetodosPago_DoubleClick);
            // 
            // b_eliminarotrosmetodos
            // 
            this.b_eliminarotrosmetodos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.b_eliminarotrosmetodos.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.b_eliminarotrosmetodos.Location = new System.Drawing.Point(279, 172);
            this.b_eliminarotrosmetodos.Name = "b_eliminarotrosmetodos";
            this.b_eliminarotrosmetodos.Size = new System.Drawing.Size(86, 23);
            this.b_eliminarotrosmetodos.TabIndex = 26;
            this.b_eliminarotrosmetodos.Text = "&Eliminar";
            this.b_eliminarotrosmetodos.UseVisualStyleBackColor = true;
            this.b_eliminarotrosmetodos.Click += new System.EventHandler(this.b_eliminarotrosmetodos_Click);
            // 
            // b_agregar
            // 
            this.b_agregar.Location = new System.Drawing.Point(661, 24);
            this.b_agregar.Name = "b_agregar";
            this.b_agregar.Size = new System.Drawing.Size(25, 23);
            this.b_agregar.TabIndex = 64;
            this.b_agregar.Text = "+";
            this.b_agregar.UseVisualStyleBackColor = true;
            this.b_agregar.Click += new System.EventHandler(this.b_agregar_Click);
            // 
            // formPolizaAsientosAgregar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(702, 490);
            this.ControlBox = false;
            this.Controls.Add(this.b_agregar);
            this.Controls.Add(this.tabPrincipal);
            this.Controls.Add(this.b_abono);
            this.Controls.Add(this.b_cargo);
            this.Controls.Add(this.t_tipocambio);
            this.Controls.Add(this.l_tipocambio);
            this.Controls.Add(this.l_moneda);
            this.Controls.Add(this.t_importeotramoneda);
            this.Controls.Add(this.l_importeotramoneda);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cb_moneda);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.t_referencia);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.t_abono);
            this.Controls.Add(this.t_cuenta);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.l_cuenta);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label);
            this.Controls.Add(this.t_descripcioncuenta);
            this.Controls.Add(this.t_conceptoasiento);
            this.Controls.Add(this.t_cargo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "formPolizaAsientosAgregar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datos del asiento <tipo>";
            this.Load += new System.EventHandler(this.formAgregarAsiento_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GridCfdis)).EndInit();
            this.tabPrincipal.ResumeLayout(false);
            this.tab_cfdis.ResumeLayout(false);
            this.tab_transferencia.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridTransferencias)).EndInit();
            this.tab_cheques.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridCheques)).EndInit();
            this.tab_comprobantesext.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridComprobantesExt)).EndInit();
            this.tab_otrosmetodospago.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridOtrosMetodosPago)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
