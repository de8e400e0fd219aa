/*
 * Collects or edits the data of one cheque in an accounting entry and returns it through the
 * public m_ fields and DialogResult. On load it binds the bank combo to the bancos table plus an
 * added "BANCO EXTRANJERO" row, then either sets defaults (m_funcion equal to Globales.m_agregar)
 * or copies the m_ fields into the controls (Globales.m_modificar). Enter moves focus from field
 * to field, and Leave handlers normalise each field's text. Aceptar checks the required fields,
 * rejects a row that duplicates one in m_tbasientocheques, and only then writes the control values
 * back into the m_ fields. The caller must set m_funcion, and when modifying also the m_ fields
 * and m_numerofila, before the form loads.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace MiviTra
{
	public class formPolizaAsientosAgregarCheque : Form
	{
		
		public String m_funcion;
		/// <summary>
		/// Used only by the modification duplicate filter to exclude the row being edited; it is
		/// concatenated unquoted, so it must hold numeric text.
		/// </summary>
		public String m_numerofila;
		public String m_id;
		public String m_numero;
		public String m_cuentaorigen;
		public String m_bancoemisornal;
		public String m_bancoemisorext;
		public String m_fecha;
		public String m_beneficiario;
		public String m_rfc;
		public String m_monto;
		public String m_moneda;
		public String m_tipocambio;
		DataTable m_tbbancos;
		private System.Windows.Forms.TextBox t_cuentaorigen;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox t_bancoemisorext;
		private System.Windows.Forms.Label l_bancoemisorextranjero;
		private System.Windows.Forms.ComboBox cb_bancoemisornal;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button b_cancelar;
		private System.Windows.Forms.Button b_aceptar;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox t_numero;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox t_tipocambio;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox t_monto;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox t_rfc;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox t_beneficiario;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox t_fecha;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ComboBox t_moneda;
		/// <summary>
		/// Cheques already in the entry, searched by ExisteCheque through the columns numero,
		/// bancoemisornal, bancoemisorext, cuentaorigen, fecha, beneficiario, rfc, monto, moneda,
		/// tipocambio and numerofila; when null the duplicate check is skipped.
		/// </summary>
		public DataTable m_tbasientocheques=null;
		/// <summary>
		/// Clave of the selected bank as text, kept current by
		/// cb_bancoemisornal_SelectedIndexChanged; it starts at "0", the clave given to the
		/// foreign-bank row, and is inserted unquoted into the duplicate filter.
		/// </summary>
		String m_bancoemisorseleccionado="0";
		private System.ComponentModel.IContainer components = null;
		
		public formPolizaAsientosAgregarCheque()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		void FormAgregarChequeLoad(object sender, EventArgs e)
		{
			// Must run first so the combo has a data source before SelectedIndex or SelectedValue
			// is set below.
			LlenaCmbBancos();
			if(m_funcion==Globales.m_agregar){
				// Index 0 of the fixed currency list is MXN.
				t_moneda.SelectedIndex=0;
				if(cb_bancoemisornal.Items.Count>0){
					cb_bancoemisornal.SelectedIndex=0;
				}
			}
			else if(m_funcion==Globales.m_modificar){
				t_numero.Text=m_numero;
				t_cuentaorigen.Text=m_cuentaorigen;
				// Setting SelectedValue raises SelectedIndexChanged, which updates
				// m_bancoemisorseleccionado and shows or hides the foreign-bank box;
				// Convert.ToInt32 throws if m_bancoemisornal is not numeric text.
				cb_bancoemisornal.SelectedValue=Convert.ToInt32(m_bancoemisornal);
				t_bancoemisorext.Text=m_bancoemisorext;
				t_fecha.Text=m_fecha;
				t_beneficiario.Text=m_beneficiario;
				t_rfc.Text=m_rfc;
				// The format groups thousands and keeps two decimals; in a culture with comma
				// grouping, 1234.5 becomes "1,234.50".
				t_monto.Text=Convert.ToDecimal(m_monto).ToString("########,0.00");
				t_moneda.Text=m_moneda;
				t_tipocambio.Text= Convert.ToDecimal(m_tipocambio).ToString("########,0.00");
			}
		}
		
		private void LlenaCmbBancos(){
			m_tbbancos=(DataTable)function.inicia("SELECT * from bancos ORDER BY clave","bancos");
			try{
				// The extra row is added only to the in-memory table with clave 0; since the query
				// sorts by clave and the row is appended afterwards, it sits after the loaded
				// banks unless the query returned none.
				DataRow dr=m_tbbancos.NewRow();
				dr["clave"]=0;
				dr["nombre"]="BANCO EXTRANJERO";
				m_tbbancos.Rows.Add(dr);
				cb_bancoemisornal.DisplayMember="nombre";
				cb_bancoemisornal.ValueMember="clave";
				cb_bancoemisornal.DataSource=m_tbbancos;
				
			}catch(Exception ex){
				MessageBox.Show(ex.Message,Globales.mp_titulo,MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		void B_cancelarClick(object sender, EventArgs e)
		{
			Close();
		}
		void T_numeroKeyPress(object sender, KeyPressEventArgs e)
		{
			// The KeyPress handlers below form an Enter-key chain through the fields in entry
			// order, ending on Aceptar.
			if(e.KeyChar=='\r')
				cb_bancoemisornal.Focus();
		}
		void Cb_bancoorigennalKeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r'){
				// The foreign-bank text box is visited only when the foreign row is selected,
				// since otherwise it is hidden.
				if(cb_bancoemisornal.Text=="BANCO EXTRANJERO") t_bancoemisorext.Focus();
				else t_cuentaorigen.Focus();
			}
		}
		void T_bancoorigenextKeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r')
				t_cuentaorigen.Focus();
		}
		void T_cuentaorigenKeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r') t_fecha.Focus();
		}
		void T_fechaKeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r')t_beneficiario.Focus();
		}
		void T_beneficiarioKeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r') t_rfc.Focus();
		}
		void T_rfcKeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r')t_monto.Focus();
		}
		void T_montoKeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r') t_moneda.Focus();
		}
		void T_monedaKeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r')t_tipocambio.Focus();
		}
		void T_tipocambioKeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r') b_aceptar.Focus();
		}
		void T_numeroLeave(object sender, EventArgs e)
		{
			t_numero.Text=function.formato_textbox(t_numero.Text);
		}
		void T_cuentaorigenLeave(object sender, EventArgs e)
		{
			t_cuentaorigen.Text=function.formato_textbox(t_cuentaorigen.Text);
		}
		void T_bancoorigenextLeave(object sender, EventArgs e)
		{
			t_bancoemisorext.Text=function.formato_textbox(t_bancoemisorext.Text);
		}
		void T_fechaLeave(object sender, EventArgs e)
		{
			// The text box is passed by reference to the shared date validator.
			function.ValidaCampoFecha(ref t_fecha);
		}
		void T_beneficiarioLeave(object sender, EventArgs e)
		{
			t_beneficiario.Text=function.formato_textbox(t_beneficiario.Text);
		}
		void T_rfcLeave(object sender, EventArgs e)
		{
			t_rfc.Text=function.formato_textbox(t_rfc.Text);
		}
		void T_montoLeave(object sender, EventArgs e)
		{
			function.ValidaCampoDecimal(ref t_monto);
			if(t_monto.Text=="") t_monto.Text="0.00";
		}
		void T_monedaLeave(object sender, EventArgs e)
		{
			t_moneda.Text=function.formato_textbox(t_moneda.Text);
		}
		void T_tipocambioLeave(object sender, EventArgs e)
		{
			function.ValidaCampoDecimal(ref t_tipocambio);
			if(t_tipocambio.Text == "") t_tipocambio.Text="0.00";
		}
		void B_aceptarClick(object sender, EventArgs e)
		{
			// Blank amounts are defaulted again here so the numeric comparisons below always get
			// parseable text even if the fields were never left.
			if(t_monto.Text.Trim()=="") t_monto.Text="0.00";
			if(t_tipocambio.Text.Trim()=="") t_tipocambio.Text="0.00";
			// Order matters: required fields first, then the duplicate search, and the m_ fields
			// are overwritten only if both pass.
			if(CamposValidos()){
				if(!ExisteCheque())
				{
					if(m_funcion== Globales.m_agregar)
					{
						m_numero=t_numero.Text;
						m_bancoemisornal=m_bancoemisorseleccionado;
						m_bancoemisorext=t_bancoemisorext.Text;
						m_cuentaorigen=t_cuentaorigen.Text;
						m_fecha=t_fecha.Text;
						m_beneficiario=t_beneficiario.Text;
						m_rfc=t_rfc.Text;
						m_monto=(t_monto.Text.Trim()!="")?t_monto.Text:"0";
						m_moneda=t_moneda.Text;
						m_tipocambio=(t_tipocambio.Text.Trim()!="")?t_tipocambio.Text:"0";
						DialogResult = DialogResult.OK;
						Close();
					}
					else if(m_funcion==Globales.m_modificar)
					{
						// Text fields are compared as strings and amounts numerically, so
						// "1,234.50" and "1234.5" count as unchanged; with no change the result is
						// Cancel so the caller sees no modification.
						if(m_numero!=t_numero.Text || 
						   m_bancoemisornal!=m_bancoemisorseleccionado || 
						   m_bancoemisorext!=t_bancoemisorext.Text || 
						   m_cuentaorigen!=t_cuentaorigen.Text  || 
							m_fecha!=t_fecha.Text ||
							m_beneficiario!=t_beneficiario.Text ||
							m_rfc!=t_rfc.Text ||
						   	Convert.ToDouble(m_monto)!=Convert.ToDouble(t_monto.Text) ||
						  	m_moneda!=t_moneda.Text ||
						   	Convert.ToDouble(m_tipocambio)!=Convert.ToDouble(t_tipocambio.Text)){
							m_numero=t_numero.Text;
							m_cuentaorigen=t_cuentaorigen.Text;
							m_bancoemisornal=m_bancoemisorseleccionado;
							m_bancoemisorext=t_bancoemisorext.Text;
							m_fecha=t_fecha.Text;
							m_beneficiario=t_beneficiario.Text;
							m_rfc=t_rfc.Text;
							m_monto=(t_monto.Text.Trim()!="")?t_monto.Text:"0";
							m_moneda=t_moneda.Text;
							m_tipocambio=(t_tipocambio.Text.Trim()!="")?t_tipocambio.Text:"0";
							DialogResult = DialogResult.OK;
							Close();
						}
						else{
							DialogResult = DialogResult.Cancel;
							Close();
						}
					}
				}	
			}
		}
		/// <summary>
		/// Checks run in a fixed order and only the first failure is reported, with focus moved to
		/// that field; beneficiary, RFC and amounts are not required.
		/// </summary>
		bool CamposValidos(){
			bool valido=false;
			if(t_numero.Text.Trim()==""){
				MessageBox.Show("Debe indicar el número de cheque.",Globales.mp_titulo,MessageBoxButtons.OK,MessageBoxIcon.Error);
				t_numero.Focus();
			}
			else if(t_cuentaorigen.Text.Trim()==""){
				MessageBox.Show("Debe indicar la cuenta origen.",Globales.mp_titulo,MessageBoxButtons.OK,MessageBoxIcon.Error);
				t_cuentaorigen.Focus();
			}
			else if(cb_bancoemisornal.Text=="BANCO EXTRANJERO" && t_bancoemisorext.Text.Trim()==""){
				MessageBox.Show("Debe indicar el banco emisor extranjero.",Globales.mp_titulo,MessageBoxButtons.OK,MessageBoxIcon.Error);
				t_bancoemisorext.Focus();
			}
			else if(t_fecha.Text.Trim()==""){
				MessageBox.Show("Debe indicar la fecha de la transferencia.",Globales.mp_titulo,MessageBoxButtons.OK,MessageBoxIcon.Error);
				t_fecha.Focus();
			}
			else valido=true;
			return valido;
		}
		/// <summary>
		/// Doubles single quotes so the value can sit inside a quoted DataTable filter literal,
		/// e.g. D'A becomes D''A; null becomes an empty string.
		/// </summary>
		static String EscapaFiltro(String valor){
			return (valor==null)?"":valor.Replace("'","''");
		}
		bool ExisteCheque(){
			bool existe=false;
			try{
				if(m_funcion==Globales.m_agregar){
					if(m_tbasientocheques!=null){
						// Every listed column must match for a row to count as a duplicate;
						// numbers are placed unquoted after conversion to double.
						String expresion=" numero='"+EscapaFiltro(t_numero.Text)+
							"' AND bancoemisornal="+m_bancoemisorseleccionado+
							" AND bancoemisorext='"+EscapaFiltro(t_bancoemisorext.Text)+"' "+
							" AND cuentaorigen='"+EscapaFiltro(t_cuentaorigen.Text)+"'"+
							" AND fecha='"+EscapaFiltro(t_fecha.Text)+"'"+
							" AND beneficiario='"+EscapaFiltro(t_beneficiario.Text)+"'"+
							" AND rfc='"+EscapaFiltro(t_rfc.Text)+"'"+
							" AND monto="+Convert.ToDouble(t_monto.Text)+
							" AND moneda='"+t_moneda.Text+"'"+
							" AND tipocambio="+Convert.ToDouble(t_tipocambio.Text);
						DataRow[] cheques=m_tbasientocheques.Select(expresion);
						if(cheques.Length>0){
							existe=true;
							MessageBox.Show("Ya existe en este asiento un cheque con los datos indicados.",Globales.mp_titulo,MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
					}
				}
				else if(m_funcion==Globales.m_modificar){
					if(m_tbasientocheques!=null){
						// Same match as for adding, but the row with the edited cheque's
						// numerofila is excluded so a cheque is not reported as a duplicate of
						// itself.
						String expresion="numerofila<>"+m_numerofila+
							" AND numero='"+EscapaFiltro(t_numero.Text)+
							"' AND bancoemisornal="+m_bancoemisorseleccionado+
							" AND bancoemisorext='"+EscapaFiltro(t_bancoemisorext.Text)+"' "+
							" AND cuentaorigen='"+EscapaFiltro(t_cuentaorigen.Text)+"'"+
							" AND fecha='"+EscapaFiltro(t_fecha.Text)+"'"+
							" AND beneficiario='"+EscapaFiltro(t_beneficiario.Text)+"'"+
							" AND rfc='"+EscapaFiltro(t_rfc.Text)+"'"+
							" AND monto="+Convert.ToDouble(t_monto.Text)+
							" AND moneda='"+t_moneda.Text+"'"+
							" AND tipocambio="+Convert.ToDouble(t_tipocambio.Text);
						DataRow[] cheques=m_tbasientocheques.Select(expresion);
						if(cheques.Length>0){
							existe=true;
							MessageBox.Show("Ya existe en este asiento un cheque con los datos indicados.",Globales.mp_titulo,MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
					}
				}
			}catch(Exception ex){
				// Any failure, such as a malformed filter or unparseable amount, is reported and
				// treated as a duplicate, which blocks Aceptar.
				MessageBox.Show(ex.Message,Globales.mp_titulo,MessageBoxButtons.OK,MessageBoxIcon.Error);
				existe=true;
			}
			return existe;
		}
		void cb_bancoemisornal_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The check skips events raised while there is no selection, when SelectedValue would
			// not be usable.
			if(cb_bancoemisornal.SelectedIndex>=0){
				m_bancoemisorseleccionado=cb_bancoemisornal.SelectedValue.ToString();
				if(cb_bancoemisornal.Text=="BANCO EXTRANJERO"){
					l_bancoemisorextranjero.Visible=true;
					t_bancoemisorext.Visible=true;
				}
				else{
					l_bancoemisorextranjero.Visible=false;
					t_bancoemisorext.Visible=false;
					// Clearing the hidden foreign name keeps it out of the saved fields and the
					// duplicate filter when a national bank is chosen.
					t_bancoemisorext.Text="";
				}
			}
		}
		
		protected override void Dispose(bool disposing){
			if(disposing && components != null){
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Builds the layout; b_cancelar carries DialogResult.Cancel and is the form's
		/// CancelButton, so Esc closes with Cancel, and ControlBox is off so only the two buttons
		/// close the form.
		/// </summary>
		void InitializeComponent(){
			this.t_cuentaorigen = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.t_numero = new System.Windows.Forms.TextBox();
			this.t_bancoemisorext = new System.Windows.Forms.TextBox();
			this.l_bancoemisorextranjero = new System.Windows.Forms.Label();
			this.cb_bancoemisornal = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.b_cancelar = new System.Windows.Forms.Button();
			this.b_aceptar = new System.Windows.Forms.Button();
			this.label12 = new System.Windows.Forms.Label();
			this.t_tipocambio = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.t_monto = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.t_rfc = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.t_beneficiario = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.t_fecha = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.t_moneda = new System.Windows.Forms.ComboBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// t_cuentaorigen
			// 
			this.t_cuentaorigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.t_cuentaorigen.Location = new System.Drawing.Point(127, 103);
			this.t_cuentaorigen.MaxLength = 50;
			this.t_cuentaorigen.Name = "t_cuentaorigen";
			this.t_cuentaorigen.Size = new System.Drawing.Size(345, 21);
			this.t_cuentaorigen.TabIndex = 7;
			this.t_cuentaorigen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.T_cuentaorigenKeyPress);
			this.t_cuentaorigen.Leave += new System.EventHandler(this.T_cuentaorigenLeave);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label3.Location = new System.Drawing.Point(17, 108);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(75, 13);
			this.label3.TabIndex = 20;
			this.label3.Text = "Cuenta Origen";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.t_numero);
			this.groupBox1.Controls.Add(this.t_bancoemisorext);
			this.groupBox1.Controls.Add(this.l_bancoemisorextranjero);
			this.groupBox1.Controls.Add(this.cb_bancoemisornal);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.t_cuentaorigen);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(498, 138);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Emisor";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label4.Location = new System.Drawing.Point(17, 26);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 13);
			this.label4.TabIndex = 63;
			this.label4.Text = "Cheque Núm.";
			// 
			// t_numero
			// 
			this.t_numero.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.t_numero.Location = new System.Drawing.Point(127, 21);
			this.t_numero.MaxLength = 20;
			this.t_numero.Name = "t_numero";
			this.t_numero.Size = new System.Drawing.Size(168, 21);
			this.t_numero.TabIndex = 2;
			this.t_numero.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.T_numeroKeyPress);
			this.t_numero.Leave += new System.EventHandler(this.T_numeroLeave);
			// 
			// t_bancoemisorext
			// 
			this.t_bancoemisorext.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.t_bancoemisorext.Location = new System.Drawing.Point(127, 76);
			this.t_bancoemisorext.MaxLength = 150;
			this.t_bancoemisorext.Name = "t_bancoemisorext";
			this.t_bancoemisorext.Size = new System.Drawing.Size(345, 21);
			this.t_bancoemisorext.TabIndex = 6;
			this.t_bancoemisorext.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.T_bancoorigenextKeyPress);
			this.t_bancoemisorext.Leave += new System.EventHandler(this.T_bancoorigenextLeave);
			// 
			// l_bancoemisorextranjero
			// 
			this.l_bancoemisorextranjero.AutoSize = true;
			this.l_bancoemisorextranjero.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.l_bancoemisorextranjero.Location = new System.Drawing.Point(17, 81);
			this.l_bancoemisorextranjero.Name = "l_bancoemisorextranjero";
			this.l_bancoemisorextranjero.Size = new System.Drawing.Size(88, 13);
			this.l_bancoemisorextranjero.TabIndex = 35;
			this.l_bancoemisorextranjero.Text = "Banco Extranjero";
			// 
			// cb_bancoemisornal
			// 
			this.cb_bancoemisornal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_bancoemisornal.FormattingEnabled = true;
			this.cb_bancoemisornal.Location = new System.Drawing.Point(127, 49);
			this.cb_bancoemisornal.Name = "cb_bancoemisornal";
			this.cb_bancoemisornal.Size = new System.Drawing.Size(253, 21);
			this.cb_bancoemisornal.TabIndex = 4;
			this.cb_bancoemisornal.SelectedIndexChanged += new System.EventHandler(this.cb_bancoemisornal_SelectedIndexChanged);
			this.cb_bancoemisornal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Cb_bancoorigennalKeyPress);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(17, 52);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(38, 13);
			this.label1.TabIndex = 33;
			this.label1.Text = "Banco";
			// 
			// b_cancelar
			// 
			this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.b_cancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.b_cancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.b_cancelar.Location = new System.Drawing.Point(325, 325);
			this.b_cancelar.Name = "b_cancelar";
			this.b_cancelar.Size = new System.Drawing.Size(86, 23);
			this.b_cancelar.TabIndex = 30;
			this.b_cancelar.Text = "&Cancelar";
			this.b_cancelar.UseVisualStyleBackColor = true;
			this.b_cancelar.Click += new System.EventHandler(this.B_cancelarClick);
			// 
			// b_aceptar
			// 
			this.b_aceptar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.b_aceptar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.b_aceptar.Location = new System.Drawing.Point(123, 325);
			this.b_aceptar.Name = "b_aceptar";
			this.b_aceptar.Size = new System.Drawing.Size(86, 23);
			this.b_aceptar.TabIndex = 28;
			this.b_aceptar.Text = "&Aceptar";
			this.b_aceptar.UseVisualStyleBackColor = true;
			this.b_aceptar.Click += new System.EventHandler(this.B_aceptarClick);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label12.Location = new System.Drawing.Point(29, 277);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(66, 13);
			this.label12.TabIndex = 73;
			this.label12.Text = "Tipo Cambio";
			// 
			// t_tipocambio
			// 
			this.t_tipocambio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.t_tipocambio.Location = new System.Drawing.Point(123, 272);
			this.t_tipocambio.MaxLength = 15;
			this.t_tipocambio.Name = "t_tipocambio";
			this.t_tipocambio.Size = new System.Drawing.Size(123, 21);
			this.t_tipocambio.TabIndex = 67;
			this.t_tipocambio.Text = "0.00";
			this.t_tipocambio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.t_tipocambio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.T_tipocambioKeyPress);
			this.t_tipocambio.Leave += new System.EventHandler(this.T_tipocambioLeave);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label11.Location = new System.Drawing.Point(309, 250);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(46, 13);
			this.label11.TabIndex = 72;
			this.label11.Text = "Moneda";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label10.Location = new System.Drawing.Point(29, 250);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(37, 13);
			this.label10.TabIndex = 71;
			this.label10.Text = "Monto";
			// 
			// t_monto
			// 
			this.t_monto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.t_monto.Location = new System.Drawing.Point(123, 245);
			this.t_monto.MaxLength = 15;
			this.t_monto.Name = "t_monto";
			this.t_monto.Size = new System.Drawing.Size(123, 21);
			this.t_monto.TabIndex = 65;
			this.t_monto.Text = "0.00";
			this.t_monto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.t_monto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.T_montoKeyPress);
			this.t_monto.Leave += new System.EventHandler(this.T_montoLeave);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label9.Location = new System.Drawing.Point(29, 221);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(28, 13);
			this.label9.TabIndex = 70;
			this.label9.Text = "RFC";
			// 
			// t_rfc
			// 
			this.t_rfc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.t_rfc.Location = new System.Drawing.Point(123, 216);
			this.t_rfc.MaxLength = 13;
			this.t_rfc.Name = "t_rfc";
			this.t_rfc.Size = new System.Drawing.Size(157, 21);
			this.t_rfc.TabIndex = 64;
			this.t_rfc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.T_rfcKeyPress);
			this.t_rfc.Leave += new System.EventHandler(this.T_rfcLeave);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label8.Location = new System.Drawing.Point(29, 194);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(62, 13);
			this.label8.TabIndex = 69;
			this.label8.Text = "Beneficiario";
			// 
			// t_beneficiario
			// 
			this.t_beneficiario.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.t_beneficiario.Location = new System.Drawing.Point(123, 189);
			this.t_beneficiario.MaxLength = 300;
			this.t_beneficiario.Name = "t_beneficiario";
			this.t_beneficiario.Size = new System.Drawing.Size(361, 21);
			this.t_beneficiario.TabIndex = 63;
			this.t_beneficiario.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.T_beneficiarioKeyPress);
			this.t_beneficiario.Leave += new System.EventHandler(this.T_beneficiarioLeave);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label7.Location = new System.Drawing.Point(29, 165);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(37, 13);
			this.label7.TabIndex = 68;
			this.label7.Text = "Fecha";
			// 
			// t_fecha
			// 
			this.t_fecha.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.t_fecha.Location = new System.Drawing.Point(123, 160);
			this.t_fecha.MaxLength = 20;
			this.t_fecha.Name = "t_fecha";
			this.t_fecha.Size = new System.Drawing.Size(123, 21);
			this.t_fecha.TabIndex = 62;
			this.t_fecha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.T_fechaKeyPress);
			this.t_fecha.Leave += new System.EventHandler(this.T_fechaLeave);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label14.Location = new System.Drawing.Point(106, 277);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(13, 13);
			this.label14.TabIndex = 75;
			this.label14.Text = "$";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label13.Location = new System.Drawing.Point(107, 250);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(13, 13);
			this.label13.TabIndex = 74;
			this.label13.Text = "$";
			// 
			// t_moneda
			// 
			this.t_moneda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.t_moneda.FormattingEnabled = true;
			this.t_moneda.Items.AddRange(new object[] {
			"MXN",
			"USD",
			"EUR"});
			this.t_moneda.Location = new System.Drawing.Point(361, 247);
			this.t_moneda.Name = "t_moneda";
			this.t_moneda.Size = new System.Drawing.Size(92, 21);
			this.t_moneda.TabIndex = 76;
			this.t_moneda.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.T_monedaKeyPress);
			// 
			// formAgregarCheque
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.b_cancelar;
			this.ClientSize = new System.Drawing.Size(525, 375);
			this.ControlBox = false;
			this.Controls.Add(this.t_moneda);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.t_tipocambio);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.t_monto);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.t_rfc);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.t_beneficiario);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.t_fecha);
			this.Controls.Add(this.b_cancelar);
			this.Controls.Add(this.b_aceptar);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "formAgregarCheque";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Datos del Cheque";
			this.Load += new System.EventHandler(this.FormAgregarChequeLoad);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
	}
}
