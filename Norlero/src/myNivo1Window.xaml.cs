/*
 * A picker window for Nivo1 records that only passes its grid and its save, cancel and search
 * buttons to myWindow001.
 */
using Data01;
using Service01;
using System.Windows;
using System.Windows.Controls;

namespace Norlero
{
    public partial class myNivo1Window : myWindow01<Nivo1>
    {
        public myNivo1Window()
        {
            InitializeComponent();
            myWindow001(grid001, btnSave, btnCancel, btnSearch);
        }
    }
}
