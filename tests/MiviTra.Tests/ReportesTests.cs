/*
 * Runs the report forms and the initial-balance forms end to end against a new company database
 * for each test. Each test seeds tables with raw SQL through Datos. It then drives a form by
 * setting its controls and calling its event handlers by name through Entorno, and takes the
 * viewer from the formVisorReporte that opens with Visor. Assertions read report parameters with
 * Parametro, the grid rows shown for a dataset with Columna, or the bound DataTable with Fuente.
 * Accounting tests set the period to January 2026 through Cuentas, while operation tests date
 * their rows relative to today.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Mono.Data.Sqlite;
using Xunit;

namespace MiviTra.Tests
{
    public class ReportesTests
    {
        /// <summary>
        /// The current year, read once when the type is initialized. Tests that build entradas
        /// dates use it so their rows fall in the current or previous calendar year. Cuentas writes
        /// 2026 into opciones on its own, apart from this value.
        /// </summary>
        static readonly int Anio = DateTime.Today.Year;

        /// <summary>
        /// xUnit creates a new instance for each test, so this setup runs before every test. Each
        /// test therefore starts from Entorno.NuevaEmpresa and the same company name and folder
        /// globals.
        /// </summary>
        public ReportesTests()
        {
            Entorno.NuevaEmpresa();
            Globales.m_nomempresa = "MI EMPRESA";
            Globales.m_paramcarpeta = "MiviTra";
        }

        // Datos capturados directamente en la base de la empresa
        static void Datos(params string[] sentencias)
        {
            // Writes to the mivitra.accdb file in Globales.DirectorioActual through a SQLite
            // connection. The file must already exist there for the statements to find their
            // tables.
            using (var conexion = new SqliteConnection("Data Source=" + Path.Combine(Globales.DirectorioActual, "mivitra.accdb")))
            {
                conexion.Open();
                // Statements run in the order given, each committing on its own with no shared
                // transaction. A failing statement throws, and the statements after it never run.
                foreach (string sql in sentencias)
                    using (var comando = new SqliteCommand(sql, conexion)) comando.ExecuteNonQuery();
            }
        }

        // El visor de reportes que abre la acción, ya cerrado; se saca de su forma, que se libera al cerrarse
        static ReportViewer Visor(Action accion)
        {
            // The local is filled inside the lambda, so the NotNull check fails the test if the
            // action never opened a formVisorReporte. Removing reportViewer1 from the form's
            // Controls keeps it out of the child controls that Windows Forms disposes with the
            // form, so its state can still be read.
            ReportViewer visor = null;
            Entorno.ConForma<formVisorReporte>(accion, v => v.Controls.Remove(visor = v.reportViewer1));
            Assert.NotNull(visor);
            return visor;
        }

        static string Parametro(ReportViewer visor, string nombre)
        {
            // Single throws unless the parameter has exactly one value. A multi-valued or empty
            // parameter therefore fails the test instead of returning a partial answer.
            return visor.LocalReport.GetParameters()[nombre].Values.Single();
        }

        // Lo que muestra el visor en la tabla de un DataSet: una columna de cada renglón
        static List<string> Columna(ReportViewer visor, string dataset, string campo)
        {
            // Searches the viewer's control tree recursively for a DataGridView whose Name equals
            // the dataset name. Single requires exactly one match.
            var tabla = (DataGridView)visor.Controls.Find(dataset, true).Single();
            // Convert.ToString turns null and DBNull cells into an empty string. That is why the
            // chart test can expect "" for months with no data.
            return tabla.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[campo].Value)).ToList();
        }

        static DataTable Fuente(ReportViewer visor, string dataset)
        {
            // Reads the DataTable bound under the dataset name, not the grid. This lets a test
            // check a row by its values with DataTable.Select even where the displayed order is
            // uncertain.
            return (DataTable)visor.LocalReport.DataSources.Single(d => d.Name == dataset).Value;
        }

        static void Cuentas()
        {
            // Sets the working period to January 2026. Each level-2 account uses eight digits
            // whose first four are its level-1 parent, for example 11020001 and 11020002 under
            // 1102. naturaleza is D for debit accounts and A for credit accounts.
            Datos("UPDATE opciones SET anio=2026, mes=1",
                "INSERT INTO cuentas (cuenta, descripcion, naturaleza, codigoagrupador, nivel) VALUES " +
                "('1101','CAJA','D','101.01',1), ('11010001','CAJA GENERAL','D','101.01',2), " +
                "('1102','BANCOS','D','102.01',1), ('11020001','BANAMEX','D','102.01',2), ('11020002','BBVA','D','102.01',2), " +
                "('1201','EQUIPO DE TRANSPORTE','D','154.01',1), ('12010001','AUTOMOVILES','D','154.01',2), " +
                "('2101','PROVEEDORES','A','201.01',1), ('21010001','PROVEEDORES NACIONALES','A','201.01',2), " +
                "('3101','CAPITAL SOCIAL','A','301.01',1), ('31010001','CAPITAL FIJO','A','301.01',2), " +
                "('4101','VENTAS','A','401.01',1), ('41010001','VENTAS NACIONALES','A','401.01',2), " +
                "('5101','COSTO DE VENTAS','D','501.01',1), ('51010001','COSTO DE MERCANCIAS','D','501.01',2), " +
                "('6101','GASTOS GENERALES','D','601.01',1), ('61010001','PAPELERIA','D','601.01',2)");
        }

        [Fact]
        public void BalanceMensualSumaSubcuentasYAgregaLaUtilidadDelEjercicio()
        {
            Cuentas();
            // Each level-2 account gets a January inicial. Assets total 1000 + 7500 + 20000 =
            // 28500, which equals 3000 of liabilities plus 21000 of capital plus the 4500 result.
            // The seed data is therefore balanced.
            Datos("INSERT INTO saldos (anio, mes, cuenta, inicial) VALUES " +
                "(2026,1,'11010001',1000), (2026,1,'11020001',5000), (2026,1,'11020002',2500), (2026,1,'12010001',20000), " +
                "(2026,1,'21010001',3000), (2026,1,'31010001',21000), (2026,1,'41010001',8000), (2026,1,'51010001',2500), (2026,1,'61010001',1000)");
            var forma = new formRepBalance { m_tiporeporte = "Balance" };
            forma.Show();
            // Checking rb_mes asks for the monthly variant. The title and Mes parameter below come
            // from it.
            Entorno.Control<RadioButton>(forma, "rb_mes").Checked = true;

            ReportViewer visor = Visor(() => Entorno.Invocar(forma, "b_aceptar_Click"));
            // The form can be closed right away because Visor already holds the viewer outside the
            // viewer form.
            forma.Close();

            Assert.StartsWith("Balance mensual al ", Parametro(visor, "Reporte"));
            Assert.Equal("Enero", Parametro(visor, "Mes"));
            Assert.Equal("2026", Parametro(visor, "Anio"));
            // Subaccounts roll up to their level-1 parent. 1102 shows BANAMEX 5000 plus BBVA 2500
            // = 7500, and 1101 shows CAJA GENERAL's 1000.
            Assert.Equal(new[] { "1101", "1102" }, Columna(visor, "DSactivocp", "cuenta"));
            Assert.Equal(new[] { 1000m, 7500m }, Columna(visor, "DSactivocp", "saldo").Select(decimal.Parse));
            Assert.Equal(new[] { "EQUIPO DE TRANSPORTE" }, Columna(visor, "DSactivolp", "descripcion"));
            Assert.Equal(new[] { "PROVEEDORES" }, Columna(visor, "DSpasivocp", "descripcion"));
            // No account in the seed data lands in long-term liabilities, so its grid is expected
            // to have no rows at all.
            Assert.Empty(Columna(visor, "DSpasivolp", "cuenta"));
            DataRow utilidad = Fuente(visor, "DScapital").Select("descripcion='UTILIDAD DEL EJERCICIO'").Single();
            // The year's result is 8000 of sales minus 2500 of cost minus 1000 of expenses = 4500.
            // It is expected as an extra capital row.
            Assert.Equal(4500m, Convert.ToDecimal(utilidad["saldo"]));
            Assert.Contains("UTILIDAD DEL EJERCICIO", Columna(visor, "DScapital", "descripcion"));
        }
        [Fact]
        public void EstadoDeResultadosAnualSumaLosMesesDelEjercicio()
        {
            Cuentas();
            // January amounts go into the saldo column and February amounts into inicial. Month is
            // set to 2 so the annual report covers January through February.
            Datos("UPDATE opciones SET mes=2",
                "INSERT INTO saldos (anio, mes, cuenta, saldo) VALUES (2026,1,'41010001',8000), (2026,1,'51010001',2500)",
                "INSERT INTO saldos (anio, mes, cuenta, inicial) VALUES (2026,2,'41010001',3000), (2026,2,'61010001',1000)");
            var forma = new formRepBalance { m_tiporeporte = "Resultados" };
            forma.Show();
            Entorno.Control<RadioButton>(forma, "rb_anio").Checked = true;

            ReportViewer visor = Visor(() => Entorno.Invocar(forma, "b_aceptar_Click"));
            forma.Close();

            Assert.StartsWith("Estado de Resultados anual al ", Parametro(visor, "Reporte"));
            Assert.Equal("Enero - Febrero", Parametro(visor, "Mes"));
            Assert.Equal(new[] { "VENTAS" }, Columna(visor, "DSingresos", "descripcion"));
            // 11000 is the 8000 from January's saldo plus the 3000 from February's inicial. The
            // annual report is expected to add both months.
            Assert.Equal(new[] { 11000m }, Columna(visor, "DSingresos", "saldo").Select(decimal.Parse));
            Assert.Equal(new[] { 2500m }, Columna(visor, "DSoperacion", "saldo").Select(decimal.Parse));
            // The 1000 in egresos comes only from February's PAPELERIA row.
            Assert.Equal(new[] { 1000m }, Columna(visor, "DSegresos", "saldo").Select(decimal.Parse));
            Assert.Empty(Columna(visor, "DSotrosingresos", "cuenta"));
        }

        [Fact]
        public void SaldosInicialesSeAgreganModificanEliminanEImprimen()
        {
            Cuentas();
            Datos("INSERT INTO saldos (anio, mes, cuenta, inicial) VALUES (2026,1,'11010001',1000)");
            var forma = new formSaldosIniciales();
            forma.Show();
            var grid = Entorno.Control<DataGridView>(forma, "GridSaldosIniciales");
            // The grid starts with the single seeded row for 11010001.
            Assert.Equal(1, grid.Rows.Count);

            Entorno.ConForma<formSaldosInicialesAgregar>(() => Entorno.Invocar(forma, "b_agregar_Click"), agregar =>
            {
                var cuentas = Entorno.Control<ComboBox>(agregar, "t_descripcioncuenta");
                cuentas.SelectedIndex = cuentas.FindStringExact("PROVEEDORES NACIONALES");
                // The decimal point in "2500.5" must survive the t_saldoinicial_Leave handler and
                // the save, so that exactly 2500.5 is stored.
                Entorno.Control<TextBox>(agregar, "t_saldoinicial").Text = "2500.5";
                Entorno.Invocar(agregar, "t_saldoinicial_Leave");
                Entorno.Invocar(agregar, "b_aceptar_Click");
            });
            Assert.Equal(2500.5m, Convert.ToDecimal(Entorno.Valor("SELECT inicial FROM saldos WHERE anio=2026 AND mes=1 AND cuenta='21010001'")));
            Assert.Equal(2, grid.Rows.Count);

            // Modificar cambiando la cuenta del saldo
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["cuenta"].Value.ToString() == "21010001").Cells[0];
            Entorno.ConForma<formSaldosInicialesAgregar>(() => Entorno.Invocar(forma, "b_modificar_Click"), modificar =>
            {
                var cuentas = Entorno.Control<ComboBox>(modificar, "t_descripcioncuenta");
                cuentas.SelectedIndex = cuentas.FindStringExact("BANAMEX");
                Entorno.Control<TextBox>(modificar, "t_saldoinicial").Text = "3000";
                Entorno.Invocar(modificar, "b_aceptar_Click");
            });
            // Changing the account on modify removes the 21010001 row entirely instead of leaving
            // it behind. The new amount is stored under 11020001.
            Assert.Null(Entorno.Valor("SELECT inicial FROM saldos WHERE cuenta='21010001'"));
            Assert.Equal(3000m, Convert.ToDecimal(Entorno.Valor("SELECT inicial FROM saldos WHERE anio=2026 AND mes=1 AND cuenta='11020001'")));

            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["cuenta"].Value.ToString() == "11010001").Cells[0];
            // Set before the delete so the confirmation prompt raised inside ConMensajes receives
            // Yes.
            Entorno.Respuesta = DialogResult.Yes;
            Entorno.ConMensajes(() => Entorno.Invocar(forma, "b_Eliminar_Click"));
            Assert.Equal(1, grid.Rows.Count);

            ReportViewer visor = Visor(() => Entorno.Invocar(forma, "b_imprimir_Click"));
            forma.Close();
            // After the delete only BANAMEX remains, so the printed list holds one row.
            Assert.Equal(new[] { "11020001" }, Columna(visor, "DSsaldos", "cuenta"));
            Assert.Equal(new[] { "BANAMEX" }, Columna(visor, "DSsaldos", "descripcion"));
            // The total for debit accounts is 3000, formatted with a thousands separator and two
            // decimals. No credit account remains, so SaldoInicialA is 0.00.
            Assert.Equal("3,000.00", Parametro(visor, "SaldoInicialD"));
            Assert.Equal("0.00", Parametro(visor, "SaldoInicialA"));
            Assert.Equal("Enero", Parametro(visor, "Mes"));
        }

        [Fact]
        public void SaldoInicialNoNumericoQuedaEnCero()
        {
            Cuentas();
            Datos("INSERT INTO saldos (anio, mes, cuenta, inicial) VALUES (2026,1,'11010001',1000)");
            var forma = new formSaldosIniciales();
            forma.Show();

            // No current cell is set, so modify works on the only row in the grid, 11010001.
            Entorno.ConForma<formSaldosInicialesAgregar>(() => Entorno.Invocar(forma, "b_modificar_Click"), modificar =>
            {
                Entorno.Control<TextBox>(modificar, "t_saldoinicial").Text = "abc";
                Entorno.Invocar(modificar, "t_saldoinicial_Leave");
                Entorno.Invocar(modificar, "b_aceptar_Click");
            });
            forma.Close();

            // Text that is not a number, after leaving the field and accepting, is stored as zero,
            // not rejected or kept as text.
            Assert.Equal(0m, Convert.ToDecimal(Entorno.Valor("SELECT inicial FROM saldos WHERE anio=2026 AND mes=1 AND cuenta='11010001'")));
        }

        [Fact]
        public void SinPeriodoConfiguradoSaldosInicialesYBalanceAvisanYSeCierran()
        {
            // With opciones empty there is no working period for either form to load.
            Datos("DELETE FROM opciones");
            var saldos = new formSaldosIniciales();
            var balance = new formRepBalance { m_tiporeporte = "Balance" };

            // Both forms are shown inside ConMensajes, so their message boxes are captured in
            // Entorno.Mensajes instead of blocking the test.
            Entorno.ConMensajes(() => { saldos.Show(); balance.Show(); });

            // Each form reports the missing period once, in the order shown, and then closes
            // itself. That is why neither form is visible afterwards.
            Assert.Equal(new[] { "Error: no se ha configurado ningún período.", "Error: no se ha configurado ningún período." }, Entorno.Mensajes);
            Assert.False(saldos.Visible);
            Assert.False(balance.Visible);
        }

        static void Operaciones()
        {
            // Dates use the yyyy-MM-dd 00:00:00 text form. anterior is the same day one year
            // earlier, so those rows fall outside the current month and year.
            string hoy = DateTime.Today.ToString("yyyy-MM-dd 00:00:00"), anterior = DateTime.Today.AddYears(-1).ToString("yyyy-MM-dd 00:00:00");
            // Current-month entradas are A1 for client 1 (116), A2 and A3 for client 2 (232 and
            // 348), and A4 of type 2 for client 3 (290). A5 for client 1 is dated a year earlier.
            // Current-month salidas are B1 and B2 for supplier 1 (58 and 81.2) and B3 for supplier
            // 2 (104.4), with B4 a year earlier.
            Datos("INSERT INTO clientes (clave, nombre, rfc) VALUES (1,'ZAPATA HERMANOS','ZAP010101AAA'), (2,'ABARROTES LUNA','ABL020202BBB'), (3,'MUEBLES SOL','MSO030303CCC')",
                "INSERT INTO proveedores (clave, nombre, rfc) VALUES (1,'PAPELERA DEL NORTE','PNO010101AAA'), (2,'TRANSPORTES RIOS','TRI020202BBB')",
                "INSERT INTO tipoentradas (tipo, descripcion) VALUES (1,'VENTAS'), (2,'SERVICIOS')",
                "INSERT INTO tiposalidas (tipo, descripcion) VALUES (1,'COMPRAS'), (2,'FLETES')",
                "INSERT INTO entradas (id, clave, tipo, fecha, factura, importe, iva, total) VALUES " +
                "(1,1,1,'" + hoy + "','A1',100,16,116), (2,2,1,'" + hoy + "','A2',200,32,232), (3,2,1,'" + hoy + "','A3',300,48,348), " +
                "(4,3,2,'" + hoy + "','A4',250,40,290), (5,1,1,'" + anterior + "','A5',1000,160,1160)",
                "INSERT INTO salidas (id, clave, tipo, fecha, factura, importe, iva, total) VALUES " +
                "(1,1,1,'" + hoy + "','B1',50,8,58), (2,1,2,'" + hoy + "','B2',70,11.2,81.2), (3,2,2,'" + hoy + "','B3',90,14.4,104.4), " +
                "(4,1,1,'" + anterior + "','B4',500,80,580)");
        }

        [Fact]
        public void ReporteDeClientesPorRangoDeClaveYPorNombre()
        {
            Operaciones();
            var forma = new formRepNombres { m_nombres = Globales.m_clientes };
            forma.Show();
            Entorno.Control<RadioButton>(forma, "rb_clave").Checked = true;
            var claveini = Entorno.Control<TextBox>(forma, "t_claveini");
            var clavefin = Entorno.Control<TextBox>(forma, "t_clavefin");
            claveini.Text = "2";
            // Leaving the start key field with 2 fills the start name combo with that client's
            // name, ABARROTES LUNA.
            Entorno.Invocar(forma, "t_claveini_Leave");
            clavefin.Text = "";
            // Leaving the end key empty fills it with the highest client key, 3.
            Entorno.Invocar(forma, "t_clavefin_Leave");
            Assert.Equal("3", clavefin.Text);
            Assert.Equal("ABARROTES LUNA", Entorno.Control<ComboBox>(forma, "t_nombreini").Text);

            ReportViewer visor = Visor(() => Entorno.Invocar(forma, "b_aceptar_Click"));
            Assert.Equal("Clientes", Parametro(visor, "Reporte"));
            // The key range 2 to 3 keeps only those two clients, in key order.
            Assert.Equal(new[] { "2", "3" }, Columna(visor, "DSNombres", "clave"));
            Assert.Equal(new[] { "ABARROTES LUNA", "MUEBLES SOL" }, Columna(visor, "DSNombres", "nombre"));

            Entorno.Control<RadioButton>(forma, "rb_nombre").Checked = true;
            // The same form is reused. Switching to rb_nombre returns all three clients ordered by
            // name.
            visor = Visor(() => Entorno.Invocar(forma, "b_aceptar_Click"));
            forma.Close();
            Assert.Equal(new[] { "ABARROTES LUNA", "MUEBLES SOL", "ZAPATA HERMANOS" }, Columna(visor, "DSNombres", "nombre"));
        }

        [Fact]
        public void MejoresClientesSonLosDeMayorTotal()
        {
            Operaciones();
            // Adds a 2000 sale for client 3, dated in the previous year.
            Datos("INSERT INTO entradas (id, clave, tipo, fecha, factura, importe, iva, total) VALUES (6,3,2,'" + (Anio - 1) + "-06-30 00:00:00','A6',1724.14,275.86,2000)");
            var forma = new formRepMejores { m_nombres = Globales.m_clientes };
            forma.Show();
            foreach (string combo in new[] { "t_mesini", "t_mesfin", "t_anioini", "t_aniofin" })
                Entorno.Control<ComboBox>(forma, combo).SelectedIndex = 0;
            Entorno.Control<TextBox>(forma, "t_totalregistros").Text = "2";

            ReportViewer visor = Visor(() => Entorno.Invocar(forma, "b_aceptar_Click"));
            forma.Close();
            Assert.Equal("Mejores 2 clientes", Parametro(visor, "Reporte"));
            Assert.Equal("TODOS / TODOS", Parametro(visor, "MesInicial"));
            Assert.Equal(new[] { "MUEBLES SOL", "ZAPATA HERMANOS" }, Columna(visor, "DSmejores", "nombre"));
            // MUEBLES SOL totals 290 + 2000 = 2290 and ZAPATA HERMANOS totals 116 + 1160 = 1276,
            // two records each. ABARROTES LUNA's 580 falls outside the top two.
            Assert.Equal(new[] { 2290m, 1276m }, Columna(visor, "DSmejores", "sumtotal").Select(decimal.Parse));
            Assert.Equal(new[] { "2", "2" }, Columna(visor, "DSmejores", "registros"));
        }

        [Fact]
        public void OperacionesPorTipoDetalladoYConcentradoDelMes()
        {
            Operaciones();
            var forma = new formRepOperacionTipo { m_operacion = Globales.m_entrada, m_tablatipo = "tipoentradas", m_tablanombre = Globales.m_clientes };
            forma.Show();
            Entorno.Control<RadioButton>(forma, "rb_detallado").Checked = true;

            ReportViewer visor = Visor(() => Entorno.Invocar(forma, "b_aceptar_Click"));
            Assert.Equal("1 VENTAS", Parametro(visor, "Tipo"));
            // The default period is the current month of the current year. This leaves out A5,
            // which is dated a year earlier.
            Assert.Equal(function.letras_mes(DateTime.Today.Month) + " / " + Anio, Parametro(visor, "MesInicial"));
            // Grid order is not asserted, so the invoices are sorted before comparing. A1 to A3
            // are the current-month type 1 entradas.
            Assert.Equal(new[] { "A1", "A2", "A3" }, Columna(visor, "DSoptipodetallado", "factura").OrderBy(f => f));
            Assert.Contains("ABARROTES LUNA", Columna(visor, "DSoptipodetallado", "nombre"));

            Entorno.Control<RadioButton>(forma, "rb_concentrado").Checked = true;
            visor = Visor(() => Entorno.Invocar(forma, "b_aceptar_Click"));
            forma.Close();
            Assert.Equal("2 SERVICIOS", Parametro(visor, "TipoFin"));
            Assert.Equal(new[] { "1", "1", "1", "2" }, Columna(visor, "DSoptipoconcentrado", "tipo").OrderBy(t => t));
            // The concentrated report covers types 1 through 2 and has one row for each
            // current-month entrada: 116 + 232 + 348 + 290 = 986.
            Assert.Equal(986m, Columna(visor, "DSoptipoconcentrado", "total").Select(decimal.Parse).Sum());
        }

        [Fact]
        public void OperacionesPorNombreDetalladoYConcentradoDelMes()
        {
            Operaciones();
            var forma = new formRepOperacionNombre { m_operacion = Globales.m_salida, m_tablanombre = Globales.m_proveedores };
            forma.Show();

            ReportViewer visor = Visor(() => Entorno.Invocar(forma, "b_aceptar_Click"));
            Assert.Equal("1 PAPELERA DEL NORTE", Parametro(visor, "Nombre"));
            // Detailed output for supplier 1 lists B1 and B2 for this month, with their type
            // descriptions.
            Assert.Equal(new[] { "B1", "B2" }, Columna(visor, "DSopnombredetallado", "factura").OrderBy(f => f));
            Assert.Equal(new[] { "COMPRAS", "FLETES" }, Columna(visor, "DSopnombredetallado", "descripcion").OrderBy(d => d));

            Entorno.Control<RadioButton>(forma, "rb_concentrado").Checked = true;
            visor = Visor(() => Entorno.Invocar(forma, "b_aceptar_Click"));
            forma.Close();
            Assert.Equal("2 TRANSPORTES RIOS", Parametro(visor, "NombreFin"));
            Assert.Equal(new[] { "1", "1", "2" }, Columna(visor, "DSopnombreconcentrado", "clave").OrderBy(c => c));
            // Suppliers 1 through 2 give rows for B1, B2 and B3: 58 + 81.2 + 104.4 = 243.6. B4 is
            // excluded because it is dated a year earlier.
            Assert.Equal(243.6m, Columna(visor, "DSopnombreconcentrado", "total").Select(decimal.Parse).Sum());
        }

        [Fact]
        public void GraficoComparativoDeIngresosPorMesDeDosAnios()
        {
            // Current-year entradas fall in January (100 + 20 = 120) and March (50). The previous
            // year has 70 in February.
            Datos("INSERT INTO entradas (id, clave, tipo, fecha, importe) VALUES " +
                "(1,1,1,'" + Anio + "-01-15 00:00:00',100), (2,1,1,'" + Anio + "-01-20 00:00:00',20), (3,1,1,'" + Anio + "-03-02 00:00:00',50), " +
                "(4,1,1,'" + (Anio - 1) + "-02-10 00:00:00',70)");
            var forma = new formRepGraficoComparativo();
            forma.Show();

            ReportViewer visor = Visor(() => Entorno.Invocar(forma, "b_aceptar_Click"));
            forma.Close();
            Assert.Equal("entradas " + Anio, Parametro(visor, "Leyenda1"));
            Assert.Equal("entradas " + (Anio - 1), Parametro(visor, "Leyenda2"));
            // One row per month, labeled with mp_mesescorto after skipping its element zero.
            Assert.Equal(Globales.mp_mesescorto.Skip(1), Columna(visor, "DSopanualambos", "nombremes"));
            // entradames holds the current year's totals per month, with an empty cell where a
            // month has none. Values are reformatted without decimals so that 120 compares equally
            // however it was stored.
            Assert.Equal(new[] { "120", "", "50" }, Columna(visor, "DSopanualambos", "entradames").Take(3).Select(v => v == "" ? v : decimal.Parse(v).ToString("0")));
            // salidames holds the previous year's totals here, so only February shows 70.
            Assert.Equal(new[] { "", "70", "" }, Columna(visor, "DSopanualambos", "salidames").Take(3).Select(v => v == "" ? v : decimal.Parse(v).ToString("0")));
        }
    }
}

