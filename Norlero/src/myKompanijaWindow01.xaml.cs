/*
 * Window for Ugovor items that hands its grid and its save, cancel and search buttons to
 * myWindow001.
 */
using ControlLibrary;
using Data01;
using PomocniLibrary;
using Service01;
using System.Windows;

namespace Norlero
{
    public partial class myKompanijaWindow01 : myWindow01<Ugovor>
    {
        public myKompanijaWindow01()
        {
            InitializeComponent();
            myWindow001(grid001, btnSave, btnCancel, btnSearch);
        }
    }
}
