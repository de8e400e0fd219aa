/*
 * Groups several SQL statements into one OleDb transaction on a single connection shared by the
 * class's methods, so they commit or roll back together. BeginTransaction must run first: it
 * points the shared connection at AdministradorBD.CadConexion, opens it and starts the
 * transaction. The command and select methods then run on that connection and transaction. On
 * failure they show the error in a message box, roll back (which sets m_cancelada and closes the
 * connection) and return false or null. CommitTransaction ends a successful sequence, while
 * ModificarCFDI runs on its own connection outside the shared transaction.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

namespace MiviTra
{
    public class TransactionGlobal
    {
        /// <summary>
        /// Assigned by BeginTransaction and attached to every transactional command; null until
        /// BeginTransaction succeeds.
        /// </summary>
        public OleDbTransaction m_transaccion;
        /// <summary>
        /// Set to true by RollbackTransaction and reset to false by BeginTransaction, so callers
        /// can see that a failed step already cancelled the sequence.
        /// </summary>
        public bool m_cancelada;
        /// <summary>
        /// Read by ModificarCFDI and InsertarCFDI to build their own connections, not by the shared
        /// transaction.
        /// </summary>
        public string CadConexion = "";
        /// <summary>
        /// One connection reused by every transaction; BeginTransaction reassigns its connection
        /// string each time.
        /// </summary>
        public OleDbConnection m_conexiontransaccion = new OleDbConnection();


        public bool BeginTransaction()
        {
            m_conexiontransaccion.ConnectionString = AdministradorBD.CadConexion;
            try
            {
                // Opens only when not already open, so an open connection is reused.
                if (m_conexiontransaccion.State != System.Data.ConnectionState.Open)
                {
                    m_conexiontransaccion.Open();
                }
                // ReadUncommitted lets statements inside this transaction read rows other
                // transactions have not yet committed.
                m_transaccion = m_conexiontransaccion.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
                m_cancelada = false;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Closing here lets the next BeginTransaction start from a closed connection.
                m_conexiontransaccion.Close();
                return false;
            }
        }

        /// <summary>
        /// OleDb binds parameters by position, so the SQL needs one ? placeholder, which receives
        /// the file bytes or DBNull when m_pdf is null.
        /// </summary>
        public bool InsertarCFDI(string m_sql, byte[] m_pdf)
        {
            OleDbConnection conexion = new OleDbConnection(CadConexion);
            OleDbCommand comando = new OleDbCommand(m_sql);
            comando.Connection = m_conexiontransaccion;
            comando.Transaction = m_transaccion;

            if (m_pdf != null)
            {
                comando.Parameters.AddWithValue("archivo", m_pdf);
            }
            else
                comando.Parameters.AddWithValue("archivo", DBNull.Value);

            try
            {
                comando.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The rollback ends the whole sequence, so the caller should stop after a false
                // result.
                RollbackTransaction();
                return false;
            }
        }


        /// <summary>
        /// Executes and commits immediately on a separate connection, independent of any open
        /// transaction; only OleDbException is caught, so other exceptions reach the caller.
        /// </summary>
        public bool ModificarCFDI(string m_sql, byte[] m_pdf)
        {
            OleDbConnection conexion = new OleDbConnection(CadConexion);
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

        public bool EjecutaCommandTransaction(string m_sql)
        {
            OleDbCommand comando = new OleDbCommand();
            comando.Connection = m_conexiontransaccion;
            comando.Transaction = m_transaccion;
            try
            {
                comando.CommandText = m_sql;
                comando.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                RollbackTransaction();
                return false;
            }
        }

        /// <summary>
        /// Returns the filled table renamed to m_tabla, or null after an error and rollback.
        /// </summary>
        public DataTable EjecutaSelectTransaction(string m_sql, string m_tabla)
        {
            DataTable tabla = new DataTable();
            OleDbCommand comando = new OleDbCommand();
            comando.Connection = m_conexiontransaccion;
            comando.Transaction = m_transaccion;

            try
            {
                comando.CommandText = m_sql;
                
                OleDbDataAdapter adaptador = new OleDbDataAdapter();
                adaptador.SelectCommand = comando;
                adaptador.Fill(tabla);
                tabla.TableName = m_tabla;

                return tabla;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                RollbackTransaction();
                return null;
            }
        }

        public bool CommitTransaction()
        {
            try
            {
                // If Commit throws, the message is shown but no rollback runs and the connection
                // stays open.
                m_transaccion.Commit();
                if (m_conexiontransaccion != null)
                    m_conexiontransaccion.Close();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        public void RollbackTransaction()
        {
            try
            {
                // If Rollback throws (for example when no transaction was begun), the exception is
                // swallowed and m_cancelada and the connection are left unchanged.
                m_transaccion.Rollback();
                m_cancelada = true;
                if (m_conexiontransaccion != null)
                    m_conexiontransaccion.Close();

            }
            catch (Exception)
            {

            }
        }
    }
}
