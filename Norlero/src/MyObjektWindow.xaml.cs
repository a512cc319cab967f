/*
 * A picker window for vw_MainDispozicija01 items: after InitializeComponent, the constructor hands
 * its grid and its save, cancel and search buttons to the myWindow01 base for setup.
 */
using Data01;
using Service01;
using System.Windows;
using PomocniLibrary;
using ControlLibrary;
using System.Windows.Controls;
using Xceed.Wpf.Toolkit;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for MyObjektWindow.xaml
    /// </summary>
    public partial class myObjektWindow : myWindow01<vw_MainDispozicija01>
    {
        public myObjektWindow()
        {
            InitializeComponent();
            myWindow001(grid001, btnSave, btnCancel, btnSearch);
        }
    }
}
