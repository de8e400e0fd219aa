namespace MiviTra
{
    partial class formRepMejores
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
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.l_nombre = new System.Windows.Forms.Label();
            this.t_totalregistros = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.t_aniofin = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.t_mesini = new System.Windows.Forms.ComboBox();
            this.t_anioini = new System.Windows.Forms.ComboBox();
            this.t_mesfin = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Location = new System.Drawing.Point(233, 205);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(75, 23);
            this.b_cancelar.TabIndex = 46;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(76, 205);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(75, 23);
            this.b_aceptar.TabIndex = 45;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.l_nombre);
            this.groupBox1.Controls.Add(this.t_totalregistros);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.t_aniofin);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.t_mesini);
            this.groupBox1.Controls.Add(this.t_anioini);
            this.groupBox1.Controls.Add(this.t_mesfin);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(361, 174);
            this.groupBox1.TabIndex = 44;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Datos del reporte";
            // 
            // l_nombre
            // 
            this.l_nombre.AutoSize = true;
            this.l_nombre.Location = new System.Drawing.Point(193, 129);
            this.l_nombre.Name = "l_nombre";
            this.l_nombre.Size = new System.Drawing.Size(49, 15);
            this.l_nombre.TabIndex = 42;
            this.l_nombre.Text = "clientes";
            // 
            // t_totalregistros
            // 
            this.t_totalregistros.Location = new System.Drawing.Point(143, 126);
            this.t_totalregistros.MaxLength = 10;
            this.t_totalregistros.Name = "t_totalregistros";
            this.t_totalregistros.Size = new System.Drawing.Size(44, 21);
            this.t_totalregistros.TabIndex = 41;
            this.t_totalregistros.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.t_totalregistros.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_totalregistros_KeyPress);
            this.t_totalregistros.Leave += new System.EventHandler(this.t_totalregistros_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 15);
            this.label1.TabIndex = 33;
            this.label1.Text = "Mes inicial:";
            // 
            // t_aniofin
            // 
            this.t_aniofin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_aniofin.FormattingEnabled = true;
            this.t_aniofin.Location = new System.Drawing.Point(259, 72);
            this.t_aniofin.Name = "t_aniofin";
            this.t_aniofin.Size = new System.Drawing.Size(89, 23);
            this.t_aniofin.TabIndex = 39;
            this.t_aniofin.SelectedIndexChanged += new System.EventHandler(this.t_aniofin_SelectedIndexChanged);
            this.t_aniofin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_aniofin_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 129);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(123, 15);
            this.label5.TabIndex = 34;
            this.label5.Text = "Mostrar los primeros:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 75);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 15);
            this.label4.TabIndex = 34;
            this.label4.Text = "Mes final:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(218, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 15);
            this.label3.TabIndex = 37;
            this.label3.Text = "Año:";
            // 
            // t_mesini
            // 
            this.t_mesini.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_mesini.FormattingEnabled = true;
            this.t_mesini.Location = new System.Drawing.Point(87, 33);
            this.t_mesini.Name = "t_mesini";
            this.t_mesini.Size = new System.Drawing.Size(110, 23);
            this.t_mesini.TabIndex = 35;
            this.t_mesini.SelectedIndexChanged += new System.EventHandler(this.t_mesini_SelectedIndexChanged);
            this.t_mesini.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_mesini_KeyPress);
            // 
            // t_anioini
            // 
            this.t_anioini.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_anioini.FormattingEnabled = true;
            this.t_anioini.Location = new System.Drawing.Point(258, 33);
            this.t_anioini.Name = "t_anioini";
            this.t_anioini.Size = new System.Drawing.Size(89, 23);
            this.t_anioini.TabIndex = 36;
            this.t_anioini.SelectedIndexChanged += new System.EventHandler(this.t_anioini_SelectedIndexChanged);
            this.t_anioini.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_anioini_KeyPress);
            // 
            // t_mesfin
            // 
            this.t_mesfin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_mesfin.FormattingEnabled = true;
            this.t_mesfin.Location = new System.Drawing.Point(88, 72);
            this.t_mesfin.Name = "t_mesfin";
            this.t_mesfin.Size = new System.Drawing.Size(110, 23);
            this.t_mesfin.TabIndex = 37;
            this.t_mesfin.SelectedIndexChanged += new System.EventHandler(this.t_mesfin_SelectedIndexChanged);
            this.t_mesfin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_mesfin_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(217, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 15);
            this.label2.TabIndex = 38;
            this.label2.Text = "Año:";
            // 
            // formRepMejores
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(388, 256);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "formRepMejores";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reporte de mejores <nombres>";
            this.Load += new System.EventHandler(this.formRepMejores_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox t_aniofin;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox t_mesini;
        private System.Windows.Forms.ComboBox t_anioini;
        private System.Windows.Forms.ComboBox t_mesfin;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label l_nombre;
        private System.Windows.Forms.TextBox t_totalregistros;
        private System.Windows.Forms.Label label5;
    }
}
