// Stand-in for the Crystal Reports viewer, a report renderer that can't be had here. Instead of
// the laid-out report it shows the rows of each table of the report's data set, a tab a table.
using System.Data;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        object reportSource;

        public CrystalReportViewer()
        {
            Controls.Add(tabs);
        }

        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                tabs.TabPages.Clear();

                ReportDocument report = value as ReportDocument;
                if (report == null || report.DataSet == null)
                    return;

                Text = Path.GetFileName(report.FileName);
                foreach (DataTable table in report.DataSet.Tables)
                {
                    TabPage page = new TabPage(table.TableName);
                    page.Controls.Add(new DataGridView { Dock = DockStyle.Fill, DataSource = table, ReadOnly = true });
                    tabs.TabPages.Add(page);
                }
            }
        }
    }
}
