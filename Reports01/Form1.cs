using System.Data;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace Reports01
{
    /// <summary>
    /// Shows a report file of the program's folder over a data set in the report viewer.
    /// </summary>
    public class Form1 : Form
    {
        readonly CrystalReportViewer crystalReportViewer1 = new CrystalReportViewer { Dock = DockStyle.Fill };
        readonly ReportDocument report = new ReportDocument();

        public Form1()
        {
            Text = "Ispis";
            WindowState = FormWindowState.Maximized;
            Controls.Add(crystalReportViewer1);
        }

        public void LoadReport(DataSet dataSet, string reportFile)
        {
            report.Load(Path.Combine(Application.StartupPath, reportFile));
            report.SetDataSource(dataSet);
            crystalReportViewer1.ReportSource = report;
        }
    }
}
