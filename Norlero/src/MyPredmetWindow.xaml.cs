/*
 * Picker window for vw_Predmet items, used by myPredmetButton; after loading its XAML it passes
 * its grid and buttons to the myWindow01 base for wiring.
 */
using Data01;
using System.Windows;
using System.Windows.Controls;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for MyPredmetWindow.xaml
    /// </summary>
    public partial class myPredmetWindow : myWindow01<vw_Predmet>
    {
        public myPredmetWindow()
        {
            this.InitializeComponent();
            this.myWindow001(this.grid001, this.btnSave, this.btnCancel, this.btnSearch);
        }
    }
}
