namespace MiviTra
{
    partial class formListaCfdis
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tabPrincipal = new System.Windows.Forms.TabControl();
            this.tab_dia = new System.Windows.Forms.TabPage();
            this.tp_fecha = new System.Windows.Forms.DateTimePicker();
            this.gb_opmes = new System.Windows.Forms.GroupBox();
            this.GridCfdiDia = new System.Windows.Forms.DataGridView();
            this.tab_contribuyente = new System.Windows.Forms.TabPage();
            this.cb_tipocontribuyente = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.t_rfc = new System.Windows.Forms.TextBox();
            this.t_nombre = new System.Windows.Forms.ComboBox();
            this.l_clientprov = new System.Windows.Forms.Label();
            this.RF = new System.Windows.Forms.Label();
            this.gb_opproveedor = new System.Windows.Forms.GroupBox();
            this.GridCfdiContribuyente = new System.Windows.Forms.DataGridView();
            this.tab_pormes = new System.Windows.Forms.TabPage();
            this.cb_tipomes = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.t_anio = new System.Windows.Forms.ComboBox();
            this.t_mes = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.GridCfdiMes = new System.Windows.Forms.DataGridView();
            this.b_salir = new System.Windows.Forms.Button();
            this.b_modificar = new System.Windows.Forms.Button();
            this.b_agregar = new System.Windows.Forms.Button();
            this.b_Eliminar = new System.Windows.Forms.Button();
            this.b_gurdarcfdi = new System.Windows.Forms.Button();
            this.tabPrincipal.SuspendLayout();
            this.tab_dia.SuspendLayout();
            this.gb_opmes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridCfdiDia)).BeginInit();
            this.tab_contribuyente.SuspendLayout();
            this.gb_opproveedor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridCfdiContribuyente)).BeginInit();
            this.tab_pormes.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridCfdiMes)).BeginInit();
            this.SuspendLayout();
            // 
            // tabPrincipal
            // 
            this.tabPrincipal.Controls.Add(this.tab_dia);
            this.tabPrincipal.Controls.Add(this.tab_contribuyente);
            this.tabPrincipal.Controls.Add(this.tab_pormes);
            this.tabPrincipal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPrincipal.Location = new System.Drawing.Point(12, 12);
            this.tabPrincipal.Name = "tabPrincipal";
            this.tabPrincipal.SelectedIndex = 0;
            this.tabPrincipal.Size = new System.Drawing.Size(825, 413);
            this.tabPrincipal.TabIndex = 62;
            this.tabPrincipal.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tab_dia
            // 
            this.tab_dia.BackColor = System.Drawing.SystemColors.Control;
            this.tab_dia.Controls.Add(this.tp_fecha);
            this.tab_dia.Controls.Add(this.gb_opmes);
            this.tab_dia.Location = new System.Drawing.Point(4, 24);
            this.tab_dia.Name = "tab_dia";
            this.tab_dia.Padding = new System.Windows.Forms.Padding(3);
            this.tab_dia.Size = new System.Drawing.Size(817, 385);
            this.tab_dia.TabIndex = 1;
            this.tab_dia.Text = "Por (dia)";
            // 
            // tp_fecha
            // 
            this.tp_fecha.CustomFormat = "dd/mmm/yyyy";
            this.tp_fecha.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.tp_fecha.Location = new System.Drawing.Point(26, 25);
            this.tp_fecha.Name = "tp_fecha";
            this.tp_fecha.Size = new System.Drawing.Size(145, 21);
            this.tp_fecha.TabIndex = 4;
            this.tp_fecha.ValueChanged += new System.EventHandler(this.tp_fecha_ValueChanged);
            // 
            // gb_opmes
            // 
            this.gb_opmes.Controls.Add(this.GridCfdiDia);
            this.gb_opmes.Location = new System.Drawing.Point(4, 67);
            this.gb_opmes.Name = "gb_opmes";
            this.gb_opmes.Size = new System.Drawing.Size(799, 317);
            this.gb_opmes.TabIndex = 3;
            this.gb_opmes.TabStop = false;
            this.gb_opmes.Text = "Registros";
            // 
            // GridCfdiDia
            // 
            this.GridCfdiDia.AllowUserToAddRows = false;
            this.GridCfdiDia.AllowUserToDeleteRows = false;
            this.GridCfdiDia.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridCfdiDia.Location = new System.Drawing.Point(6, 19);
            this.GridCfdiDia.Name = "GridCfdiDia";
            this.GridCfdiDia.ReadOnly = true;
            this.GridCfdiDia.Size = new System.Drawing.Size(787, 292);
            this.GridCfdiDia.TabIndex = 0;
            this.GridCfdiDia.DoubleClick += new System.EventHandler(this.GridCfdiEMes_DoubleClick);
            // 
            // tab_contribuyente
            // 
            this.tab_contribuyente.BackColor = System.Drawing.SystemColors.Control;
            this.tab_contribuyente.Controls.Add(this.cb_tipocontribuyente);
            this.tab_contribuyente.Controls.Add(this.label1);
            this.tab_contribuyente.Controls.Add(this.t_rfc);
            this.tab_contribuyente.Controls.Add(this.t_nombre);
            this.tab_contribuyente.Controls.Add(this.l_clientprov);
            this.tab_contribuyente.Controls.Add(this.RF);
            this.tab_contribuyente.Controls.Add(this.gb_opproveedor);
            this.tab_contribuyente.Location = new System.Drawing.Point(4, 24);
            this.tab_contribuyente.Name = "tab_contribuyente";
            this.tab_contribuyente.Size = new System.Drawing.Size(817, 385);
            this.tab_contribuyente.TabIndex = 2;
            this.tab_contribuyente.Text = "Por Contribuyente";
            // 
            // cb_tipocontribuyente
            // 
            this.cb_tipocontribuyente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_tipocontribuyente.FormattingEnabled = true;
            this.cb_tipocontribuyente.Location = new System.Drawing.Point(659, 21);
            this.cb_tipocontribuyente.Name = "cb_tipocontribuyente";
            this.cb_tipocontribuyente.Size = new System.Drawing.Size(105, 23);
            this.cb_tipocontribuyente.TabIndex = 33;
            this.cb_tipocontribuyente.SelectedIndexChanged += new System.EventHandler(this.cb_tipocontribuyente_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(622, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 15);
            this.label1.TabIndex = 32;
            this.label1.Text = "Tipo";
            // 
            // t_rfc
            // 
            this.t_rfc.Location = new System.Drawing.Point(65, 21);
            this.t_rfc.MaxLength = 13;
            this.t_rfc.Name = "t_rfc";
            this.t_rfc.Size = new System.Drawing.Size(118, 21);
            this.t_rfc.TabIndex = 31;
            this.t_rfc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_clave_KeyPress);
            this.t_rfc.Leave += new System.EventHandler(this.t_clave_Leave);
            // 
            // t_nombre
            // 
            this.t_nombre.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_nombre.FormattingEnabled = true;
            this.t_nombre.Items.AddRange(new object[] {
            "seleccione"});
            this.t_nombre.Location = new System.Drawing.Point(263, 21);
            this.t_nombre.Name = "t_nombre";
            this.t_nombre.Size = new System.Drawing.Size(304, 23);
            this.t_nombre.TabIndex = 28;
            this.t_nombre.SelectedIndexChanged += new System.EventHandler(this.t_nombre_SelectedIndexChanged);
            this.t_nombre.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_nombre_KeyPress);
            // 
            // l_clientprov
            // 
            this.l_clientprov.AutoSize = true;
            this.l_clientprov.Location = new System.Drawing.Point(205, 24);
            this.l_clientprov.Name = "l_clientprov";
            this.l_clientprov.Size = new System.Drawing.Size(52, 15);
            this.l_clientprov.TabIndex = 29;
            this.l_clientprov.Text = "Nombre";
            // 
            // RF
            // 
            this.RF.AutoSize = true;
            this.RF.Location = new System.Drawing.Point(22, 24);
            this.RF.Name = "RF";
            this.RF.Size = new System.Drawing.Size(31, 15);
            this.RF.TabIndex = 30;
            this.RF.Text = "RFC";
            // 
            // gb_opproveedor
            // 
            this.gb_opproveedor.Controls.Add(this.GridCfdiContribuyente);
            this.gb_opproveedor.Location = new System.Drawing.Point(4, 67);
            this.gb_opproveedor.Name = "gb_opproveedor";
            this.gb_opproveedor.Size = new System.Drawing.Size(799, 317);
            this.gb_opproveedor.TabIndex = 3;
            this.gb_opproveedor.TabStop = false;
            this.gb_opproveedor.Text = "Registros";
            // 
            // GridCfdiContribuyente
            // 
            this.GridCfdiContribuyente.AllowUserToAddRows = false;
            this.GridCfdiContribuyente.AllowUserToDeleteRows = false;
            this.GridCfdiContribuyente.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridCfdiContribuyente.Location = new System.Drawing.Point(6, 19);
            this.GridCfdiContribuyente.Name = "GridCfdiContribuyente";
            this.GridCfdiContribuyente.ReadOnly = true;
            this.GridCfdiContribuyente.Size = new System.Drawing.Size(787, 292);
            this.GridCfdiContribuyente.TabIndex = 1;
            this.GridCfdiContribuyente.DoubleClick += new System.EventHandler(this.GridCfdiEProveedor_DoubleClick);
            // 
            // tab_pormes
            // 
            this.tab_pormes.BackColor = System.Drawing.SystemColors.Control;
            this.tab_pormes.Controls.Add(this.cb_tipomes);
            this.tab_pormes.Controls.Add(this.label4);
            this.tab_pormes.Controls.Add(this.t_anio);
            this.tab_pormes.Controls.Add(this.t_mes);
            this.tab_pormes.Controls.Add(this.label2);
            this.tab_pormes.Controls.Add(this.label3);
            this.tab_pormes.Controls.Add(this.groupBox1);
            this.tab_pormes.Location = new System.Drawing.Point(4, 24);
            this.tab_pormes.Name = "tab_pormes";
            this.tab_pormes.Size = new System.Drawing.Size(817, 385);
            this.tab_pormes.TabIndex = 3;
            this.tab_pormes.Text = "Por Mes";
            // 
            // cb_tipomes
            // 
            this.cb_tipomes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_tipomes.FormattingEnabled = true;
            this.cb_tipomes.Location = new System.Drawing.Point(507, 23);
            this.cb_tipomes.Name = "cb_tipomes";
            this.cb_tipomes.Size = new System.Drawing.Size(105, 23);
            this.cb_tipomes.TabIndex = 35;
            this.cb_tipomes.SelectedIndexChanged += new System.EventHandler(this.cb_tipomes_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(470, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 15);
            this.label4.TabIndex = 34;
            this.label4.Text = "Tipo";
            // 
            // t_anio
            // 
            this.t_anio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_anio.FormattingEnabled = true;
            this.t_anio.Location = new System.Drawing.Point(261, 23);
            this.t_anio.Name = "t_anio";
            this.t_anio.Size = new System.Drawing.Size(89, 23);
            this.t_anio.TabIndex = 18;
            this.t_anio.SelectedIndexChanged += new System.EventHandler(this.t_ingresosanio_SelectedIndexChanged);
            // 
            // t_mes
            // 
            this.t_mes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_mes.FormattingEnabled = true;
            this.t_mes.Location = new System.Drawing.Point(58, 23);
            this.t_mes.Name = "t_mes";
            this.t_mes.Size = new System.Drawing.Size(110, 23);
            this.t_mes.TabIndex = 17;
            this.t_mes.SelectedIndexChanged += new System.EventHandler(this.t_ingresosmes_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(220, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 15);
            this.label2.TabIndex = 16;
            this.label2.Text = "Año:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 15);
            this.label3.TabIndex = 15;
            this.label3.Text = "Mes:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.GridCfdiMes);
            this.groupBox1.Location = new System.Drawing.Point(4, 67);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(799, 317);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Registros";
            // 
            // GridCfdiMes
            // 
            this.GridCfdiMes.AllowUserToAddRows = false;
            this.GridCfdiMes.AllowUserToDeleteRows = false;
            this.GridCfdiMes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridCfdiMes.Location = new System.Drawing.Point(6, 19);
            this.GridCfdiMes.Name = "GridCfdiMes";
            this.GridCfdiMes.ReadOnly = true;
            this.GridCfdiMes.Size = new System.Drawing.Size(787, 292);
            this.GridCfdiMes.TabIndex = 0;
            this.GridCfdiMes.DoubleClick += new System.EventHandler(this.GridCfdiIMes_DoubleClick);
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Location = new System.Drawing.Point(758, 458);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(76, 23);
            this.b_salir.TabIndex = 8;
            this.b_salir.Text = "&Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // b_modificar
            // 
            this.b_modificar.Enabled = false;
            this.b_modificar.Location = new System.Drawing.Point(96, 447);
            this.b_modificar.Name = "b_modificar";
            this.b_modificar.Size = new System.Drawing.Size(75, 23);
            this.b_modificar.TabIndex = 6;
            this.b_modificar.Text = "&Modificar";
            this.b_modificar.UseVisualStyleBackColor = true;
            this.b_modificar.Click += new System.EventHandler(this.b_modificar_Click);
            // 
            // b_agregar
            // 
            this.b_agregar.Location = new System.Drawing.Point(15, 447);
            this.b_agregar.Name = "b_agregar";
            this.b_agregar.Size = new System.Drawing.Size(75, 23);
            this.b_agregar.TabIndex = 5;
            this.b_agregar.Text = "&Agregar";
            this.b_agregar.UseVisualStyleBackColor = true;
            this.b_agregar.Click += new System.EventHandler(this.b_agregar_Click);
            // 
            // b_Eliminar
            // 
            this.b_Eliminar.Enabled = false;
            this.b_Eliminar.Location = new System.Drawing.Point(179, 447);
            this.b_Eliminar.Name = "b_Eliminar";
            this.b_Eliminar.Size = new System.Drawing.Size(75, 23);
            this.b_Eliminar.TabIndex = 7;
            this.b_Eliminar.Text = "&Eliminar";
            this.b_Eliminar.UseVisualStyleBackColor = true;
            this.b_Eliminar.Click += new System.EventHandler(this.b_Eliminar_Click);
            // 
            // b_gurdarcfdi
            // 
            this.b_gurdarcfdi.Enabled = false;
            this.b_gurdarcfdi.Location = new System.Drawing.Point(306, 447);
            this.b_gurdarcfdi.Name = "b_gurdarcfdi";
            this.b_gurdarcfdi.Size = new System.Drawing.Size(88, 23);
            this.b_gurdarcfdi.TabIndex = 63;
            this.b_gurdarcfdi.Text = "&Guardar";
            this.b_gurdarcfdi.UseVisualStyleBackColor = true;
            this.b_gurdarcfdi.Click += new System.EventHandler(this.b_gurdarcfdi_Click);
            // 
            // formListaCfdis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(855, 493);
            this.ControlBox = false;
            this.Controls.Add(this.b_gurdarcfdi);
            this.Controls.Add(this.tabPrincipal);
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_modificar);
            this.Controls.Add(this.b_agregar);
            this.Controls.Add(this.b_Eliminar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "formListaCfdis";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CFDIs";
            this.Load += new System.EventHandler(this.formOperaciones_Load);
            this.tabPrincipal.ResumeLayout(false);
            this.tab_dia.ResumeLayout(false);
            this.gb_opmes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridCfdiDia)).EndInit();
            this.tab_contribuyente.ResumeLayout(false);
            this.tab_contribuyente.PerformLayout();
            this.gb_opproveedor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridCfdiContribuyente)).EndInit();
            this.tab_pormes.ResumeLayout(false);
            this.tab_pormes.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridCfdiMes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage tab_contribuyente;
        private System.Windows.Forms.GroupBox gb_opproveedor;
        private System.Windows.Forms.TabPage tab_dia;
        private System.Windows.Forms.GroupBox gb_opmes;
        private System.Windows.Forms.DataGridView GridCfdiDia;
        private System.Windows.Forms.Button b_salir;
        private System.Windows.Forms.Button b_modificar;
        private System.Windows.Forms.Button b_agregar;
        private System.Windows.Forms.Button b_Eliminar;
        private System.Windows.Forms.TextBox t_rfc;
        private System.Windows.Forms.ComboBox t_nombre;
        private System.Windows.Forms.Label l_clientprov;
        private System.Windows.Forms.Label RF;
        private System.Windows.Forms.TabPage tab_pormes;
        private System.Windows.Forms.ComboBox t_anio;
        private System.Windows.Forms.ComboBox t_mes;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.TabControl tabPrincipal;
        private System.Windows.Forms.DataGridView GridCfdiContribuyente;
        private System.Windows.Forms.DataGridView GridCfdiMes;
        private System.Windows.Forms.DateTimePicker tp_fecha;
        private System.Windows.Forms.ComboBox cb_tipocontribuyente;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cb_tipomes;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button b_gurdarcfdi;
    }
}
