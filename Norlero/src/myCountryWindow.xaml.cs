/*
 * A selection window for Drzava items; its constructor passes its grid and three buttons to the
 * base's myWindow001.
 */
using System.Windows;
using System.Windows.Controls;
using ControlLibrary;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for myCountryWindow.xaml
    /// </summary>
    public partial class myCountryWindow : myWindow01<Data01.Drzava>
    {
        public myCountryWindow()
        {
            InitializeComponent();
            myWindow001(grid001, btnSave, btnCancel, btnSearch);
        }
    }
}
