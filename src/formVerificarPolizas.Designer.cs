namespace MiviTra
{
    partial class formVerificarPolizas
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.t_tipopoliza = new System.Windows.Forms.ComboBox();
            this.t_mes = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.t_anio = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gb_polizas = new System.Windows.Forms.GroupBox();
            this.GridPolizas = new System.Windows.Forms.DataGridView();
            this.b_salir = new System.Windows.Forms.Button();
            this.b_modificar = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.gb_polizas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridPolizas)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.t_tipopoliza);
            this.groupBox1.Controls.Add(this.t_mes);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.t_anio);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(741, 64);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Período";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(319, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 15);
            this.label3.TabIndex = 35;
            this.label3.Text = "Tipo:";
            // 
            // t_tipopoliza
            // 
            this.t_tipopoliza.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_tipopoliza.FormattingEnabled = true;
            this.t_tipopoliza.Items.AddRange(new object[] {
            "Pólizas diario",
            "Pólizas ingreso",
            "Pólizas egreso"});
            this.t_tipopoliza.Location = new System.Drawing.Point(359, 24);
            this.t_tipopoliza.Name = "t_tipopoliza";
            this.t_tipopoliza.Size = new System.Drawing.Size(132, 23);
            this.t_tipopoliza.TabIndex = 34;
            this.t_tipopoliza.SelectedIndexChanged += new System.EventHandler(this.t_tipopoliza_SelectedIndexChanged);
            // 
            // t_mes
            // 
            this.t_mes.Enabled = false;
            this.t_mes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_mes.Location = new System.Drawing.Point(198, 24);
            this.t_mes.Name = "t_mes";
            this.t_mes.Size = new System.Drawing.Size(100, 22);
            this.t_mes.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(157, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Mes:";
            // 
            // t_anio
            // 
            this.t_anio.Enabled = false;
            this.t_anio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_anio.Location = new System.Drawing.Point(58, 24);
            this.t_anio.Name = "t_anio";
            this.t_anio.Size = new System.Drawing.Size(74, 22);
            this.t_anio.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(17, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Año:";
            // 
            // gb_polizas
            // 
            this.gb_polizas.Controls.Add(this.GridPolizas);
            this.gb_polizas.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_polizas.Location = new System.Drawing.Point(12, 99);
            this.gb_polizas.Name = "gb_polizas";
            this.gb_polizas.Size = new System.Drawing.Size(741, 317);
            this.gb_polizas.TabIndex = 15;
            this.gb_polizas.TabStop = false;
            this.gb_polizas.Text = "Resultado";
            // 
            // GridPolizas
            // 
            this.GridPolizas.AllowUserToAddRows = false;
            this.GridPolizas.AllowUserToDeleteRows = false;
            this.GridPolizas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridPolizas.Location = new System.Drawing.Point(6, 19);
            this.GridPolizas.Name = "GridPolizas";
            this.GridPolizas.ReadOnly = true;
            this.GridPolizas.Size = new System.Drawing.Size(722, 292);
            this.GridPolizas.TabIndex = 4;
            this.GridPolizas.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridPolizas_CellDoubleClick);
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Location = new System.Drawing.Point(334, 442);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(76, 23);
            this.b_salir.TabIndex = 19;
            this.b_salir.Text = "&Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // b_modificar
            // 
            this.b_modificar.Enabled = false;
            this.b_modificar.Location = new System.Drawing.Point(18, 422);
            this.b_modificar.Name = "b_modificar";
            this.b_modificar.Size = new System.Drawing.Size(75, 23);
            this.b_modificar.TabIndex = 18;
            this.b_modificar.Text = "&Modificar";
            this.b_modificar.UseVisualStyleBackColor = true;
            this.b_modificar.Click += new System.EventHandler(this.b_modificar_Click);
            // 
            // formVerificarPolizas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(761, 483);
            this.ControlBox = false;
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_modificar);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gb_polizas);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "formVerificarPolizas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Verificar Pólizas";
            this.Load += new System.EventHandler(this.formVerificarPolizas_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gb_polizas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridPolizas)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox t_mes;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox t_anio;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gb_polizas;
        private System.Windows.Forms.DataGridView GridPolizas;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox t_tipopoliza;
        private System.Windows.Forms.Button b_salir;
        private System.Windows.Forms.Button b_modificar;
    }
}
