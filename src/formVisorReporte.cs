/*
 * Shows a local report loaded from an embedded resource, filling in its parameters and data
 * tables. Callers set the public fields before showing the form, and Load reads them only once.
 * m_totaldsreporte chooses where the data comes from: 1 or 2 use the named fields
 * m_datasetreporte/TablaOrigen and m_datasetreporte2/TablaOrigen2, while any larger count uses the
 * parallel arrays. Any error is shown in a message box, and the form stays open.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace MiviTra
{
    public partial class formVisorReporte : Form
    {
        public string m_nomreporte, m_datasetreporte, m_datasetreporte2;
        public DataTable TablaOrigen, TablaOrigen2;
        public ReportParameter[] m_parametros;
        public int m_totaldsreporte = 1;
        public DataTable[] TablasOrigen;
        public string[] m_nombredsreporte;

        public formVisorReporte()
        {
            InitializeComponent();
        }

        private void formVisorReporte_Load(object sender, EventArgs e)
        {
            try
            {
                reportViewer1.ZoomPercent = 100;
                reportViewer1.ProcessingMode = ProcessingMode.Local;
                // For example, an m_nomreporte of "X.rdlc" loads the resource "MiviTra.X.rdlc".
                reportViewer1.LocalReport.ReportEmbeddedResource = "MiviTra." + m_nomreporte;
                
                reportViewer1.LocalReport.SetParameters(m_parametros);

                // Clearing first ensures only the sources added below are bound.
                reportViewer1.LocalReport.DataSources.Clear();
                // Zero and negative counts also take this branch and bind TablaOrigen.
                if (m_totaldsreporte <= 2)
                {
                    ReportDataSource DSreporte = new ReportDataSource(m_datasetreporte, TablaOrigen);
                    reportViewer1.LocalReport.DataSources.Add(DSreporte);

                    if (m_totaldsreporte == 2)
                    {
                        ReportDataSource DSreporte2 = new ReportDataSource(m_datasetreporte2, TablaOrigen2);
                        reportViewer1.LocalReport.DataSources.Add(DSreporte2);
                    }
                }

                if (m_totaldsreporte > 2)
                {
                    // m_nombredsreporte and TablasOrigen are read by the same index, so both need
                    // at least m_totaldsreporte entries; a shorter array throws and is reported by
                    // the catch.
                    for (int i = 0; i < m_totaldsreporte; ++i)
                    {
                        ReportDataSource DSreporte = new ReportDataSource(m_nombredsreporte[i], TablasOrigen[i]);
                        reportViewer1.LocalReport.DataSources.Add(DSreporte);
                    }
                }

                reportViewer1.LocalReport.Refresh();
                reportViewer1.RefreshReport();
            }
            catch (Exception E)
            {
                MessageBox.Show("Error: " + E.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void reportViewer1_Load(object sender, EventArgs e)
        {
        }
    }
}
