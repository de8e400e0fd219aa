/*
 * Exercises the movement side of the program: customer, supplier and type catalogs, recording
 * entries and exits, and the reports built from them. xUnit creates a new instance for each test,
 * so the constructor gives every test its own company database, a cleared message list and
 * Respuesta set to OK. Forms are shown non-modally and driven by invoking their private handlers
 * by name with Entorno.Invocar; dialogs they open are caught with Entorno.ConForma. Reporte pulls
 * the report viewer out so the DataTable feeding the report can be checked, and Operaciones seeds
 * a fixed set of previous-year movements from which several report tests derive their expected
 * values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace MiviTra.Tests
{
    public class EntradasSalidasTests
    {
        /// <summary>
        /// Computed once when the class loads; the seeded movements fall in this year, and year
        /// index 2 in the period reports and index 1 in the graph select it, as the MesInicial and
        /// Leyenda checks confirm.
        /// </summary>
        static readonly int Anterior = DateTime.Today.Year - 1;

        public EntradasSalidasTests()
        {
            Entorno.NuevaEmpresa();
            Globales.m_nomempresa = "MI EMPRESA";
        }

        static void Datos(params string[] sentencias)
        {
            // Asserts that each statement reports success, so a seed that fails stops the test at
            // that statement instead of showing up later as a wrong count.
            foreach (string sql in sentencias) Assert.True(AdministradorBD.EjecutarSql(sql));
        }

        /// <summary>
        /// Returns the first cell of the first row as the reader gives it, or null with no rows;
        /// COUNT(*) therefore arrives as a boxed long and is compared with 0L or 1L, since an int
        /// would not equal it.
        /// </summary>
        static object Valor(string sql) => Entorno.Valor(sql);

        /// <summary>
        /// Typed as Control, so the same helper serves text boxes, combo boxes and other controls
        /// alike.
        /// </summary>
        static void Texto(Form forma, string control, string texto) => Entorno.Control<Control>(forma, control).Text = texto;

        static string Texto(Form forma, string control) => Entorno.Control<Control>(forma, control).Text;

        /// <summary>
        /// Clicks Aceptar and fails if the viewer holds a control named "error"; the report must
        /// have exactly one data source, whose value is returned as a DataTable, and the viewer is
        /// handed back for parameter checks.
        /// </summary>
        static DataTable Reporte(Form forma, out ReportViewer visor)
        {
            ReportViewer abierto = null;
            // El visor se saca de su forma, que se libera al cerrarse
            Entorno.ConForma<formVisorReporte>(() => Entorno.Invocar(forma, "b_aceptar_Click"), v => v.Controls.Remove(abierto = v.reportViewer1));
            Assert.NotNull(abierto);
            Assert.Empty(abierto.Controls.Find("error", true));
            visor = abierto;
            return (DataTable)abierto.LocalReport.DataSources.Single().Value;
        }

        /// <summary>
        /// Convert.ToString turns DBNull into an empty string, so missing values compare as "".
        /// </summary>
        static List<string> Columna(DataTable tabla, string columna) => tabla.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[columna])).ToList();

        // Catálogos › Clientes / Proveedores: agregar, modificar con doble clic, eliminar
        [Theory]
        [InlineData("clientes")]
        [InlineData("proveedores")]
        public void CatalogoDeClientesYProveedores(string tabla)
        {
            // The customer forms are chosen only when the InlineData string equals
            // Globales.m_clientes; any other value takes the supplier forms.
            Form catalogo = tabla == Globales.m_clientes ? (Form)new formCatalogoClientes() : new formCatalagoProveedores();
            Type dialogo = tabla == Globales.m_clientes ? typeof(formAgregarCliente) : typeof(formAgregarProveedor);
            var grid = Entorno.Control<DataGridView>(catalogo, tabla == Globales.m_clientes ? "GridClientes" : "GridProveedores");
            // Shown non-modally; from here the test calls the form's handlers directly instead of
            // clicking.
            catalogo.Show();

            Entorno.ConForma(dialogo, () => Entorno.Invocar(catalogo, "b_agregar_Click"), f =>
            {
                // An empty table makes the dialog propose key 1 for the first record.
                Assert.Equal("1", Texto(f, "t_clave"));
                Texto(f, "t_nombre", "ZAPATA HERMANOS");
                Texto(f, "t_rfc", "ZAP010101AAA");
                Texto(f, "t_estado", "JALISCO");
                Entorno.Invocar(f, "b_aceptar_Click");
            });
            // The grid shows the new record in its first row once the dialog closes.
            Assert.Equal("ZAPATA HERMANOS", grid.Rows[0].Cells["nombre"].Value);

            // The handler name is built from the grid's own name; the double click edits the
            // grid's current row, here the only one.
            Entorno.ConForma(dialogo, () => Entorno.Invocar(catalogo, grid.Name + "_DoubleClick"), f =>
            {
                Assert.Equal("JALISCO", Texto(f, "t_estado"));
                Texto(f, "t_nombre", "ZAPATA HNOS");
                Entorno.Invocar(f, "b_aceptar_Click");
            });
            // Only the name changed, so the query also requires the RFC and the state to be
            // intact, and the grid must show the new name too.
            Assert.Equal("ZAPATA HNOS", Valor("SELECT nombre FROM " + tabla + " WHERE clave=1 AND rfc='ZAP010101AAA' AND estado='JALISCO'"));
            Assert.Equal("ZAPATA HNOS", grid.Rows[0].Cells["nombre"].Value);

            // Every message box during the delete, the confirmation included, is answered Yes.
            Entorno.Respuesta = DialogResult.Yes;
            Entorno.ConMensajes(() => Entorno.Invocar(catalogo, "b_eliminar_Click"));
            catalogo.Close();
            Assert.Equal(0L, Valor("SELECT COUNT(*) FROM " + tabla));
            Assert.Equal(0, grid.Rows.Count);
        }

        // Catálogos › Tipos de entradas / de salidas: lo mismo con formAgregarTipoEntrada / formAgregarTipoSalida
        [Theory]
        [InlineData("tipoentradas")]
        [InlineData("tiposalidas")]
        public void TiposDeEntradasYSalidas(string tabla)
        {
            Form catalogo = tabla == "tipoentradas" ? (Form)new formTiposEntradas() : new formTiposSalidas();
            Type dialogo = tabla == "tipoentradas" ? typeof(formAgregarTipoEntrada) : typeof(formAgregarTipoSalida);
            string t_tipo = tabla == "tipoentradas" ? "t_tipoentrada" : "t_tiposalida";
            var grid = Entorno.Control<DataGridView>(catalogo, "GridTipos");
            // Seeding type 1 makes the dialog propose 2 for the next type.
            Datos("INSERT INTO " + tabla + " (tipo,descripcion) VALUES (1,'VENTAS')");
            catalogo.Show();

            Entorno.ConForma(dialogo, () => Entorno.Invocar(catalogo, "b_agregar_Click"), f =>
            {
                Assert.Equal("2", Texto(f, t_tipo));
                // Un texto pegado en el tipo se borra al salir del cuadro
                Texto(f, t_tipo, "ABC");
                // Leave is invoked by hand because no focus change happens in the test.
                Entorno.Invocar(f, t_tipo + "_Leave");
                Assert.Equal("", Texto(f, t_tipo));
                Texto(f, t_tipo, "2");
                Texto(f, "t_descripcion", "SERVICIOS");
                Entorno.Invocar(f, "b_aceptar_Click");
            });
            // Rows come in type order: the seeded VENTAS, then the new SERVICIOS.
            Assert.Equal(new[] { "VENTAS", "SERVICIOS" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["descripcion"].Value));

            // Selects the second row so the double click edits type 2.
            grid.CurrentCell = grid.Rows[1].Cells[0];
            Entorno.ConForma(dialogo, () => Entorno.Invocar(catalogo, "GridTipos_DoubleClick"), f =>
            {
                Assert.Equal("SERVICIOS", Texto(f, "t_descripcion"));
                Texto(f, "t_descripcion", "HONORARIOS");
                Entorno.Invocar(f, "b_aceptar_Click");
            });
            Assert.Equal("HONORARIOS", Valor("SELECT descripcion FROM " + tabla + " WHERE tipo=2"));

            Entorno.Respuesta = DialogResult.Yes;
            // Type 2 is selected again so only it is deleted, leaving the seeded type 1.
            grid.CurrentCell = grid.Rows[1].Cells[0];
            Entorno.ConMensajes(() => Entorno.Invocar(catalogo, "b_eliminar_Click"));
            catalogo.Close();
            Assert.Equal(new[] { "1" }, Columna(Entorno.Leer("SELECT tipo FROM " + tabla), "tipo"));
        }

        // Operaciones › Entradas / Salidas: agregar, listar por día y por mes y año, modificar con doble clic, eliminar
        [Theory]
        [InlineData("entradas", "clientes", "tipoentradas")]
        [InlineData("salidas", "proveedores", "tiposalidas")]
        public void OperacionesDeEntradasYSalidas(string operacion, string nombres, string tipos)
        {
            // Two names and two types on each side; index 1 in the dialog's combos then means
            // ABARROTES LUNA and SERVICIOS, which the query below checks as key 2 and type 2.
            Datos("INSERT INTO " + nombres + " (clave,nombre,rfc) VALUES (1,'ZAPATA HERMANOS','ZAP010101AAA'), (2,'ABARROTES LUNA','ABL020202BBB')",
                "INSERT INTO " + tipos + " (tipo,descripcion) VALUES (1,'VENTAS'), (2,'SERVICIOS')");
            // March 5 of the current year; the operation dialog must take its date from the main
            // form's picker.
            var fecha = new DateTime(DateTime.Today.Year, 3, 5);
            var forma = new formOperaciones { m_operacion = operacion };
            // Shown inside ConMensajes so any message box raised while loading is answered.
            Entorno.ConMensajes(forma.Show);
            Entorno.Control<DateTimePicker>(forma, "tp_fechaoperacion").Value = fecha;

            Entorno.ConForma<formAgregarOperacion>(() => Entorno.Invocar(forma, "b_agregar_Click"), f =>
            {
                Assert.Equal(fecha, Entorno.Control<DateTimePicker>(f, "tp_fechaoperacion").Value.Date);
                Entorno.Control<ComboBox>(f, "t_nombre").SelectedIndex = 1;
                Entorno.Control<ComboBox>(f, "t_descripcion").SelectedIndex = 1;
                Texto(f, "t_factura", "A-100");
                Texto(f, "t_importe", "1000");
                Texto(f, "t_iva", "160");
                Entorno.Invocar(f, "b_aceptar_Click");
            });
            // The date is stored as text in yyyy-MM-dd HH:mm:ss, and total is importe plus IVA:
            // 1000 + 160 = 1160.
            Assert.Equal(1L, Valor("SELECT COUNT(*) FROM " + operacion + " WHERE id=1 AND clave=2 AND tipo=2 AND fecha='" + fecha.ToString("yyyy-MM-dd HH:mm:ss") +
                "' AND factura='A-100' AND importe=1000 AND iva=160 AND total=1160"));
            var dia = Entorno.Control<DataGridView>(forma, "GridOperacionFecha");
            Assert.Equal("A-100", dia.Rows.Cast<DataGridViewRow>().Single().Cells["factura"].Value);

            Entorno.Control<TabControl>(forma, "tabControl1").SelectedIndex = 1;
            var mes = Entorno.Control<DataGridView>(forma, "GridOperacionMes");
            // In this form month index 3 lists the March operation and index 4 lists nothing;
            // index 0 lists it too, so index 0 does not stand for January alone.
            Entorno.Control<ComboBox>(forma, "t_mes").SelectedIndex = 3;
            // Year index 1 has to be the current year here, the year of the operation's date.
            Entorno.Control<ComboBox>(forma, "t_anio").SelectedIndex = 1;
            Assert.Equal(1, mes.Rows.Count);
            Entorno.Control<ComboBox>(forma, "t_mes").SelectedIndex = 4;
            Assert.Equal(0, mes.Rows.Count);
            Entorno.Control<ComboBox>(forma, "t_mes").SelectedIndex = 0;
            Assert.Equal(1, mes.Rows.Count);

            Entorno.Control<TabControl>(forma, "tabControl1").SelectedIndex = 0;
            dia.CurrentCell = dia.Rows[0].Cells[0];
            Entorno.ConForma<formAgregarOperacion>(() => Entorno.Invocar(forma, "GridOperacionFecha_DoubleClick"), f =>
            {
                Assert.Equal(fecha, Entorno.Control<DateTimePicker>(f, "tp_fechaoperacion").Value.Date);
                Assert.Equal("ABARROTES LUNA", Texto(f, "t_nombre"));
                // Moving the date one day forward takes the operation off the day still shown, so
                // the day grid empties and b_modificar turns disabled.
                Entorno.Control<DateTimePicker>(f, "tp_fechaoperacion").Value = fecha.AddDays(1);
                Texto(f, "t_importe", "2000");
                Entorno.Invocar(f, "b_aceptar_Click");
            });
            // The total follows the new importe: 2000 + 160 = 2160.
            Assert.Equal(1L, Valor("SELECT COUNT(*) FROM " + operacion + " WHERE id=1 AND importe=2000 AND total=2160 AND fecha='" + fecha.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss") + "'"));
            Assert.Equal(0, dia.Rows.Count);
            Assert.False(Entorno.Control<Button>(forma, "b_modificar").Enabled);

            // Moving the picker to the new date reloads the day grid; without that, Rows[0] below
            // would fail on an empty grid.
            Entorno.Control<DateTimePicker>(forma, "tp_fechaoperacion").Value = fecha.AddDays(1);
            dia.CurrentCell = dia.Rows[0].Cells[0];
            // Message boxes here are answered OK, the value the constructor set.
            Entorno.ConMensajes(() => Entorno.Invocar(forma, "b_Eliminar_Click"));
            forma.Close();
            Assert.Equal(0L, Valor("SELECT COUNT(*) FROM " + operacion));
            Assert.Equal(0, dia.Rows.Count);
        }

        // Un importe fuera de rango, que la forma borra, no se guarda; una clave pegada que no es número se borra
        [Fact]
        public void ImporteBorradoYClavePegadaNoTumbanLasFormas()
        {
            Datos("INSERT INTO clientes (clave,nombre,rfc) VALUES (1,'ZAPATA HERMANOS','ZAP010101AAA')", "INSERT INTO tipoentradas (tipo,descripcion) VALUES (1,'VENTAS')");
            // An add-mode entry whose date string is built from the previous year.
            var operacion = new formAgregarOperacion { m_operacion = Globales.m_entrada, m_funcion = Globales.m_agregar, m_fechaactual = "05/03/" + Anterior };
            operacion.Show();
            Texto(operacion, "t_factura", "A-100");
            // The form clears this amount when Leave runs, so Aceptar must refuse with a single
            // message and store nothing.
            Texto(operacion, "t_importe", "999999999");
            Entorno.Invocar(operacion, "t_importe_Leave");
            Entorno.ConMensajes(() => Entorno.Invocar(operacion, "b_aceptar_Click"));
            operacion.Close();
            Assert.Equal(new[] { "Error: debe especificar el importe y el IVA" }, Entorno.Mensajes);
            Assert.Equal(0L, Valor("SELECT COUNT(*) FROM entradas"));

            var proveedor = new formAgregarProveedor { m_funcion = Globales.m_agregar };
            proveedor.Show();
            // A non-numeric key typed into the box is cleared when Leave runs.
            Texto(proveedor, "t_clave", "uno");
            Entorno.Invocar(proveedor, "t_clave_Leave");
            proveedor.Close();
            // Read after Close from the field that still holds the text box.
            Assert.Equal("", Texto(proveedor, "t_clave"));
        }

        /// <summary>
        /// Seeds the shared data with #year/month/day# literals in the previous year: entries
        /// February 100, March 200, April 300 and 50; exits March 80 and May 40. The report tests
        /// below compute their expected values from these rows.
        /// </summary>
        static void Operaciones()
        {
            Datos("INSERT INTO clientes (clave,nombre,rfc) VALUES (1,'ZAPATA HERMANOS','ZAP010101AAA'), (2,'ABARROTES LUNA','ABL020202BBB')",
                "INSERT INTO proveedores (clave,nombre,rfc) VALUES (1,'PAPELERA DEL NORTE','PNO010101AAA')",
                "INSERT INTO tipoentradas (tipo,descripcion) VALUES (1,'VENTAS'), (2,'SERVICIOS'), (3,'ANTICIPOS')",
                "INSERT INTO tiposalidas (tipo,descripcion) VALUES (1,'COMPRAS')",
                "INSERT INTO entradas (id,clave,tipo,fecha,factura,importe,iva,total) VALUES " +
                "(1,1,1,#" + Anterior + "/2/10#,'A1',100,16,116), (2,2,2,#" + Anterior + "/3/5#,'A2',200,32,232), " +
                "(3,1,1,#" + Anterior + "/4/20#,'A3',300,48,348), (4,2,1,#" + Anterior + "/4/2#,'A4',50,8,58)",
                "INSERT INTO salidas (id,clave,tipo,fecha,factura,importe,iva,total) VALUES " +
                "(1,1,1,#" + Anterior + "/3/15#,'B1',80,12.8,92.8), (2,1,1,#" + Anterior + "/5/15#,'B2',40,6.4,46.4)");
        }

        // Reportes › Tipo de entradas: por rango de tipos y por descripción
        [Fact]
        public void ReporteDeTiposPorRangoYPorDescripcion()
        {
            Operaciones();
            var forma = new formRepTipoEntSal { m_operacion = Globales.m_entrada, m_tabla = "tipoentradas" };
            forma.Show();
            // Choosing the second description makes the end box show 3, the last type, and the
            // report lists types 2 and 3.
            Entorno.Control<ComboBox>(forma, "t_descripcionini").SelectedIndex = 1;
            Assert.Equal("3", Texto(forma, "t_tipofin"));

            DataTable tipos = Reporte(forma, out ReportViewer visor);
            Assert.Equal("Tipos de entradas", visor.LocalReport.GetParameters()["Reporte"].Values.Single());
            Assert.Equal(new[] { "2", "3" }, Columna(tipos, "tipo"));

            // Ordering by description lists all three types alphabetically.
            Entorno.Control<RadioButton>(forma, "rb_descripcion").Checked = true;
            tipos = Reporte(forma, out visor);
            forma.Close();
            Assert.Equal(new[] { "ANTICIPOS", "SERVICIOS", "VENTAS" }, Columna(tipos, "descripcion"));
        }

        // Reportes › Entradas › Por período, y Reportes › Resultados (entradas menos salidas por mes)
        [Fact]
        public void ReportePorPeriodoYResultados()
        {
            Operaciones();
            var forma = new formRepPeriodo { m_operacion = Globales.m_entrada, m_tablatipo = "tipoentradas", m_tablanombre = Globales.m_clientes };
            forma.Show();
            // Year index 2 and month indexes 3 to 4 select March to April of the previous year, as
            // the MesInicial caption confirms.
            Entorno.Control<ComboBox>(forma, "t_anioini").SelectedIndex = 2;
            Entorno.Control<ComboBox>(forma, "t_mesini").SelectedIndex = 3;
            Entorno.Control<ComboBox>(forma, "t_mesfin").SelectedIndex = 4;
            DataTable periodo = Reporte(forma, out ReportViewer visor);
            forma.Close();
            // Rows come by date: A2 on March 5, A4 on April 2, A3 on April 20; A1 in February
            // falls outside.
            Assert.Equal(new[] { "A2", "A4", "A3" }, Columna(periodo, "factura"));
            Assert.Equal(new[] { "ABARROTES LUNA", "ABARROTES LUNA", "ZAPATA HERMANOS" }, Columna(periodo, "nombre"));
            Assert.Equal(new[] { "SERVICIOS", "VENTAS", "VENTAS" }, Columna(periodo, "descripcion"));
            Assert.Equal("Marzo / " + Anterior, visor.LocalReport.GetParameters()["MesInicial"].Values.Single());

            // Empty operation and table names with m_funcion set to m_entmenossal turn the same
            // form into the results report.
            forma = new formRepPeriodo { m_operacion = "", m_tablatipo = "", m_tablanombre = "", m_funcion = Globales.m_entmenossal };
            forma.Show();
            Entorno.Control<ComboBox>(forma, "t_anioini").SelectedIndex = 2;
            Entorno.Control<ComboBox>(forma, "t_mesini").SelectedIndex = 3;
            Entorno.Control<ComboBox>(forma, "t_mesfin").SelectedIndex = 5;
            DataTable resultados = Reporte(forma, out visor);
            forma.Close();
            Assert.Equal(new[] { "Mar " + Anterior, "Abr " + Anterior, "May " + Anterior }, Columna(resultados, "nombremes"));
            // Per month, entries minus exits: March 200 - 80 = 120, April 300 + 50 - 0 = 350, May
            // 0 - 40 = -40.
            Assert.Equal(new[] { 200m, 350m, 0m }, resultados.Rows.Cast<DataRow>().Select(r => (decimal)r["entradas"]));
            Assert.Equal(new[] { 120m, 350m, -40m }, resultados.Rows.Cast<DataRow>().Select(r => (decimal)r["diferencia"]));
        }

        // Reportes de noviembre del año anterior a enero: el período sigue de un año al otro, también con la clave o el tipo vacíos
        [Fact]
        public void ReportesDeUnPeriodoQueCruzaElAnio()
        {
            Operaciones();
            // A5 in November of the previous year and A6 in January of the current one are the
            // only rows between November and January.
            Datos("INSERT INTO entradas (id,clave,tipo,fecha,factura,importe,iva,total) VALUES (5,1,2,#" + Anterior + "/11/3#,'A5',10,1.6,11.6), (6,2,1,#" + (Anterior + 1) + "/1/15#,'A6',20,3.2,23.2)");
            // Each tuple pairs a report form with the column to check and the sorted values
            // expected: invoice detail gives A5 and A6, while grouping by key or type gives 1 and
            // 2.
            var reportes = new List<Tuple<Form, string, string[]>>
            {
                Tuple.Create((Form)new formRepPeriodo { m_operacion = Globales.m_entrada, m_tablatipo = "tipoentradas", m_tablanombre = Globales.m_clientes }, "factura", new[] { "A5", "A6" }),
                Tuple.Create((Form)new formRepMejores { m_nombres = Globales.m_clientes }, "clave", new[] { "1", "2" }),
                Tuple.Create((Form)new formRepOperacionNombre { m_operacion = Globales.m_entrada, m_tablanombre = Globales.m_clientes }, "factura", new[] { "A5", "A6" }),
                Tuple.Create((Form)new formRepOperacionNombre { m_operacion = Globales.m_entrada, m_tablanombre = Globales.m_clientes }, "clave", new[] { "1", "2" }),
                Tuple.Create((Form)new formRepOperacionTipo { m_operacion = Globales.m_entrada, m_tablatipo = "tipoentradas", m_tablanombre = Globales.m_clientes }, "factura", new[] { "A5", "A6" }),
                Tuple.Create((Form)new formRepOperacionTipo { m_operacion = Globales.m_entrada, m_tablatipo = "tipoentradas", m_tablanombre = Globales.m_clientes }, "tipo", new[] { "1", "2" })
            };
            foreach (var reporte in reportes)
            {
                Form forma = reporte.Item1;
                forma.Show();
                // Non-invoice cases switch to the concentrated layout; formRepMejores is left as
                // it opens.
                if (reporte.Item2 != "factura" && !(forma is formRepMejores)) Entorno.Control<RadioButton>(forma, "rb_concentrado").Checked = true;
                // Clearing the start key or type checks that an empty bound still covers the whole
                // period.
                if (forma is formRepOperacionNombre) Texto(forma, "t_claveini", "");
                if (forma is formRepOperacionTipo) Texto(forma, "t_tipoini", "");
                Entorno.Control<ComboBox>(forma, "t_anioini").SelectedIndex = 2;
                // Month 11 to month 1, starting in the previous year, so the period must run on
                // into the next year.
                Entorno.Control<ComboBox>(forma, "t_mesini").SelectedIndex = 11;
                Entorno.Control<ComboBox>(forma, "t_mesfin").SelectedIndex = 1;
                DataTable tabla = Reporte(forma, out ReportViewer visor);
                forma.Close();
                // Sorted before comparing, so the order in which a report returns its rows does
                // not matter.
                Assert.Equal(reporte.Item3, Columna(tabla, reporte.Item2).OrderBy(v => v));
                // Grouped reports must not carry a fecha column; invoice detail reports may.
                Assert.False(tabla.Columns.Contains("fecha") && reporte.Item2 != "factura");
            }
        }

        // Reportes › Gráficos › Importe anual: el importe de cada mes del año elegido
        [Fact]
        public void GraficoDeImporteAnual()
        {
            Operaciones();
            var forma = new formRepGrafico { m_operacion = Globales.m_entrada };
            forma.Show();
            // Year index 1 selects the previous year, as the Leyenda check confirms.
            Entorno.Control<ComboBox>(forma, "t_anio").SelectedIndex = 1;
            DataTable meses = Reporte(forma, out ReportViewer visor);
            forma.Close();
            // One row per month, including months without entries.
            Assert.Equal(12, meses.Rows.Count);
            // January to May: 0, 100, 200, 300 + 50 = 350, 0.
            Assert.Equal(new[] { 0m, 100m, 200m, 350m, 0m }, meses.Rows.Cast<DataRow>().Take(5).Select(r => (decimal)r["importemes"]));
            Assert.Equal("entradas " + Anterior, visor.LocalReport.GetParameters()["Leyenda"].Values.Single());
        }
    }
}
