/*
 * Wraps OleDb access for the rest of the program behind static helpers that each open a fresh
 * connection from the shared CadConexion string, do their work, and close it again. Database
 * errors are caught, shown in a message box titled with Globales.mp_titulo, and reported to the
 * caller as false, null or 0 instead of an exception. Single statements go through EjecutarSql or
 * Consultar, and statements carrying file bytes go through the parameter-binding methods.
 * Multi-statement work goes through RealizarTransaccion or AgregarCfdis, which commit everything
 * or roll everything back. CadConexion must be assigned before the first call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;

namespace MiviTra
{
    class AdministradorBD
    {
        /// <summary>
        /// Connection string read by every method here; each call builds its own connection from
        /// it, so a change affects only later calls.
        /// </summary>
        public static string CadConexion = "";

        /// <summary>
        /// Returns the largest value of m_columna in m_tabla, or 0 when the table has no rows or a
        /// step fails. Table and column names are concatenated into the SQL as given. Example: if
        /// the column holds 3 and 7, the result is 7.
        /// </summary>
        static public int Maximo(string m_tabla, string m_columna)
        {
            int retorna = 0;
            string sqlconsulta = "SELECT MAX(" + m_columna + ") FROM " + m_tabla;
            OleDbConnection conexion = new OleDbConnection(CadConexion);
            OleDbCommand sql = new OleDbCommand(sqlconsulta, conexion);

            try
            {
                // Checks for rows first because MAX over an empty table returns NULL, which
                // Convert.ToInt32 can't turn into a number; skipping the query leaves retorna at
                // 0. If Consultar fails it returns null, reading Rows then throws, and the catch
                // below reports it.
                if (Consultar("SELECT * from " + m_tabla).Rows.Count != 0)
                {
                    sql.Connection.Open();
                    retorna = Convert.ToInt32(sql.ExecuteScalar());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message, Globales.mp_titulo);
            }
            finally
            {
                // Runs on every path, so the connection is released whether or not MAX ran.
                if (conexion != null)
                    conexion.Close();
            }
            return retorna;

        }
        /// <summary>
        /// Runs one statement that returns no rows and reports true on success, or false after
        /// showing the error.
        /// </summary>
        static public bool EjecutarSql(string m_sql)
        {
            OleDbConnection conexion = new OleDbConnection(CadConexion);
            OleDbCommand comando = new OleDbCommand(m_sql, conexion);

            try
            {
                comando.Connection.Open();
                comando.ExecuteNonQuery();
                conexion.Close();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message, Globales.mp_titulo);
                if (conexion != null)
                    conexion.Close();
                return false;
            }
        }

        /// <summary>
        /// Fills a new DataTable with the rows of m_sql. On any error it shows the message and
        /// returns null, so callers must check for null before reading Rows.
        /// </summary>
        static public DataTable Consultar(string m_sql)
        {
            OleDbConnection conexion = new OleDbConnection(CadConexion);

            try
            {
                conexion.Open();
                OleDbDataAdapter dataadapter = new OleDbDataAdapter(m_sql, conexion);
                DataTable dataconsultada = new DataTable();
                dataadapter.Fill(dataconsultada);
                conexion.Close();
                return dataconsultada;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message, Globales.mp_titulo);
                if (conexion != null)
                    conexion.Close();
                return null;
            }
        }

        /// <summary>
        /// Runs every statement of m_sqls in order inside one transaction, so they are committed
        /// together; if any one throws, the whole batch is rolled back and false is returned. An
        /// empty array commits an empty transaction and returns true.
        /// </summary>
        static public bool RealizarTransaccion(string[] m_sqls)
        {
            OleDbConnection conexion = new OleDbConnection(CadConexion);
            OleDbCommand comando = new OleDbCommand();
            OleDbTransaction transaccion = null;

            try
            {
                conexion.Open();
                transaccion = conexion.BeginTransaction();
                comando.Connection = conexion;
                comando.Transaction = transaccion;

                for (int a = 0; a < m_sqls.Length; a++)
                {
                    comando.CommandText = m_sqls[a];
                    comando.ExecuteNonQuery();
                }
                transaccion.Commit();
                conexion.Close();
                return true;
            }
            catch (Exception ex)
            {
                // transaccion is still null when Open or BeginTransaction failed, and then there
                // is nothing to roll back.
                if (transaccion != null)
                    transaccion.Rollback();
                MessageBox.Show("Error: " + ex.Message, Globales.mp_titulo);
                if (conexion != null)
                    conexion.Close();
                return false;
            }
        }

        /// <summary>
        /// OleDb binds parameters by position, not by name, so m_sql must hold one ? placeholder
        /// where the file bytes go. A null array stores a database NULL instead.
        /// </summary>
        static public bool InsertarCFDI(string m_sql, byte[] m_pdf)
        {
            OleDbConnection conexion = new OleDbConnection(CadConexion);
            OleDbCommand comando = new OleDbCommand(m_sql, conexion);
            if (m_pdf != null)
            {
                comando.Parameters.AddWithValue("foto", m_pdf);
            }
            else
                comando.Parameters.AddWithValue("foto", DBNull.Value);

            try
            {
                comando.Connection.Open();
                comando.ExecuteNonQuery();
                conexion.Close();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message, Globales.mp_titulo);
                if (conexion != null)
                    conexion.Close();
                return false;
            }
        }

        /// <summary>
        /// Binds the bytes the same way as InsertarCFDI, but catches only OleDbException; any other
        /// exception reaches the caller.
        /// </summary>
        static public bool ModificarCFDI(string m_sql, byte[] m_pdf)
        {
            OleDbConnection conexion = new OleDbConnection(AdministradorBD.CadConexion);
            OleDbCommand comando = new OleDbCommand(m_sql, conexion);

            if (m_pdf != null)
            {
                comando.Parameters.AddWithValue("archivo", m_pdf);
            }
            else
                comando.Parameters.AddWithValue("archivo", DBNull.Value);
            try
            {
                comando.Connection.Open();
                comando.ExecuteNonQuery();
                conexion.Close();
                return true;
            }
            catch (OleDbException ex)
            {
                MessageBox.Show("Error: " + ex.Message, Globales.mp_titulo);
                if (conexion != null)
                    conexion.Close();
                return false;
            }
        }

        /// <summary>
        /// Binds two positional parameters, certificate bytes first and key bytes second, so the ?
        /// placeholders in m_sql must appear in that order. A null array is stored as NULL. Only
        /// OleDbException is caught.
        /// </summary>
        static public bool GuardarDatosEmpresa(string m_sql, Byte[] m_archivocer, Byte[] m_archivokey)
        {
            OleDbConnection conexion = new OleDbConnection(AdministradorBD.CadConexion);
            OleDbCommand comando = new OleDbCommand(m_sql, conexion);

            if (m_archivocer != null)
            {
                comando.Parameters.AddWithValue("parametrocer", m_archivocer);
            }
            else
                comando.Parameters.AddWithValue("parametrocer", DBNull.Value);


            if (m_archivokey != null)
            {
                comando.Parameters.AddWithValue("parametrokey", m_archivokey);
            }
            else
                comando.Parameters.AddWithValue("parametrokey", DBNull.Value);

           
            try
            {
                comando.Connection.Open();
                comando.ExecuteNonQuery();
                conexion.Close();
                return true;
            }
            catch (OleDbException ex)
            {
                MessageBox.Show("Error: " + ex.Message, Globales.mp_titulo);
                if (conexion != null)
                    conexion.Close();
                return false;
            }
        }
       /// <summary>
       /// Inserts into cfdi each CFDI whose uuid isn't already stored, all inside one transaction:
       /// either every new row is committed or, on any error, none is. Null fields are written as
       /// empty strings.
       /// </summary>
       static public int AgregarCfdis(List<CFDI> m_listarecibida)
       {
           OleDbConnection conexion = new OleDbConnection(AdministradorBD.CadConexion);
           OleDbCommand comando = new OleDbCommand();
           OleDbDataAdapter adaptador = new OleDbDataAdapter();
           OleDbTransaction transaccion = null;
           try
           {
               conexion.Open();
               transaccion = conexion.BeginTransaction();
               comando.Connection = conexion;
               comando.Transaction = transaccion;

               // One command object serves both the lookup and the insert, so its parameter list
               // is cleared before each new command text; otherwise earlier values would bind to
               // the new placeholders.
               for (int i = 0; i < m_listarecibida.Count; i++)
               {
                   comando.CommandText = "SELECT * from cfdi where uuid=?";
                   comando.Parameters.Clear();
                   comando.Parameters.AddWithValue("uuid", m_listarecibida[i].uuid ?? "");
                   adaptador.SelectCommand = comando;
                   DataTable tabla=new DataTable();
                   adaptador.Fill(tabla);
                   // A uuid that is already stored is skipped, not duplicated. Example: a list of
                   // three where one uuid is already in cfdi inserts two rows.
                   if (tabla.Rows.Count == 0)
                   {
                       // Parameters are added in the same order as the column list, because the ?
                       // placeholders are matched by position.
                       comando.CommandText = "INSERT INTO cfdi(rfcemisor,rfcreceptor,folio,serie,fecha,total,uuid,xml,tipo) VALUES (?,?,?,?,?,?,?,?,?)";
                       comando.Parameters.Clear();
                       comando.Parameters.AddWithValue("rfcemisor", m_listarecibida[i].rfcemisor ?? "");
                       comando.Parameters.AddWithValue("rfcreceptor", m_listarecibida[i].rfcreceptor ?? "");
                       comando.Parameters.AddWithValue("folio", m_listarecibida[i].folio ?? "");
                       comando.Parameters.AddWithValue("serie", m_listarecibida[i].serie ?? "");
                       comando.Parameters.AddWithValue("fecha", m_listarecibida[i].fecha ?? "");
                       comando.Parameters.AddWithValue("total", m_listarecibida[i].total ?? "");
                       comando.Parameters.AddWithValue("uuid", m_listarecibida[i].uuid ?? "");
                       comando.Parameters.AddWithValue("xml", m_listarecibida[i].xml ?? "");
                       comando.Parameters.AddWithValue("tipo", m_listarecibida[i].tipo ?? "");
                       comando.ExecuteNonQuery();
                   }
               }
               transaccion.Commit();
               conexion.Close();
           }
           catch (Exception ex)
           {
               // Undoes every insert made in this call before the error is shown.
               if (transaccion != null)
                   transaccion.Rollback();
               MessageBox.Show("Error: " + ex.Message, Globales.mp_titulo);
               if (conexion != null)
                   conexion.Close();
               
           }
           return 0;
       }

    }
}
