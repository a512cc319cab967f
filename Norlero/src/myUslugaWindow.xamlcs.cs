/*
 * Two WPF windows share one generic base and differ only in record type; each constructor loads
 * its XAML, then passes the grid and the Save, Cancel and Search buttons to myWindow001.
 */
using ControlLibrary;
using System.Windows.Controls;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for myUslugaWindow.xaml
    /// </summary>
    public partial class myUslugaWindow : myWindow01<Data01.Usluga>
    {
        public myUslugaWindow()
        {
            InitializeComponent();

            // This call must come after InitializeComponent, because grid001 and the buttons stay
            // null until the XAML is loaded.
            myWindow001(grid001, btnSave, btnCancel, btnSearch);
        }


    }

    /// <summary>
    /// Interaction logic for myPrilogWindow.xaml
    /// </summary>
    public partial class myPrilogWindow : myWindow01<Data01.Prilog>
    {
        public myPrilogWindow()
        {
            InitializeComponent();

            myWindow001(grid001, btnSave, btnCancel, btnSearch);
        }


    }

}
