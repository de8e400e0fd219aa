/*
 * Login dialog that checks a user name and password against the usuarios table as it closes.
 * Validation runs in FormClosing, not in the button handlers. The OK result from Aceptar can keep
 * the dialog open, turn into Cancel on bad credentials, or stay OK after the user's name and type
 * are stored in Globales.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MiviTra
{
    public class formAcceso : Form
    {
        public bool Supervisor { set { mp_supervisor = value; } }
        private bool mp_supervisor = false;
        private System.ComponentModel.IContainer components = null;
        public formAcceso()
        {
            InitializeComponent();
        }

        private void formAcceso_Load(object sender, EventArgs e)
        {
           
        }

        private void formAcceso_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OK with an empty field cancels the close, so the dialog stays open for another try.
            if(DialogResult == DialogResult.OK && (t_password.Text.Length == 0 || t_usuario.Text.Length == 0))
            {
                MessageBox.Show("Ningún campo debe ser un campo vacio.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Cancel = true;
            }
            else if(DialogResult != DialogResult.Cancel)
            {
                // Single quotes are doubled so the typed name stays one SQL string literal; for
                // example O'Neil becomes O''Neil.
                DataTable usr = (DataTable)function.inicia2("SELECT * FROM usuarios WHERE usuario = '" + t_usuario.Text.Replace("'", "''") + "'", "usuarios");

                if (usr.Rows.Count == 0)
                {
                    MessageBox.Show("El usuario no es válido.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Setting Cancel lets the dialog close but tells the caller the login failed.
                    DialogResult = DialogResult.Cancel;
                }
                else if (usr.Rows[0]["clave"].ToString() != function.Codifica(t_password.Text))
                {
                    MessageBox.Show("La contraseña del usuario es incorrecta.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult = DialogResult.Cancel;
                }
                
                else
                {
                    // These globals are written only when both checks pass.
                    Globales.mp_usuario = usr.Rows[0]["usuario"].ToString();
                    Globales.mp_tipousuario = usr.Rows[0]["tipousuario"].ToString();
                    
                }
            }
            
        }

        private void t_usuario_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter here moves to the password box, and Enter there moves focus to Aceptar, so a
            // further Enter presses it.
            if (e.KeyChar == Globales.ENTER)
                t_password.Focus();
        }

        private void t_password_TextChanged(object sender, EventArgs e)
        {

        }

        private void t_password_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Globales.ENTER)
                b_aceptar.Focus();
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {

        }


        #region Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.t_password = new System.Windows.Forms.TextBox();
            this.t_usuario = new System.Windows.Forms.TextBox();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.l_contrasenia = new System.Windows.Forms.Label();
            this.l_usuario = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // t_password
            // 
            this.t_password.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_password.Location = new System.Drawing.Point(135, 61);
            this.t_password.MaxLength = 10;
            this.t_password.Name = "t_password";
            this.t_password.PasswordChar = '*';
            this.t_password.Size = new System.Drawing.Size(145, 21);
            this.t_password.TabIndex = 16;
            this.t_password.TextChanged += new System.EventHandler(this.t_password_TextChanged);
            this.t_password.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_password_KeyPress);
            // 
            // t_usuario
            // 
            this.t_usuario.AllowDrop = true;
            this.t_usuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_usuario.Location = new System.Drawing.Point(135, 31);
            this.t_usuario.MaxLength = 10;
            this.t_usuario.Name = "t_usuario";
            this.t_usuario.Size = new System.Drawing.Size(145, 21);
            this.t_usuario.TabIndex = 15;
            this.t_usuario.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_usuario_KeyPress);
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Location = new System.Drawing.Point(191, 118);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(75, 23);
            this.b_cancelar.TabIndex = 18;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            // 
            // b_aceptar
            // 
            this.b_aceptar.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.b_aceptar.Location = new System.Drawing.Point(64, 118);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(75, 23);
            this.b_aceptar.TabIndex = 17;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // l_contrasenia
            // 
            this.l_contrasenia.AutoSize = true;
            this.l_contrasenia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_contrasenia.Location = new System.Drawing.Point(26, 64);
            this.l_contrasenia.Name = "l_contrasenia";
            this.l_contrasenia.Size = new System.Drawing.Size(70, 15);
            this.l_contrasenia.TabIndex = 20;
            this.l_contrasenia.Text = "Contraseña";
            // 
            // l_usuario
            // 
            this.l_usuario.AutoSize = true;
            this.l_usuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_usuario.Location = new System.Drawing.Point(26, 31);
            this.l_usuario.Name = "l_usuario";
            this.l_usuario.Size = new System.Drawing.Size(50, 15);
            this.l_usuario.TabIndex = 19;
            this.l_usuario.Text = "Usuario";
            // 
            // formAcceso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(322, 153);
            this.ControlBox = false;
            this.Controls.Add(this.t_password);
            this.Controls.Add(this.t_usuario);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.l_contrasenia);
            this.Controls.Add(this.l_usuario);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "formAcceso";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Control de acceso";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formAcceso_FormClosing);
            this.Load += new System.EventHandler(this.formAcceso_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public TextBox t_password;
        public TextBox t_usuario;
        private Button b_cancelar;
        private Button b_aceptar;
        private Label l_contrasenia;
        private Label l_usuario;

        #endregion
    }
}
