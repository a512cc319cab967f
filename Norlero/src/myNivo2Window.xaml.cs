/*
 * A picker window for Nivo2 records that only passes its grid and its save, cancel and search
 * buttons to myWindow001.
 */
using Data01;
using Service01;
using System.Windows;
using System.Windows.Controls;

namespace Norlero
{
    public partial class myNivo2Window : myWindow01<Nivo2>
    {
        public myNivo2Window()
        {
            InitializeComponent();
            myWindow001(grid001, btnSave, btnCancel, btnSearch);
        }
    }
}
