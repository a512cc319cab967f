/*
 * A selection window for Mjesto items; its constructor passes its grid and three buttons to the
 * base's myWindow001.
 */
using System.Windows;
using System.Windows.Controls;
using ControlLibrary;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for myMjestoWindow.xaml
    /// </summary>
    public partial class myMjestoWindow : myWindow01<Data01.Mjesto>
    {
        public myMjestoWindow()
        {
            InitializeComponent();
            myWindow001(grid001, btnSave, btnCancel, btnSearch);
        }
    }
}
