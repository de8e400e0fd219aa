using System;
using System.Data;
using System.Windows.Forms;


namespace MiviTra
{
    /// <summary>
    /// Check-then-insert helpers. Each returns true when the value already exists, in which case
    /// nothing is inserted. Each returns false after running m_insert.
    /// </summary>
    class Conexion
    {
        /// <summary>
        /// Método que devuelve un valor lógico dependiendo de si encuentra el valor en el campo indicado, si encuentra el valor en el campo indicado muestra un mensaje
        /// en pantalla notificando al  usuario que el valor especificado ya existe.
        /// </summary>
        /// <param name="m_select">Comando para buscar en la tabla</param>
        /// <param name="m_insert">Comando para insertar un registro en la tabla</param>
        /// <param name="m_valor">Valor que será insertado en la tabla</param>
        /// <param name="m_nombre_tabla">Tabla en la que se desea guardar el nuevo dato</param>
        /// <param name="m_campo">Campo en el  que será guardado el dato</param>
        public Boolean guarda_dato_grilla(string m_select, string m_insert, string m_valor, string m_nombre_tabla, string m_campo)
        {
            bool m_encontrado = false;

            // m_select must return the column m_campo. The match is exact, case-sensitive and
            // untrimmed.
            DataTable d = (DataTable)function.inicia(m_select, m_nombre_tabla);
            foreach (DataRow dr in d.Rows)
            {
                if (dr[m_campo].ToString() == m_valor) m_encontrado = true;
            }
            if (m_encontrado == true)
            {
                // A message is shown only for grupo, codigo and clave. Any other field returns
                // true silently.
                if (m_campo == "grupo")
                    MessageBox.Show("El grupo " + m_valor + " ya esta dado de alta.", Globales.titulo_mensaje);
                else if(m_campo == "codigo")
                    MessageBox.Show("El código " + m_valor + " ya esta dado de alta.", Globales.titulo_mensaje);
                else if (m_campo == "clave")
                    MessageBox.Show("La clave " + m_valor + " ya esta dado de alta.", Globales.titulo_mensaje);
                return m_encontrado;
            }
            else
            {
                // The insert is a separate statement run after the search. Nothing ties the two
                // together.
                function.ejecuta(m_insert);
                return m_encontrado;
            }
        }
        /// <summary>
        /// Método que devuelve un valor lógico dependiendo de si encuentra el valor en el campo indicado, si encuentra el valor en el campo indicado muestra un mensaje
        /// en pantalla notificando al  usuario que el valor especificado ya existe.
        /// </summary>
        /// <param name="m_select">Comando para buscar en la tabla</param>
        /// <param name="m_insert">Comando para insertar un registro en la tabla</param>
        /// <param name="m_valor">Valor que será insertado en la tabla</param>
        /// <param name="m_nombre_tabla">Tabla en la que se desea guardar el nuevo dato</param>
        /// <param name="m_campo">Campo en el  que será guardado el dato</param>
        public Boolean guarda_complemento(string m_select, string m_insert, string m_valor, string m_nombre_tabla, string m_campo)
        {
            bool m_encontrado = false;

            DataTable d = (DataTable)function.inicia(m_select, m_nombre_tabla);
            foreach (DataRow dr in d.Rows)
            {
                if (dr[m_campo].ToString() == m_valor) m_encontrado = true;
            }
            if (m_encontrado == true)
            {
                MessageBox.Show("El complemento " + m_valor + " ya esta dado de alta.", Globales.titulo_mensaje);
                return m_encontrado;
            }
            else
            {
                function.ejecuta(m_insert);
                return m_encontrado;
            }
        }
        /// <summary>
        /// Método que devuelve un valor lógico dependiendo de si encuentra el valor en el campo indicado, si encuentra el valor en el campo indicado muestra un mensaje
        /// en pantalla notificando al  usuario que el valor especificado ya existe.
        /// </summary>
        /// <param name="m_select">Comando para buscar en la tabla</param>
        /// <param name="m_insert">Comando para insertar un registro en la tabla</param>
        /// <param name="m_valor">Valor que será insertado en la tabla</param>
        /// <param name="m_nombre_tabla">Tabla en la que se desea guardar el nuevo dato</param>
        /// <param name="m_campo">Campo en el  que será guardado el dato</param>
        public Boolean guarda_caducidad(string m_select, string m_insert, string m_valor, string m_nombre_tabla, string m_campo)
        {
            bool m_encontrado = false;

            DataTable d = (DataTable)function.inicia(m_select, m_nombre_tabla);
            foreach (DataRow dr in d.Rows)
            {
                // Each cell is compared as dd/MMM/yyyy in the current culture, so m_valor must use
                // that same format and the time part is ignored. An empty or non-date cell throws
                // here.
                if (Convert.ToDateTime(dr[m_campo].ToString()).ToString("dd/MMM/yyyy") == m_valor) m_encontrado = true;
            }
            if (m_encontrado == true)
            {
                MessageBox.Show("La fecha " + m_valor + " ya está dada de alta.", Globales.titulo_mensaje);
                return m_encontrado;
            }
            else
            {
                function.ejecuta(m_insert);
                return m_encontrado;
            }
        }
    }
}
