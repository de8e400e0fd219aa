/*
 * Implements a modal file picker that browses the local machine through a grid and returns the
 * chosen file's path. On load it shows a root view labelled "Equipo" with five shortcut folders
 * and the fixed and removable drives. Double-clicking folders walks into them through Listar,
 * which refills the grid. A stack of visited directory paths records where the user is, and the
 * back button pops it. The read-only text box holds the listed directory, and file paths are built
 * by appending a row's name to that text. Callers set the public fields before showing the form
 * and read the selected path and list after it returns OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.IO;
using System.Management;

namespace MiviTra
{
    public partial class formExploradorArchivos : Form
    {
        /// <summary>
        /// Each entry is a directory path ending in a backslash, and the top entry is the directory
        /// on screen. An empty stack means the root "Equipo" view is showing, which the
        /// double-click and back handlers check through Count.
        /// </summary>
        private Stack<string> m_pilanavegacion = new Stack<string>();
        private string m_directorioactual = "";
        public string m_ruta = "";
        /// <summary>
        /// Full path of the chosen file, read by the caller after DialogResult is OK; a grid click
        /// also sets it while previewing.
        /// </summary>
        public string m_rutaarchivoseleccionado = "";
        /// <summary>
        /// Only ever appended to, so paths from earlier selections stay unless the caller clears
        /// the list.
        /// </summary>
        public List<string> m_nombrearchivos = new List<string>();
        public bool m_esimagen = true;
        /// <summary>
        /// Compared case-insensitively with FileInfo.Extension, which includes the dot, so entries
        /// take the form ".png". An empty list lists every visible file, and a file matching
        /// several entries gets one row per match.
        /// </summary>
        public List<string> m_extensiones = new List<string>();

        public formExploradorArchivos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Accepts only rows whose hidden "tipo" cell is "A" (file); folder and drive rows leave
        /// the form open. The path is the text box contents plus the row name, which depends on
        /// Listar having put a backslash-terminated directory in the text box.
        /// </summary>
        private void b_carpeta_Click(object sender, EventArgs e)
        {
            if (GridDirectorio.Rows.Count > 0)
            {
                // The designer sets MultiSelect to false, so the single-row branch below is the
                // one that runs with the current layout.
                if (GridDirectorio.MultiSelect)
                {
                    DataGridViewSelectedRowCollection m_filas = null;
                    m_filas = GridDirectorio.SelectedRows;
                    if (m_filas != null)
                    {
                        foreach (DataGridViewRow m_fila in m_filas)
                        {
                            if(m_fila.Cells["tipo"].Value.ToString() == "A")
                            {
                                m_rutaarchivoseleccionado = t_directorioactual.Text + m_fila.Cells["nombre"].Value.ToString();
                                m_nombrearchivos.Add(m_rutaarchivoseleccionado);
                            }
                        }
                        if (m_nombrearchivos.Count > 0)
                        {
                            // With several files selected, the single-path result is the first one
                            // collected.
                            m_rutaarchivoseleccionado = m_nombrearchivos[0];
                            DialogResult = System.Windows.Forms.DialogResult.OK;
                            this.Close();
                        }
                    }
                }
                else
                {
                    if (GridDirectorio.CurrentRow.Cells["tipo"].Value.ToString() == "A")
                    {
                        m_rutaarchivoseleccionado = t_directorioactual.Text + GridDirectorio.CurrentRow.Cells["nombre"].Value.ToString();
                        m_nombrearchivos.Add(m_rutaarchivoseleccionado);
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                        this.Close();
                    }
                }
            }
        }


        private void b_cancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void GridImagenes_DoubleClick(object sender, EventArgs e)
        {
            if (GridDirectorio.Rows.Count > 0)
            {
                DataGridViewRow m_fila = null;
                m_fila = GridDirectorio.CurrentRow;
                m_rutaarchivoseleccionado = m_ruta + m_fila.Cells["nombre"].Value.ToString();
                DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();

            }
        }

        /// <summary>
        /// Preview visibility has to be set here from m_esimagen, since callers assign that field
        /// after construction but before the form is shown.
        /// </summary>
        private void formImagen_Load(object sender, EventArgs e)
        {
            if(m_esimagen)
                pb_imagenactual.Visible = true;
            else
                pb_imagenactual.Visible = false;
            this.ListaEquipo();
        }

        private void GridImagenes_CurrentCellChanged(object sender, EventArgs e)
        {   
        }

        private bool CargarImagen(string m_ruta)
        {
            bool m_retorno = false;
            try
            {
                if (File.Exists(m_ruta))
                {
                    // The previous image is disposed before it is replaced, because Image.FromFile
                    // keeps its source file open until disposal.
                    if (pb_imagenactual.Image != null) pb_imagenactual.Image.Dispose();
                    pb_imagenactual.Image = Image.FromFile(m_ruta);
                    pb_imagenactual.SizeMode = PictureBoxSizeMode.StretchImage;
                }
                else
                {
                    MessageBox.Show("No se puede encontrar el archivo especificado.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            
            return m_retorno;
        }

        /// <summary>
        /// Previews only file rows whose extension is one of the five listed image types, and
        /// clears the preview for any other file. Folder and drive rows leave the current preview
        /// unchanged.
        /// </summary>
        private void GridImagenes_Click(object sender, EventArgs e)
        {
            if (m_esimagen)
            {
                if (GridDirectorio.Rows.Count > 0)
                {
                    DataGridViewRow m_fila = null;
                    m_fila = GridDirectorio.CurrentRow;
                    if (m_fila.Cells["tipo"].Value.ToString() == "A")
                    {
                        m_rutaarchivoseleccionado = t_directorioactual.Text + m_fila.Cells["nombre"].Value.ToString();
                        FileInfo m_info = new FileInfo(m_rutaarchivoseleccionado);
                        if (m_info.Extension.ToLower() == ".jpg" || 
                            m_info.Extension.ToLower() == ".jpeg" ||
                            m_info.Extension.ToLower() == ".png" ||
                            m_info.Extension.ToLower() == ".bmp" ||
                            m_info.Extension.ToLower() == ".gif")
                            this.CargarImagen(m_rutaarchivoseleccionado);
                        else
                            pb_imagenactual.Image = null;
                    }
                }
            }
        }

        /// <summary>
        /// At the root view the row name is translated to a real path. For example, "Documentos"
        /// becomes the Personal folder path with a trailing backslash, and a drive row such as
        /// "C:\" is used as it is. Deeper down, a folder named "Fotos" under "C:\Datos\" gives
        /// "C:\Datos\Fotos\". A path is pushed only when Listar succeeds, so a folder that cannot
        /// be read leaves both the stack and the grid as they were.
        /// </summary>
        private void GridImagenes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            string m_direccion = "";
            if (GridDirectorio.Rows.Count == 0)
                return;
            if (m_pilanavegacion.Count == 0)
            {
                m_direccion = GridDirectorio.CurrentRow.Cells["nombre"].Value.ToString();
                if (m_direccion == "Escritorio")
                    m_direccion = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + @"\";
                if (m_direccion == "Documentos")
                    m_direccion = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\";
                if (m_direccion == "Musica")
                    m_direccion = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic) + @"\";
                if (m_direccion == "Imagenes")
                    m_direccion = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + @"\";
                if (m_direccion == "Videos")
                    m_direccion = Environment.GetFolderPath(Environment.SpecialFolder.MyVideos) + @"\";

                if (this.Listar(m_direccion) == true)
                {
                    m_pilanavegacion.Push(m_direccion);
                }
            }
            else
            {
                // A file row is handled the same way as the select button: the form closes with
                // OK. Because the row still reads "A", the folder branch below is skipped.
                if(GridDirectorio.CurrentRow.Cells["tipo"].Value.ToString() == "A")
                {
                    b_carpeta_Click(sender, e);
                }
                if (GridDirectorio.CurrentRow.Cells["tipo"].Value.ToString() == "F")
                {
                    m_direccion = m_pilanavegacion.Peek() + GridDirectorio.CurrentRow.Cells["nombre"].Value.ToString() + @"\";
                    if (this.Listar(m_direccion) == true)
                    {
                        m_pilanavegacion.Push(m_direccion);
                    }
                }
            }
        }

        /// <summary>
        /// Removing the top entry exposes the parent directory, which is listed again. When the
        /// stack empties, the root view is rebuilt and the text box reset to "Equipo".
        /// </summary>
        private void b_atras_Click(object sender, EventArgs e)
        {
            if (m_pilanavegacion.Count > 0)
            {
                m_pilanavegacion.Pop();
                if (m_pilanavegacion.Count == 0)
                {
                    this.ListaEquipo();
                    // Set after ListaEquipo because that method changes only the grid, not the
                    // text box.
                    t_directorioactual.Text = "Equipo";
                }
                else
                {
                    this.Listar(m_pilanavegacion.Peek());
                }
            }
            else
                t_directorioactual.Text = "Equipo";
        }

        /// <summary>
        /// Row types are "F" for the five shortcut folders, "D" for fixed drives and "E" for
        /// removable drives. Drives of any other type are not shown. At the root, the double-click
        /// handler tells rows apart by name rather than by type.
        /// </summary>
        private bool ListaEquipo()
        {
            try
            {
                GridDirectorio.Rows.Clear();
                DriveInfo[] m_discos = DriveInfo.GetDrives();
                m_directorioactual = "";
                GridDirectorio.Rows.Add(MiviTra.Properties.Resources.folder1, "Escritorio", "F");
                GridDirectorio.Rows.Add(MiviTra.Properties.Resources.folder1, "Documentos", "F");
                GridDirectorio.Rows.Add(MiviTra.Properties.Resources.folder1, "Imagenes", "F");
                GridDirectorio.Rows.Add(MiviTra.Properties.Resources.folder1, "Musica", "F");
                GridDirectorio.Rows.Add(MiviTra.Properties.Resources.folder1, "Videos", "F");
                foreach (DriveInfo m_disco in m_discos)
                {
                    if (m_disco.DriveType == DriveType.Fixed)
                    {
                        GridDirectorio.Rows.Add(MiviTra.Properties.Resources.imageres_dll_I001d_0409, m_disco.Name,"D");
                    }
                    if (m_disco.DriveType == DriveType.Removable)
                    {
                        GridDirectorio.Rows.Add(MiviTra.Properties.Resources.Install, m_disco.Name,"E");
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns false, after showing the exception message, when the directory cannot be read.
        /// </summary>
        private bool Listar(string m_ruta)
        {
            try
            {
                DirectoryInfo m_directorio = new DirectoryInfo(m_ruta);
                // Both listings are fetched before the grid is cleared, so a failure here, such as
                // access being denied, keeps the previous listing on screen.
                DirectoryInfo[] m_subdirectorios = m_directorio.GetDirectories();
                FileInfo[] m_archivos = m_directorio.GetFiles();
                GridDirectorio.Rows.Clear();
                foreach (DirectoryInfo archivo in m_subdirectorios)
                {
                    // Hidden folders and hidden files are left out of the listing.
                    if (!archivo.Attributes.HasFlag(FileAttributes.Hidden))
                        GridDirectorio.Rows.Add(MiviTra.Properties.Resources.folder1, archivo.Name,"F");
                }
                foreach (FileInfo archivo in m_archivos)
                {
                    if (!archivo.Attributes.HasFlag(FileAttributes.Hidden))
                    {
                        // The icon is extracted even for files that the extension filter below
                        // then drops.
                        Icon m_icono = Icon.ExtractAssociatedIcon(archivo.FullName);
                        if (m_extensiones.Count > 0)
                        {
                            foreach (string m_extension in m_extensiones)
                            {
                                if (string.Equals(archivo.Extension, m_extension, StringComparison.OrdinalIgnoreCase))
                                {
                                    GridDirectorio.Rows.Add(m_icono.ToBitmap(), archivo.Name, "A");
                                }
                            }
                        }
                        else
                        {
                            GridDirectorio.Rows.Add(m_icono.ToBitmap(), archivo.Name,"A");
                        }
                    }
                }
                // The text box holds the listed path, which must end in a backslash because
                // selection builds file paths by appending names to it.
                t_directorioactual.Text = m_ruta;
                if (t_directorioactual.Text == "")
                    t_directorioactual.Text = "Equipo";
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
            
        }

    }
}
