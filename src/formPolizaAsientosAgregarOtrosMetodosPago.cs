/*
 * Dialog for entering or editing one "other payment method" row: method, date, beneficiary, RFC,
 * amount, currency and exchange rate. Load first binds cb_metodopago to the metodospago table read
 * through function.inicia, then fills defaults or the public m_ fields depending on m_funcion.
 * Cb_metodopagoSelectedIndexChanged keeps m_metodopagoseleccionado in step with the combo, and
 * Aceptar stores that value rather than the combo text. Aceptar runs CamposValidos, then
 * ExisteMetodoPago against m_tbasientootrosmetodospago. Only when both pass does it write the m_
 * fields back and set DialogResult.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace MiviTra
{
	public class formPolizaAsientosAgregarOtrosMetodosPago : Form
	{
		/// <summary>
		/// Compared with Globales.m_agregar and Globales.m_modificar; other values skip both
		/// preloading and saving.
		/// </summary>
		public String m_funcion;
		/// <summary>
		/// Concatenated unquoted into the duplicate filter in modify mode, so it must be numeric
		/// text.
		/// </summary>
		public String m_numerofila;
		/// <summary>
		/// Payment method id as text; in modify mode it must parse as Int32 for Load to preselect
		/// it.
		/// </summary>
		public String m_metodopagopol;
		public String m_fecha;
		public String m_beneficiario;
		public String m_rfc;
		/// <summary>
		/// In modify mode m_monto and m_tipocambio must parse as decimals or Load throws.
		/// </summary>
		public String m_monto;
		public String m_moneda;
		public String m_tipocambio;
		/// <summary>
		/// Existing payment rows of the entry; when null the duplicate check finds nothing.
		/// </summary>
		public DataTable m_tbasientootrosmetodospago=null;
		/// <summary>
		/// Catalog bound to cb_metodopago, read again on every Load.
		/// </summary>
		DataTable m_tbmetodospago;
		/// <summary>
		/// Selected combo value as text; stays "0" until a selection is tracked.
		/// </summary>
		String m_metodopagoseleccionado="0";
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cb_metodopago;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox t_fecha;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox t_beneficiario;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox t_rfc;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox t_monto;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ComboBox t_moneda;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox t_tipocambio;
		private System.Windows.Forms.Button b_aceptar;
		private System.Windows.Forms.Button b_cancelar;
		private System.ComponentModel.IContainer components = null;

		public formPolizaAsientosAgregarOtrosMetodosPago()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The combo is filled before either branch so that SelectedIndex=0 or SelectedValue has
		/// items to match.
		/// </summary>
		void FormAgregarOtrosMetodosPagoLoad(object sender, EventArgs e)
		{
			LlenaCmbMetodosPago();
			if(m_funcion==Globales.m_agregar){
				t_moneda.SelectedIndex=0;
				if(cb_metodopago.Items.Count>0){
					cb_metodopago.SelectedIndex=0;
				}
			}
			else if(m_funcion==Globales.m_modificar){
				cb_metodopago.SelectedValue=Convert.ToInt32(m_metodopagopol);
				t_fecha.Text=m_fecha;
				t_beneficiario.Text=m_beneficiario;
				t_rfc.Text=m_rfc;
				// Amounts are shown with group separators and two decimals, e.g. "1234.5" becomes
				// "1,234.50" under an en-US culture.
				t_monto.Text=Convert.ToDecimal(m_monto).ToString("########,0.00");
				t_moneda.Text=m_moneda;
				t_tipocambio.Text=Convert.ToDecimal(m_tipocambio).ToString("########,0.00");
			}
		}

		/// <summary>
		/// DisplayMember and ValueMember are set before DataSource so binding shows descripcion and
		/// uses metodopago as the value. A binding error is only shown, and the form keeps loading.
		/// </summary>
		private void LlenaCmbMetodosPago(){
			m_tbmetodospago=(DataTable)function.inicia("SELECT * from metodospago ORDER BY metodopago","metodospago");
			try{
				cb_metodopago.DisplayMember="descripcion";
				cb_metodopago.ValueMember="metodopago";
				cb_metodopago.DataSource=m_tbmetodospago;
			}catch(Exception ex){
				MessageBox.Show(ex.Message,Globales.mp_titulo,MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		void B_cancelarClick(object sender, EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// Enter walks the fields in TabIndex order: method, date, beneficiary, RFC, amount,
		/// currency, rate, then Aceptar.
		/// </summary>
		void Cb_metodopagoKeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r') t_fecha.Focus();
		}
		void T_fechaKeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r') t_beneficiario.Focus();
		}
		void T_beneficiarioKeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r') t_rfc.Focus();
		}
		void T_rfcKeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r') t_monto.Focus();
		}
		void T_montoKeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r') t_moneda.Focus();
			else function.SoloDecimales(sender, e);
		}
		void T_monedaKeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r') t_tipocambio.Focus();
		}
		void T_tipocambioKeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r') b_aceptar.Focus();
			else function.SoloDecimales(sender, e);
		}
		/// <summary>
		/// The date box is passed by reference to function.ValidaCampoFecha when focus leaves it.
		/// </summary>
		void T_fechaLeave(object sender, EventArgs e)
		{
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
		void T_tipocambioLeave(object sender, EventArgs e)
		{
			function.ValidaCampoDecimal(ref t_tipocambio);
			if(t_tipocambio.Text=="") t_tipocambio.Text="0.00";
		}
		void B_aceptarClick(object sender, EventArgs e)
		{
			if(CamposValidos()){
				if(!ExisteMetodoPago())
				{
					if(m_funcion==Globales.m_agregar)
					{
						// The tracked combo value is stored, not the displayed description.
						m_metodopagopol=m_metodopagoseleccionado;
						m_fecha=t_fecha.Text;
						m_beneficiario=t_beneficiario.Text;
						m_rfc=t_rfc.Text;
						m_monto=(t_monto.Text.Trim()!="")?t_monto.Text:"0";
						m_moneda=t_moneda.Text;
						m_tipocambio=(t_tipocambio.Text.Trim()!="")?t_tipocambio.Text:"0";
						DialogResult=DialogResult.OK;
						Close();
					}
					else if(m_funcion==Globales.m_modificar)
					{
						// Numeric comparison means "1,234.50" against stored "1234.5" is not a
						// change. If nothing differs the dialog closes with Cancel.
						if(m_metodopagopol!=m_metodopagoseleccionado ||
						   m_fecha!=t_fecha.Text ||
						   m_beneficiario!=t_beneficiario.Text ||
						   m_rfc!=t_rfc.Text ||
						   Convert.ToDouble(m_monto)!=Convert.ToDouble(t_monto.Text) ||
						   m_moneda!=t_moneda.Text ||
						   Convert.ToDouble(m_tipocambio)!=Convert.ToDouble(t_tipocambio.Text)){
							m_metodopagopol=m_metodopagoseleccionado;
							m_fecha=t_fecha.Text;
							m_beneficiario=t_beneficiario.Text;
							m_rfc=t_rfc.Text;
							m_monto=(t_monto.Text.Trim()!="")?t_monto.Text:"0";
							m_moneda=t_moneda.Text;
							m_tipocambio=(t_tipocambio.Text.Trim()!="")?t_tipocambio.Text:"0";
							DialogResult=DialogResult.OK;
							Close();
						}
						else{
							DialogResult=DialogResult.Cancel;
							Close();
						}
					}
				}
			}
		}
		/// <summary>
		/// The empty-catalog check comes first, since with no methods m_metodopagoseleccionado
		/// would still be "0". Only the date is otherwise required.
		/// </summary>
		bool CamposValidos(){
			bool valido=false;
			if(cb_metodopago.Items.Count==0){
				MessageBox.Show("No existen métodos de pago en su base de datos.",Globales.mp_titulo,MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			else if(t_fecha.Text.Trim()==""){
				MessageBox.Show("Debe indicar la fecha del pago.",Globales.mp_titulo,MessageBoxButtons.OK,MessageBoxIcon.Error);
				t_fecha.Focus();
			}
			else valido=true;
			return valido;
		}
		bool ExisteMetodoPago(){
			bool existe=false;
			try{
				if(m_tbasientootrosmetodospago!=null){
					// metodopagopol is compared unquoted as a number; text fields are quoted with
					// single quotes doubled, e.g. A'B becomes 'A''B'.
					String expresion="metodopagopol="+m_metodopagoseleccionado+
						" AND fecha='"+t_fecha.Text.Replace("'","''")+
						"' AND beneficiario='"+t_beneficiario.Text.Replace("'","''")+
						"' AND rfc='"+t_rfc.Text.Replace("'","''")+
						"' AND moneda='"+t_moneda.Text.Replace("'","''")+"'";
					// Excludes the row being edited so it cannot match itself.
					if(m_funcion==Globales.m_modificar) expresion="numerofila<>"+m_numerofila+" AND "+expresion;
					foreach(DataRow pago in m_tbasientootrosmetodospago.Select(expresion)){
						// Amount and rate are checked numerically after Select, since stored and
						// typed text may be formatted differently.
						if(Convert.ToDouble(pago["monto"].ToString())==Convert.ToDouble(t_monto.Text) &&
						   Convert.ToDouble(pago["tipocambio"].ToString())==Convert.ToDouble(t_tipocambio.Text)){
							existe=true;
							MessageBox.Show("Ya existe en este asiento un pago con los datos indicados.",Globales.mp_titulo,MessageBoxButtons.OK,MessageBoxIcon.Error);
							break;
						}
					}
				}
			}catch(Exception ex){
				// Any failure, such as a bad filter or unparsable amount, is shown and counted as
				// a duplicate, blocking acceptance.
				MessageBox.Show(ex.Message,Globales.mp_titulo,MessageBoxButtons.OK,MessageBoxIcon.Error);
				existe=true;
			}
			return existe;
		}
		void Cb_metodopagoSelectedIndexChanged(object sender, EventArgs e)
		{
			// At SelectedIndex -1 the last tracked value is kept instead of reading a null
			// SelectedValue.
			if(cb_metodopago.SelectedIndex>=0){
				m_metodopagoseleccionado=cb_metodopago.SelectedValue.ToString();
			}
		}

		protected override void Dispose(bool disposing){
			if(disposing && components != null){
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// b_cancelar is the CancelButton and returns DialogResult.Cancel, so Esc closes the
		/// dialog; ControlBox is off, leaving no title bar close box.
		/// </summary>
		void InitializeComponent(){
			this.label1 = new System.Windows.Forms.Label();
			this.cb_metodopago = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.t_fecha = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.t_beneficiario = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.t_rfc = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.t_monto = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.t_moneda = new System.Windows.Forms.ComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.t_tipocambio = new System.Windows.Forms.TextBox();
			this.b_aceptar = new System.Windows.Forms.Button();
			this.b_cancelar = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label1.Location = new System.Drawing.Point(29, 25);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(87, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Método de Pago";
			// 
			// cb_metodopago
			// 
			this.cb_metodopago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_metodopago.FormattingEnabled = true;
			this.cb_metodopago.Location = new System.Drawing.Point(123, 20);
			this.cb_metodopago.Name = "cb_metodopago";
			this.cb_metodopago.Size = new System.Drawing.Size(330, 21);
			this.cb_metodopago.TabIndex = 1;
			this.cb_metodopago.SelectedIndexChanged += new System.EventHandler(this.Cb_metodopagoSelectedIndexChanged);
			this.cb_metodopago.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Cb_metodopagoKeyPress);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label7.Location = new System.Drawing.Point(29, 52);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(37, 13);
			this.label7.TabIndex = 2;
			this.label7.Text = "Fecha";
			// 
			// t_fecha
			// 
			this.t_fecha.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.t_fecha.Location = new System.Drawing.Point(123, 47);
			this.t_fecha.MaxLength = 20;
			this.t_fecha.Name = "t_fecha";
			this.t_fecha.Size = new System.Drawing.Size(123, 21);
			this.t_fecha.TabIndex = 3;
			this.t_fecha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.T_fechaKeyPress);
			this.t_fecha.Leave += new System.EventHandler(this.T_fechaLeave);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label8.Location = new System.Drawing.Point(29, 79);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(62, 13);
			this.label8.TabIndex = 4;
			this.label8.Text = "Beneficiario";
			// 
			// t_beneficiario
			// 
			this.t_beneficiario.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.t_beneficiario.Location = new System.Drawing.Point(123, 74);
			this.t_beneficiario.MaxLength = 300;
			this.t_beneficiario.Name = "t_beneficiario";
			this.t_beneficiario.Size = new System.Drawing.Size(330, 21);
			this.t_beneficiario.TabIndex = 5;
			this.t_beneficiario.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.T_beneficiarioKeyPress);
			this.t_beneficiario.Leave += new System.EventHandler(this.T_beneficiarioLeave);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label9.Location = new System.Drawing.Point(29, 106);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(28, 13);
			this.label9.TabIndex = 6;
			this.label9.Text = "RFC";
			// 
			// t_rfc
			// 
			this.t_rfc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.t_rfc.Location = new System.Drawing.Point(123, 101);
			this.t_rfc.MaxLength = 13;
			this.t_rfc.Name = "t_rfc";
			this.t_rfc.Size = new System.Drawing.Size(157, 21);
			this.t_rfc.TabIndex = 7;
			this.t_rfc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.T_rfcKeyPress);
			this.t_rfc.Leave += new System.EventHandler(this.T_rfcLeave);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label10.Location = new System.Drawing.Point(29, 133);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(37, 13);
			this.label10.TabIndex = 8;
			this.label10.Text = "Monto";
			// 
			// t_monto
			// 
			this.t_monto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.t_monto.Location = new System.Drawing.Point(123, 128);
			this.t_monto.MaxLength = 15;
			this.t_monto.Name = "t_monto";
			this.t_monto.Size = new System.Drawing.Size(123, 21);
			this.t_monto.TabIndex = 9;
			this.t_monto.Text = "0.00";
			this.t_monto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.t_monto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.T_montoKeyPress);
			this.t_monto.Leave += new System.EventHandler(this.T_montoLeave);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label11.Location = new System.Drawing.Point(290, 133);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(46, 13);
			this.label11.TabIndex = 10;
			this.label11.Text = "Moneda";
			// 
			// t_moneda
			// 
			this.t_moneda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.t_moneda.FormattingEnabled = true;
			this.t_moneda.Items.AddRange(new object[] {
			"MXN",
			"USD",
			"EUR"});
			this.t_moneda.Location = new System.Drawing.Point(361, 128);
			this.t_moneda.Name = "t_moneda";
			this.t_moneda.Size = new System.Drawing.Size(92, 21);
			this.t_moneda.TabIndex = 11;
			this.t_moneda.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.T_monedaKeyPress);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label12.Location = new System.Drawing.Point(29, 160);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(66, 13);
			this.label12.TabIndex = 12;
			this.label12.Text = "Tipo Cambio";
			// 
			// t_tipocambio
			// 
			this.t_tipocambio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.t_tipocambio.Location = new System.Drawing.Point(123, 155);
			this.t_tipocambio.MaxLength = 15;
			this.t_tipocambio.Name = "t_tipocambio";
			this.t_tipocambio.Size = new System.Drawing.Size(123, 21);
			this.t_tipocambio.TabIndex = 13;
			this.t_tipocambio.Text = "0.00";
			this.t_tipocambio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.t_tipocambio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.T_tipocambioKeyPress);
			this.t_tipocambio.Leave += new System.EventHandler(this.T_tipocambioLeave);
			// 
			// b_aceptar
			// 
			this.b_aceptar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.b_aceptar.Location = new System.Drawing.Point(123, 200);
			this.b_aceptar.Name = "b_aceptar";
			this.b_aceptar.Size = new System.Drawing.Size(86, 23);
			this.b_aceptar.TabIndex = 14;
			this.b_aceptar.Text = "&Aceptar";
			this.b_aceptar.UseVisualStyleBackColor = true;
			this.b_aceptar.Click += new System.EventHandler(this.B_aceptarClick);
			// 
			// b_cancelar
			// 
			this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.b_cancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.b_cancelar.Location = new System.Drawing.Point(325, 200);
			this.b_cancelar.Name = "b_cancelar";
			this.b_cancelar.Size = new System.Drawing.Size(86, 23);
			this.b_cancelar.TabIndex = 15;
			this.b_cancelar.Text = "&Cancelar";
			this.b_cancelar.UseVisualStyleBackColor = true;
			this.b_cancelar.Click += new System.EventHandler(this.B_cancelarClick);
			// 
			// formPolizaAsientosAgregarOtrosMetodosPago
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.b_cancelar;
			this.ClientSize = new System.Drawing.Size(485, 245);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cb_metodopago);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.t_fecha);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.t_beneficiario);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.t_rfc);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.t_monto);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.t_moneda);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.t_tipocambio);
			this.Controls.Add(this.b_aceptar);
			this.Controls.Add(this.b_cancelar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "formPolizaAsientosAgregarOtrosMetodosPago";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Datos de Otro Método de Pago";
			this.Load += new System.EventHandler(this.FormAgregarOtrosMetodosPagoLoad);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
