/*
 * Dialog for entering or editing one foreign receipt row: invoice number, tax id, amount, currency
 * and exchange rate. m_funcion picks the mode. Globales.m_agregar starts with empty defaults, and
 * Globales.m_modificar preloads the public m_ fields into the boxes. On Aceptar, CamposValidos
 * runs first, then ExisteComprobante searches m_tbasientocomprobantesext for a matching row. Only
 * when both pass are the public m_ fields overwritten and DialogResult set, so those fields carry
 * values both into and out of the dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace MiviTra
{
	public class formPolizaAsientosAgregarComprobanteExt : Form
	{
		/// <summary>
		/// Compared with Globales.m_agregar and Globales.m_modificar; any other value makes Load
		/// preload nothing and Aceptar close nothing.
		/// </summary>
		public String m_funcion;
		/// <summary>
		/// Concatenated unquoted into a DataTable filter in modify mode, so it must be numeric text
		/// there.
		/// </summary>
		public String m_numerofila;
		public String m_numfactext;
		public String m_taxid;
		/// <summary>
		/// Amounts travel as text; in modify mode m_monto and m_tipocambio must parse as decimals
		/// or Load throws.
		/// </summary>
		public String m_monto;
		public String m_moneda;
		public String m_tipocambio;
		/// <summary>
		/// Rows already in the entry, searched for duplicates; when null the duplicate check finds
		/// nothing.
		/// </summary>
		public DataTable m_tbasientocomprobantesext=null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox t_numfactext;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox t_taxid;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox t_monto;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ComboBox t_moneda;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox t_tipocambio;
		private System.Windows.Forms.Button b_aceptar;
		private System.Windows.Forms.Button b_cancelar;
		private System.ComponentModel.IContainer components = null;

		public formPolizaAsientosAgregarComprobanteExt()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Add mode selects the first currency, MXN. Modify mode reformats amounts with group
		/// separators and two decimals, e.g. "1234.5" shows as "1,234.50" under an en-US culture.
		/// </summary>
		void FormAgregarComprobanteExtLoad(object sender, EventArgs e)
		{
			if(m_funcion==Globales.m_agregar){
				t_moneda.SelectedIndex=0;
			}
			else if(m_funcion==Globales.m_modificar){
				t_numfactext.Text=m_numfactext;
				t_taxid.Text=m_taxid;
				t_monto.Text=Convert.ToDecimal(m_monto).ToString("########,0.00");
				t_moneda.Text=m_moneda;
				t_tipocambio.Text=Convert.ToDecimal(m_tipocambio).ToString("########,0.00");
			}
		}
		void B_cancelarClick(object sender, EventArgs e)
		{
			Close();
		}
		void T_numfactextKeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r') t_taxid.Focus();
		}
		void T_taxidKeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r') t_monto.Focus();
		}
		/// <summary>
		/// Enter moves on to the currency box; every other key is handed to function.SoloDecimales
		/// with the same event args.
		/// </summary>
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
		void T_numfactextLeave(object sender, EventArgs e)
		{
			t_numfactext.Text=function.formato_textbox(t_numfactext.Text);
		}
		void T_taxidLeave(object sender, EventArgs e)
		{
			t_taxid.Text=function.formato_textbox(t_taxid.Text);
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
				if(!ExisteComprobante())
				{
					if(m_funcion==Globales.m_agregar)
					{
						m_numfactext=t_numfactext.Text;
						m_taxid=t_taxid.Text;
						m_monto=(t_monto.Text.Trim()!="")?t_monto.Text:"0";
						m_moneda=t_moneda.Text;
						m_tipocambio=(t_tipocambio.Text.Trim()!="")?t_tipocambio.Text:"0";
						DialogResult=DialogResult.OK;
						Close();
					}
					else if(m_funcion==Globales.m_modificar)
					{
						// Amounts are compared as doubles, not text, because Load reformats them:
						// "1234.5" and "1,234.50" both parse to 1234.5, so reformatting alone is
						// not a change. With nothing changed the dialog closes with Cancel.
						if(m_numfactext!=t_numfactext.Text ||
						   m_taxid!=t_taxid.Text ||
						   Convert.ToDouble(m_monto)!=Convert.ToDouble(t_monto.Text) ||
						   m_moneda!=t_moneda.Text ||
						   Convert.ToDouble(m_tipocambio)!=Convert.ToDouble(t_tipocambio.Text)){
							m_numfactext=t_numfactext.Text;
							m_taxid=t_taxid.Text;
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
		/// Only the invoice number is required; the other fields may stay at their defaults.
		/// </summary>
		bool CamposValidos(){
			bool valido=false;
			if(t_numfactext.Text.Trim()==""){
				MessageBox.Show("Debe indicar el número de la factura extranjera.",Globales.mp_titulo,MessageBoxButtons.OK,MessageBoxIcon.Error);
				t_numfactext.Focus();
			}
			else valido=true;
			return valido;
		}
		bool ExisteComprobante(){
			bool existe=false;
			try{
				if(m_tbasientocomprobantesext!=null){
					// Single quotes are doubled because Select uses quoted string literals, e.g.
					// A'B becomes 'A''B'.
					String expresion="numfactext='"+t_numfactext.Text.Replace("'","''")+
						"' AND taxid='"+t_taxid.Text.Replace("'","''")+
						"' AND moneda='"+t_moneda.Text.Replace("'","''")+"'";
					// Excludes the row being edited so it cannot match itself.
					if(m_funcion==Globales.m_modificar) expresion="numerofila<>"+m_numerofila+" AND "+expresion;
					foreach(DataRow comprobante in m_tbasientocomprobantesext.Select(expresion)){
						// Select narrows by text fields only; amount and rate are then compared
						// numerically, since stored and typed text may differ in format.
						if(Convert.ToDouble(comprobante["monto"].ToString())==Convert.ToDouble(t_monto.Text) &&
						   Convert.ToDouble(comprobante["tipocambio"].ToString())==Convert.ToDouble(t_tipocambio.Text)){
							existe=true;
							MessageBox.Show("Ya existe en este asiento un comprobante extranjero con los datos indicados.",Globales.mp_titulo,MessageBoxButtons.OK,MessageBoxIcon.Error);
							break;
						}
					}
				}
			}catch(Exception ex){
				// Any failure, such as a bad filter or unparsable number, is shown and counted as
				// a duplicate, which blocks acceptance.
				MessageBox.Show(ex.Message,Globales.mp_titulo,MessageBoxButtons.OK,MessageBoxIcon.Error);
				existe=true;
			}
			return existe;
		}

		protected override void Dispose(bool disposing){
			if(disposing && components != null){
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// b_cancelar is the CancelButton and returns DialogResult.Cancel, so Esc closes the
		/// dialog; ControlBox is off, so the title bar has no close box.
		/// </summary>
		void InitializeComponent(){
			this.label1 = new System.Windows.Forms.Label();
			this.t_numfactext = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.t_taxid = new System.Windows.Forms.TextBox();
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
			this.label1.Size = new System.Drawing.Size(71, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Núm. Factura";
			// 
			// t_numfactext
			// 
			this.t_numfactext.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.t_numfactext.Location = new System.Drawing.Point(123, 20);
			this.t_numfactext.MaxLength = 36;
			this.t_numfactext.Name = "t_numfactext";
			this.t_numfactext.Size = new System.Drawing.Size(330, 21);
			this.t_numfactext.TabIndex = 1;
			this.t_numfactext.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.T_numfactextKeyPress);
			this.t_numfactext.Leave += new System.EventHandler(this.T_numfactextLeave);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label2.Location = new System.Drawing.Point(29, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(42, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Tax ID";
			// 
			// t_taxid
			// 
			this.t_taxid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.t_taxid.Location = new System.Drawing.Point(123, 47);
			this.t_taxid.MaxLength = 30;
			this.t_taxid.Name = "t_taxid";
			this.t_taxid.Size = new System.Drawing.Size(220, 21);
			this.t_taxid.TabIndex = 3;
			this.t_taxid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.T_taxidKeyPress);
			this.t_taxid.Leave += new System.EventHandler(this.T_taxidLeave);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label10.Location = new System.Drawing.Point(29, 79);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(37, 13);
			this.label10.TabIndex = 4;
			this.label10.Text = "Monto";
			// 
			// t_monto
			// 
			this.t_monto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.t_monto.Location = new System.Drawing.Point(123, 74);
			this.t_monto.MaxLength = 15;
			this.t_monto.Name = "t_monto";
			this.t_monto.Size = new System.Drawing.Size(123, 21);
			this.t_monto.TabIndex = 5;
			this.t_monto.Text = "0.00";
			this.t_monto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.t_monto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.T_montoKeyPress);
			this.t_monto.Leave += new System.EventHandler(this.T_montoLeave);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label11.Location = new System.Drawing.Point(290, 79);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(46, 13);
			this.label11.TabIndex = 6;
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
			this.t_moneda.Location = new System.Drawing.Point(361, 74);
			this.t_moneda.Name = "t_moneda";
			this.t_moneda.Size = new System.Drawing.Size(92, 21);
			this.t_moneda.TabIndex = 7;
			this.t_moneda.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.T_monedaKeyPress);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label12.Location = new System.Drawing.Point(29, 106);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(66, 13);
			this.label12.TabIndex = 8;
			this.label12.Text = "Tipo Cambio";
			// 
			// t_tipocambio
			// 
			this.t_tipocambio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.t_tipocambio.Location = new System.Drawing.Point(123, 101);
			this.t_tipocambio.MaxLength = 15;
			this.t_tipocambio.Name = "t_tipocambio";
			this.t_tipocambio.Size = new System.Drawing.Size(123, 21);
			this.t_tipocambio.TabIndex = 9;
			this.t_tipocambio.Text = "0.00";
			this.t_tipocambio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.t_tipocambio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.T_tipocambioKeyPress);
			this.t_tipocambio.Leave += new System.EventHandler(this.T_tipocambioLeave);
			// 
			// b_aceptar
			// 
			this.b_aceptar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.b_aceptar.Location = new System.Drawing.Point(123, 146);
			this.b_aceptar.Name = "b_aceptar";
			this.b_aceptar.Size = new System.Drawing.Size(86, 23);
			this.b_aceptar.TabIndex = 10;
			this.b_aceptar.Text = "&Aceptar";
			this.b_aceptar.UseVisualStyleBackColor = true;
			this.b_aceptar.Click += new System.EventHandler(this.B_aceptarClick);
			// 
			// b_cancelar
			// 
			this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.b_cancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.b_cancelar.Location = new System.Drawing.Point(325, 146);
			this.b_cancelar.Name = "b_cancelar";
			this.b_cancelar.Size = new System.Drawing.Size(86, 23);
			this.b_cancelar.TabIndex = 11;
			this.b_cancelar.Text = "&Cancelar";
			this.b_cancelar.UseVisualStyleBackColor = true;
			this.b_cancelar.Click += new System.EventHandler(this.B_cancelarClick);
			// 
			// formPolizaAsientosAgregarComprobanteExt
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.b_cancelar;
			this.ClientSize = new System.Drawing.Size(485, 190);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.t_numfactext);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.t_taxid);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.t_monto);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.t_moneda);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.t_tipocambio);
			this.Controls.Add(this.b_aceptar);
			this.Controls.Add(this.b_cancelar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "formPolizaAsientosAgregarComprobanteExt";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Datos del Comprobante Extranjero";
			this.Load += new System.EventHandler(this.FormAgregarComprobanteExtLoad);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
