using System.Windows.Controls;

namespace Norlero.myReports.Roba01
{
    /// <summary>
    /// The column headings above the rows of MyPrint, repeated on every page.
    /// </summary>
    public partial class TableTop : UserControl
    {
        public TableTop()
        {
            InitializeComponent();
        }
    }
}
