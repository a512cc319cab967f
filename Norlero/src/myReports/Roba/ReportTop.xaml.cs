using System.Windows.Controls;

namespace Norlero.myReports.Roba
{
    /// <summary>
    /// The heading of the goods-in and goods-out reports: title, client, case, dates and office.
    /// </summary>
    public partial class ReportTop : UserControl
    {
        public ReportTop()
        {
            InitializeComponent();
        }
    }
}
