// Sustituto de Microsoft.Reporting.WinForms (ReportViewer), que no se distribuye para Mono.
// Solo tiene los miembros que llama MiviTra, más GetParameters, que leen las pruebas.
// Lee la definición del reporte (.rdlc) de los recursos del ensamblado que la nombra, falla como el
// verdadero donde no existe o donde un parámetro o una fuente de datos no está declarado en ella, y
// muestra los valores de los parámetros y, por cada DataSet de la definición, los renglones de su
// fuente de datos con los campos de la definición. No dibuja el diseño ni evalúa expresiones.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;

namespace Microsoft.Reporting.WinForms
{
    public enum ProcessingMode
    {
        /// <summary>
        /// The real enum also has Remote, for reports processed on a report server; this stub
        /// offers only local processing.
        /// </summary>
        Local
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Values.Add(value);
        }

        public string Name { get; set; }
        public StringCollection Values { get; } = new StringCollection();
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, DataTable dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    /// <summary>
    /// The real class also exposes the data type, prompt, nullability and valid values of a
    /// parameter; this stub carries only the name and the values given through SetParameters, and
    /// the list is empty when none were set.
    /// </summary>
    public class ReportParameterInfo
    {
        internal ReportParameterInfo(string name, IList<string> values)
        {
            Name = name;
            Values = values;
        }

        public string Name { get; }
        public IList<string> Values { get; }
    }

    public class ReportParameterInfoCollection : ReadOnlyCollection<ReportParameterInfo>
    {
        internal ReportParameterInfoCollection(IList<ReportParameterInfo> list) : base(list) { }

        public ReportParameterInfo this[string name] => this.FirstOrDefault(p => p.Name == name);
    }

    public class LocalProcessingException : Exception
    {
        internal LocalProcessingException(Exception inner) : base("An error occurred during local report processing.", inner) { }
    }

    public class LocalReport
    {
        // La definición leída: parámetros (nombre → tiene valor por omisión) y DataSets (nombre → campos y columnas)
        Dictionary<string, bool> declaredParameters;
        Dictionary<string, List<KeyValuePair<string, string>>> dataSets;
        readonly Dictionary<string, string[]> values = new Dictionary<string, string[]>();
        string resource;
        Assembly assembly;

        public string ReportEmbeddedResource
        {
            get { return resource; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                resource = value;
                assembly = Assembly.GetCallingAssembly();
                declaredParameters = null;
                dataSets = null;
                values.Clear();
            }
        }

        public Collection<ReportDataSource> DataSources { get; } = new Collection<ReportDataSource>();

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            LoadDefinition();
            foreach (ReportParameter parameter in parameters)
            {
                if (!declaredParameters.ContainsKey(parameter.Name))
                    throw new LocalProcessingException(new ArgumentException("An attempt was made to set a report parameter '" + parameter.Name + "' that is not defined in this report."));
                values[parameter.Name] = parameter.Values.Cast<string>().ToArray();
            }
        }

        public ReportParameterInfoCollection GetParameters()
        {
            LoadDefinition();
            return new ReportParameterInfoCollection(declaredParameters.Keys
                .Select(name => new ReportParameterInfo(name, values.ContainsKey(name) ? values[name] : new string[0])).ToList());
        }

        public void Refresh()
        {
            LoadDefinition();
            foreach (ReportDataSource source in DataSources)
                if (!dataSets.ContainsKey(source.Name))
                    throw new LocalProcessingException(new ArgumentException("The data source '" + source.Name + "' is not declared in the report definition '" + resource + "'."));
            foreach (string name in dataSets.Keys)
                if (!DataSources.Any(s => s.Name == name))
                    throw new LocalProcessingException(new InvalidOperationException("A data source instance has not been supplied for the data source '" + name + "'."));
            foreach (var parameter in declaredParameters)
                if (!parameter.Value && !values.ContainsKey(parameter.Key))
                    throw new LocalProcessingException(new InvalidOperationException("The '" + parameter.Key + "' parameter is missing a value"));
        }

        internal IEnumerable<KeyValuePair<string, List<KeyValuePair<string, string>>>> DataSets => dataSets;

        void LoadDefinition()
        {
            if (dataSets != null) return;
            Stream stream = resource == null || assembly == null ? null : assembly.GetManifestResourceStream(resource);
            if (stream == null)
                throw new LocalProcessingException(new InvalidOperationException("The report definition for report '" + resource + "' has not been specified"));
            var definition = new XmlDocument();
            using (stream) definition.Load(stream);
            declaredParameters = new Dictionary<string, bool>();
            foreach (XmlElement parameter in definition.SelectNodes("/*/*[local-name()='ReportParameters']/*[local-name()='ReportParameter']"))
                declaredParameters[parameter.GetAttribute("Name")] = parameter.SelectSingleNode("*[local-name()='DefaultValue']") != null;
            dataSets = new Dictionary<string, List<KeyValuePair<string, string>>>();
            foreach (XmlElement dataSet in definition.SelectNodes("/*/*[local-name()='DataSets']/*[local-name()='DataSet']"))
                dataSets[dataSet.GetAttribute("Name")] = dataSet.SelectNodes("*[local-name()='Fields']/*[local-name()='Field']").Cast<XmlElement>()
                    .Select(f => new KeyValuePair<string, string>(f.GetAttribute("Name"), f.SelectSingleNode("*[local-name()='DataField']")?.InnerText ?? f.GetAttribute("Name")))
                    .ToList();
        }
    }

    public class ReportViewer : UserControl
    {
        /// <summary>
        /// The value is only stored and nothing here reads it, whereas the real viewer scales the
        /// rendered page by it.
        /// </summary>
        public int ZoomPercent { get; set; } = 100;
        public ProcessingMode ProcessingMode { get; set; }
        public LocalReport LocalReport { get; } = new LocalReport();

        // Muestra los parámetros y una tabla por DataSet; un error se muestra en el visor, como en el verdadero
        public void RefreshReport()
        {
            var page = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, BackColor = Color.White };
            try
            {
                LocalReport.Refresh();
                page.Controls.Add(new Label
                {
                    Name = "parametros",
                    AutoSize = true,
                    Text = string.Join(Environment.NewLine, LocalReport.GetParameters().Select(p => p.Name + ": " + string.Join(", ", p.Values)))
                });
                foreach (var dataSet in LocalReport.DataSets)
                {
                    page.Controls.Add(new Label { AutoSize = true, Font = new Font(Font, FontStyle.Bold), Text = dataSet.Key });
                    page.Controls.Add(Table(dataSet.Key, dataSet.Value, (DataTable)LocalReport.DataSources.First(s => s.Name == dataSet.Key).Value));
                }
            }
            catch (LocalProcessingException e)
            {
                page.Controls.Add(new Label { Name = "error", AutoSize = true, ForeColor = Color.Red, Text = e.Message + Environment.NewLine + e.InnerException.Message });
            }
            SuspendLayout();
            Controls.Clear();
            Controls.Add(page);
            ResumeLayout();
        }

        static DataGridView Table(string name, List<KeyValuePair<string, string>> fields, DataTable data)
        {
            var grid = new DataGridView
            {
                Name = name,
                ReadOnly = true,
                AllowUserToAddRows = false,
                RowHeadersVisible = false,
                BackgroundColor = Color.White,
                ScrollBars = ScrollBars.None
            };
            foreach (var field in fields)
                grid.Columns.Add(field.Key, field.Key);
            if (data != null)
                foreach (DataRow row in data.Rows)
                    grid.Rows.Add(fields.Select(f => data.Columns.Contains(f.Value) ? row[f.Value] : null).ToArray());
            // Cada columna tan ancha como su texto más largo
            foreach (DataGridViewColumn column in grid.Columns)
                column.Width = grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column.Index].Value)).Concat(new[] { column.HeaderText })
                    .Max(text => TextRenderer.MeasureText(text, grid.Font).Width) + 12;
            grid.Size = new Size(grid.Columns.Cast<DataGridViewColumn>().Sum(c => c.Width) + 3, grid.ColumnHeadersHeight + grid.Rows.Count * grid.RowTemplate.Height + 3);
            return grid;
        }
    }
}
