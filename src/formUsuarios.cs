/*
 * Maintains the usuarios table. A read-only grid lists names and types from function.inicia2, and
 * an edit panel is enabled only during add or modify. m_funcion remembers which mode Guardar
 * applies. Guardar checks the fields, encodes the password with function.Codifica, inserts or
 * updates through ejecuta2, then reloads the grid and disables the panel again. Eliminar deletes
 * the selected user after confirmation.
 */
namespace MiviTra
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class formUsuarios : Form
    {
        private IContainer components = null;
        private Button b_agregar;
        private Button b_cerrar;
        private Button b_eliminar;
        private Button b_guardar;
        private Button b_modificar;
        private ComboBox cb_tipousuario;
        private DataGridView dg_usuarios;
        private GroupBox gb_datos;
        private Label l_clave;
        private Label l_tipousuario;
        private Label l_usuario;
        private TextBox t_clave;
        private TextBox t_usuario;
        /// <summary>
        /// Holds Globales.m_agregar or m_modificar and is empty at start; it stays set after
        /// saving, but b_guardar is disabled by then.
        /// </summary>
        private string m_funcion = "";

        public formUsuarios()
        {
            this.InitializeComponent();
        }

        private void formUsuarios_Load(object sender, EventArgs e)
        {
            this.LlenaGrid();
            this.ActivarDatos(false);
        }

        private void LlenaGrid()
        {
            this.dg_usuarios.DataSource = (DataTable)function.inicia2("SELECT usuario,tipousuario FROM usuarios ORDER BY usuario", "usuarios");
            // Headers are set after every bind because the bound columns are generated and named
            // after the query fields.
            this.dg_usuarios.Columns["usuario"].HeaderText = "Usuario";
            this.dg_usuarios.Columns["tipousuario"].HeaderText = "Tipo de usuario";
        }

        /// <summary>
        /// The fields are cleared even when enabling, so callers fill them only after calling this.
        /// </summary>
        private void ActivarDatos(bool m_valor)
        {
            this.gb_datos.Enabled = m_valor;
            this.b_guardar.Enabled = m_valor;
            this.t_usuario.Text = "";
            this.t_clave.Text = "";
            this.cb_tipousuario.SelectedIndex = -1;
        }

        private void b_agregar_Click(object sender, EventArgs e)
        {
            this.m_funcion = Globales.m_agregar;
            this.ActivarDatos(true);
            this.t_usuario.Enabled = true;
            // Index 0 is ADMINISTRADOR, so a new user defaults to that type.
            this.cb_tipousuario.SelectedIndex = 0;
            this.t_usuario.Focus();
        }

        private void b_modificar_Click(object sender, EventArgs e)
        {
            if (this.dg_usuarios.CurrentRow == null)
            {
                MessageBox.Show("Error: debe seleccionar un usuario", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.m_funcion = Globales.m_modificar;
            this.ActivarDatos(true);
            this.t_usuario.Text = this.dg_usuarios.CurrentRow.Cells["usuario"].Value.ToString();
            // The stored type is selected only if it matches one of the two list items.
            this.cb_tipousuario.Text = this.dg_usuarios.CurrentRow.Cells["tipousuario"].Value.ToString();
            // The name is the key in the UPDATE's WHERE clause, so it is locked while modifying.
            this.t_usuario.Enabled = false;
            this.t_clave.Focus();
        }

        private void b_guardar_Click(object sender, EventArgs e)
        {
            // The name is trimmed but the password is not, so a password of spaces passes this
            // check.
            if (this.t_usuario.Text.Trim() == "" || this.t_clave.Text == "" || this.cb_tipousuario.Text == "")
            {
                MessageBox.Show("Error: debe especificar todos los campos", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            string m_usuario = function.FormatoCadenaSQL(this.t_usuario.Text.Trim());
            //la contraseña se guarda codificada, como la compara formAcceso
            string m_clave = function.FormatoCadenaSQL(function.Codifica(this.t_clave.Text));
            // On add, an exact-name lookup runs first; a match stops the save and leaves the panel
            // open.
            if (this.m_funcion == Globales.m_agregar)
            {
                DataTable m_existe = (DataTable)function.inicia2("SELECT * FROM usuarios WHERE usuario='" + m_usuario + "'", "usuarios");
                if (m_existe.Rows.Count != 0)
                {
                    MessageBox.Show("Error: ya existe un usuario con el nombre indicado", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                function.ejecuta2("INSERT INTO usuarios (usuario,clave,tipousuario) VALUES ('" + m_usuario + "','" + m_clave + "','" + function.FormatoCadenaSQL(this.cb_tipousuario.Text) + "')");
            }
            // Modify rewrites both the password and the type, and the password box was cleared, so
            // changing only the type still requires retyping the password.
            if (this.m_funcion == Globales.m_modificar)
            {
                function.ejecuta2("UPDATE usuarios SET clave='" + m_clave + "', tipousuario='" + function.FormatoCadenaSQL(this.cb_tipousuario.Text) + "' WHERE usuario='" + m_usuario + "'");
            }
            this.LlenaGrid();
            this.ActivarDatos(false);
        }

        private void b_eliminar_Click(object sender, EventArgs e)
        {
            if (this.dg_usuarios.CurrentRow == null)
            {
                MessageBox.Show("Error: debe seleccionar un usuario", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The raw name is shown in the prompt and escaped only for the DELETE.
            string m_usuario = this.dg_usuarios.CurrentRow.Cells["usuario"].Value.ToString();
            if (MessageBox.Show("¿Está seguro que desea eliminar el usuario '" + m_usuario + "'?", Globales.mp_titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                function.ejecuta2("DELETE FROM usuarios WHERE usuario='" + function.FormatoCadenaSQL(m_usuario) + "'");
                this.LlenaGrid();
                this.ActivarDatos(false);
            }
        }

        private void b_cerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dg_usuarios = new DataGridView();
            this.gb_datos = new GroupBox();
            this.l_usuario = new Label();
            this.l_clave = new Label();
            this.l_tipousuario = new Label();
            this.t_usuario = new TextBox();
            this.t_clave = new TextBox();
            this.cb_tipousuario = new ComboBox();
            this.b_agregar = new Button();
            this.b_modificar = new Button();
            this.b_eliminar = new Button();
            this.b_guardar = new Button();
            this.b_cerrar = new Button();
            ((ISupportInitialize)this.dg_usuarios).BeginInit();
            this.gb_datos.SuspendLayout();
            base.SuspendLayout();
            this.dg_usuarios.AllowUserToAddRows = false;
            this.dg_usuarios.AllowUserToDeleteRows = false;
            this.dg_usuarios.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dg_usuarios.Location = new Point(12, 12);
            this.dg_usuarios.MultiSelect = false;
            this.dg_usuarios.Name = "dg_usuarios";
            this.dg_usuarios.ReadOnly = true;
            this.dg_usuarios.RowHeadersVisible = false;
            this.dg_usuarios.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dg_usuarios.Size = new Size(380, 180);
            this.dg_usuarios.TabIndex = 0;
            this.l_usuario.AutoSize = true;
            this.l_usuario.Location = new Point(12, 25);
            this.l_usuario.Name = "l_usuario";
            this.l_usuario.Text = "Usuario:";
            this.t_usuario.Location = new Point(130, 22);
            this.t_usuario.MaxLength = 10;
            this.t_usuario.Name = "t_usuario";
            this.t_usuario.Size = new Size(145, 21);
            this.t_usuario.TabIndex = 0;
            this.l_clave.AutoSize = true;
            this.l_clave.Location = new Point(12, 55);
            this.l_clave.Name = "l_clave";
            this.l_clave.Text = "Contraseña:";
            this.t_clave.Location = new Point(130, 52);
            this.t_clave.MaxLength = 10;
            this.t_clave.Name = "t_clave";
            this.t_clave.PasswordChar = '*';
            this.t_clave.Size = new Size(145, 21);
            this.t_clave.TabIndex = 1;
            this.l_tipousuario.AutoSize = true;
            this.l_tipousuario.Location = new Point(12, 85);
            this.l_tipousuario.Name = "l_tipousuario";
            this.l_tipousuario.Text = "Tipo de usuario:";
            this.cb_tipousuario.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_tipousuario.Items.AddRange(new object[] { "ADMINISTRADOR", "USUARIO" });
            this.cb_tipousuario.Location = new Point(130, 82);
            this.cb_tipousuario.Name = "cb_tipousuario";
            this.cb_tipousuario.Size = new Size(145, 23);
            this.cb_tipousuario.TabIndex = 2;
            this.gb_datos.Controls.Add(this.l_usuario);
            this.gb_datos.Controls.Add(this.t_usuario);
            this.gb_datos.Controls.Add(this.l_clave);
            this.gb_datos.Controls.Add(this.t_clave);
            this.gb_datos.Controls.Add(this.l_tipousuario);
            this.gb_datos.Controls.Add(this.cb_tipousuario);
            this.gb_datos.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.gb_datos.Location = new Point(12, 200);
            this.gb_datos.Name = "gb_datos";
            this.gb_datos.Size = new Size(380, 120);
            this.gb_datos.TabIndex = 1;
            this.gb_datos.TabStop = false;
            this.gb_datos.Text = "Datos del usuario";
            this.b_agregar.Location = new Point(405, 12);
            this.b_agregar.Name = "b_agregar";
            this.b_agregar.Size = new Size(0x56, 0x17);
            this.b_agregar.TabIndex = 2;
            this.b_agregar.Text = "&Agregar";
            this.b_agregar.UseVisualStyleBackColor = true;
            this.b_agregar.Click += new EventHandler(this.b_agregar_Click);
            this.b_modificar.Location = new Point(405, 42);
            this.b_modificar.Name = "b_modificar";
            this.b_modificar.Size = new Size(0x56, 0x17);
            this.b_modificar.TabIndex = 3;
            this.b_modificar.Text = "&Modificar";
            this.b_modificar.UseVisualStyleBackColor = true;
            this.b_modificar.Click += new EventHandler(this.b_modificar_Click);
            this.b_eliminar.Location = new Point(405, 72);
            this.b_eliminar.Name = "b_eliminar";
            this.b_eliminar.Size = new Size(0x56, 0x17);
            this.b_eliminar.TabIndex = 4;
            this.b_eliminar.Text = "&Eliminar";
            this.b_eliminar.UseVisualStyleBackColor = true;
            this.b_eliminar.Click += new EventHandler(this.b_eliminar_Click);
            this.b_guardar.Location = new Point(405, 222);
            this.b_guardar.Name = "b_guardar";
            this.b_guardar.Size = new Size(0x56, 0x17);
            this.b_guardar.TabIndex = 5;
            this.b_guardar.Text = "&Guardar";
            this.b_guardar.UseVisualStyleBackColor = true;
            this.b_guardar.Click += new EventHandler(this.b_guardar_Click);
            this.b_cerrar.DialogResult = DialogResult.Cancel;
            this.b_cerrar.Location = new Point(405, 297);
            this.b_cerrar.Name = "b_cerrar";
            this.b_cerrar.Size = new Size(0x56, 0x17);
            this.b_cerrar.TabIndex = 6;
            this.b_cerrar.Text = "&Cerrar";
            this.b_cerrar.UseVisualStyleBackColor = true;
            this.b_cerrar.Click += new EventHandler(this.b_cerrar_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.b_cerrar;
            base.ClientSize = new Size(505, 335);
            base.ControlBox = false;
            base.Controls.Add(this.dg_usuarios);
            base.Controls.Add(this.gb_datos);
            base.Controls.Add(this.b_agregar);
            base.Controls.Add(this.b_modificar);
            base.Controls.Add(this.b_eliminar);
            base.Controls.Add(this.b_guardar);
            base.Controls.Add(this.b_cerrar);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Name = "formUsuarios";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Usuarios";
            base.Load += new EventHandler(this.formUsuarios_Load);
            ((ISupportInitialize)this.dg_usuarios).EndInit();
            this.gb_datos.ResumeLayout(false);
            this.gb_datos.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
