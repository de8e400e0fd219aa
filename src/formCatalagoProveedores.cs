/*
 * Shows the proveedores table in a read-only grid and lets the user add, modify or delete
 * suppliers. Loading creates the grid columns first and then binds the query result; every change
 * reuses that same refresh. Add and modify both open formAgregarProveedor with a mode flag in
 * m_funcion and refresh only when that dialog returns OK. Delete asks for confirmation, runs a
 * DELETE by clave and refreshes.
 */
namespace MiviTra
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class formCatalagoProveedores : Form
    {
        private IContainer components = null;
        private DataGridView GridProveedores;
        private Button b_agregar;
        private Button b_modificar;
        private Button b_eliminar;
        private Button b_salir;

        public formCatalagoProveedores()
        {
            this.InitializeComponent();
        }

        private void formCatalagoProveedores_Load(object sender, EventArgs e)
        {
            this.crea_columnas();
            this.ListaProveedores();
        }

        private void crea_columnas()
        {
            this.GridProveedores.RowHeadersVisible = false;
            this.AgregarColumna("clave", "Clave", 60);
            this.AgregarColumna("nombre", "Nombre", 220);
            this.AgregarColumna("rfc", "R.F.C.", 100);
            this.AgregarColumna("curp", "CURP", 130);
            this.AgregarColumna("direccion", "Dirección", 200);
            this.AgregarColumna("localidad", "Localidad", 110);
            this.AgregarColumna("estado", "Estado", 100);
        }

        /// <summary>
        /// Name and DataPropertyName are both the field name, so the column binds to the same-named
        /// query field and the handlers can read cells as Cells["clave"].
        /// </summary>
        private void AgregarColumna(string m_nombre, string m_encabezado, int m_ancho)
        {
            var columna = new DataGridViewTextBoxColumn();
            columna.Name = m_nombre;
            columna.DataPropertyName = m_nombre;
            columna.HeaderText = m_encabezado;
            columna.Width = m_ancho;
            this.GridProveedores.Columns.Add(columna);
        }

        private void ListaProveedores()
        {
            // Rebinding replaces the whole list with a fresh query, ordered by clave.
            this.GridProveedores.DataSource = (DataTable)function.inicia("SELECT clave,nombre,rfc,curp,direccion,localidad,estado FROM proveedores ORDER BY clave", Globales.m_proveedores);
            // Modify and delete stay disabled on an empty list because both handlers read
            // CurrentRow.
            this.b_modificar.Enabled = this.b_eliminar.Enabled = this.GridProveedores.Rows.Count != 0;
        }

        private void b_agregar_Click(object sender, EventArgs e)
        {
            var forma = new formAgregarProveedor();
            forma.m_funcion = Globales.m_agregar;
            // The list is reloaded only when the dialog reports OK, so a cancelled add leaves the
            // grid as it was.
            if (forma.ShowDialog() == DialogResult.OK)
            {
                this.ListaProveedores();
            }
        }

        private void b_modificar_Click(object sender, EventArgs e)
        {
            // The current row is the single full-row selection; a null database value becomes an
            // empty string through ToString.
            DataGridViewRow m_renglon = this.GridProveedores.CurrentRow;
            var forma = new formAgregarProveedor();
            forma.m_funcion = Globales.m_modificar;
            forma.m_clave = m_renglon.Cells["clave"].Value.ToString();
            forma.m_nombre = m_renglon.Cells["nombre"].Value.ToString();
            forma.m_rfc = m_renglon.Cells["rfc"].Value.ToString();
            forma.m_curp = m_renglon.Cells["curp"].Value.ToString();
            forma.m_direccion = m_renglon.Cells["direccion"].Value.ToString();
            forma.m_localidad = m_renglon.Cells["localidad"].Value.ToString();
            forma.m_estado = m_renglon.Cells["estado"].Value.ToString();
            if (forma.ShowDialog() == DialogResult.OK)
            {
                this.ListaProveedores();
            }
        }

        private void b_eliminar_Click(object sender, EventArgs e)
        {
            string m_clave = this.GridProveedores.CurrentRow.Cells["clave"].Value.ToString();
            if (MessageBox.Show("¿Está seguro que desea eliminar el proveedor " + m_clave + "?", Globales.mp_titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                AdministradorBD.EjecutarSql("DELETE FROM proveedores WHERE clave=" + m_clave);
                // Reloading refreshes the grid and disables modify and delete if the last supplier
                // was removed.
                this.ListaProveedores();
            }
        }

        private void GridProveedores_DoubleClick(object sender, EventArgs e)
        {
            // The row check keeps the modify handler from reading CurrentRow on an empty grid.
            if (this.GridProveedores.Rows.Count != 0)
            {
                this.b_modificar_Click(sender, e);
            }
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            // Esc also reaches this handler, since this button is the form's CancelButton.
            this.Close();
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
            this.GridProveedores = new DataGridView();
            this.b_agregar = new Button();
            this.b_modificar = new Button();
            this.b_eliminar = new Button();
            this.b_salir = new Button();
            ((ISupportInitialize)this.GridProveedores).BeginInit();
            base.SuspendLayout();
            this.GridProveedores.AllowUserToAddRows = false;
            this.GridProveedores.AllowUserToDeleteRows = false;
            this.GridProveedores.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridProveedores.Location = new Point(12, 12);
            this.GridProveedores.MultiSelect = false;
            this.GridProveedores.Name = "GridProveedores";
            this.GridProveedores.ReadOnly = true;
            this.GridProveedores.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.GridProveedores.Size = new Size(940, 380);
            this.GridProveedores.TabIndex = 0;
            this.GridProveedores.DoubleClick += new EventHandler(this.GridProveedores_DoubleClick);
            this.b_agregar.Location = new Point(12, 405);
            this.b_agregar.Name = "b_agregar";
            this.b_agregar.Size = new Size(75, 23);
            this.b_agregar.TabIndex = 1;
            this.b_agregar.Text = "&Agregar";
            this.b_agregar.UseVisualStyleBackColor = true;
            this.b_agregar.Click += new EventHandler(this.b_agregar_Click);
            this.b_modificar.Location = new Point(93, 405);
            this.b_modificar.Name = "b_modificar";
            this.b_modificar.Size = new Size(75, 23);
            this.b_modificar.TabIndex = 2;
            this.b_modificar.Text = "&Modificar";
            this.b_modificar.UseVisualStyleBackColor = true;
            this.b_modificar.Click += new EventHandler(this.b_modificar_Click);
            this.b_eliminar.Location = new Point(174, 405);
            this.b_eliminar.Name = "b_eliminar";
            this.b_eliminar.Size = new Size(75, 23);
            this.b_eliminar.TabIndex = 3;
            this.b_eliminar.Text = "&Eliminar";
            this.b_eliminar.UseVisualStyleBackColor = true;
            this.b_eliminar.Click += new EventHandler(this.b_eliminar_Click);
            this.b_salir.DialogResult = DialogResult.Cancel;
            this.b_salir.Location = new Point(877, 405);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new Size(75, 23);
            this.b_salir.TabIndex = 4;
            this.b_salir.Text = "&Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new EventHandler(this.b_salir_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.b_salir;
            base.ClientSize = new Size(964, 475);
            base.ControlBox = false;
            base.Controls.Add(this.GridProveedores);
            base.Controls.Add(this.b_agregar);
            base.Controls.Add(this.b_modificar);
            base.Controls.Add(this.b_eliminar);
            base.Controls.Add(this.b_salir);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Name = "formCatalagoProveedores";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Catálogo de proveedores";
            base.Load += new EventHandler(this.formCatalagoProveedores_Load);
            ((ISupportInitialize)this.GridProveedores).EndInit();
            base.ResumeLayout(false);
        }
    }
}
