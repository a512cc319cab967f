/*
 * A vw_Ticanje picker window that passes its grid and buttons to myWindow01 and sets EqualWidth on
 * the grid.
 */
using System.Windows;
using System.Windows.Controls;
using Data01;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for myTicanjeWindow.xaml
    /// </summary>
    public partial class myTicanjeWindow : myWindow01<vw_Ticanje>
    {
        public myTicanjeWindow()
        {
            InitializeComponent();
            myWindow001(grid001, btnSave, btnCancel, btnSearch);
            grid001.EqualWidth = true;
        }
    }
}
