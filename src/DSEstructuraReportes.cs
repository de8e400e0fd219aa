/*
 * Defines in-memory work tables with fixed column schemas, nested in a DataSet subclass, for
 * entries and reports. Five entry tables derive from a shared abstract base. The base builds each
 * table from a name, an optional auto-numbered row column and two comma-separated column lists,
 * adding integer columns before text columns in list order. The monthly totals table builds its
 * own columns directly because it needs decimal types the base cannot create.
 */
using System;
using System.Data;

namespace MiviTra
{
    // DataSet con la estructura de las tablas de trabajo de los asientos y de los reportes
    public class DSEstructuraReportes : DataSet
    {
        public abstract class TablaEstructura : DataTable
        {
            protected TablaEstructura(string m_nombre, bool m_numerofila, string m_enteros, string m_textos)
            {
                TableName = m_nombre;
                if (m_numerofila)
                {
                    // Each new row gets 1, 2, 3 and so on, since the seed is 1 and the step keeps
                    // its default of 1.
                    DataColumn m_columna = Columns.Add("numerofila", typeof(int));
                    m_columna.AutoIncrement = true;
                    m_columna.AutoIncrementSeed = 1;
                }
                // Empty entries are dropped, so the empty integer list passed by
                // asientocfdisDataTable adds no columns, while "id,bancoemisornal" adds two.
                foreach (string m_col in m_enteros.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)) Columns.Add(m_col, typeof(int));
                // Fields such as monto, fecha and tipocambio come through this list, so the
                // subclasses store them as strings, not numbers or dates.
                foreach (string m_col in m_textos.Split(',')) Columns.Add(m_col, typeof(string));
            }
        }

        public class asientocfdisDataTable : TablaEstructura
        {
            /// <summary>
            /// With no row number and no integer list, all twelve columns of this table are text.
            /// </summary>
            public asientocfdisDataTable() : base("asientocfdis", false, "", "folio,rfcemisor,nombreemisor,rfcreceptor,serie,fecha,total,moneda,tipocambio,uuid,xml,tipo") { }
        }

        public class asientotransferenciasDataTable : TablaEstructura
        {
            /// <summary>
            /// The resulting column order is numerofila, id, bancoorigennal, bancodestinonal, then
            /// the ten text columns.
            /// </summary>
            public asientotransferenciasDataTable() : base("asientotransferencias", true, "id,bancoorigennal,bancodestinonal", "cuentaorigen,bancoorigenext,cuentadestino,bancodestinoext,fecha,beneficiario,rfc,monto,moneda,tipocambio") { }
        }

        public class asientochequesDataTable : TablaEstructura
        {
            public asientochequesDataTable() : base("asientocheques", true, "id,bancoemisornal", "numero,bancoemisorext,cuentaorigen,fecha,beneficiario,rfc,monto,moneda,tipocambio") { }
        }

        public class asientocomprobantesextDataTable : TablaEstructura
        {
            public asientocomprobantesextDataTable() : base("asientocomprobantesext", true, "id", "numfactext,taxid,monto,moneda,tipocambio") { }
        }

        public class asientootrosmetodospagoDataTable : TablaEstructura
        {
            public asientootrosmetodospagoDataTable() : base("asientootrosmetodospago", true, "id,metodopagopol", "fecha,beneficiario,rfc,monto,moneda,tipocambio") { }
        }

        public class opanualambosDataTable : DataTable
        {
            public opanualambosDataTable()
            {
                TableName = "opanualambos";
                Columns.Add("mes", typeof(int));
                Columns.Add("nombremes", typeof(string));
                Columns.Add("entradames", typeof(decimal));
                Columns.Add("salidames", typeof(decimal));
            }
        }
    }
}
