/*
 * Window for SmjerRobe items; after InitializeComponent it passes its grid and its save, cancel
 * and search buttons to myWindow001.
 */
using ControlLibrary;
using Data01;
using PomocniLibrary;
using Service01;
using System.Windows;
using System.Windows.Controls;
using Xceed.Wpf.Toolkit;

namespace Norlero
{
    public partial class myRobaWindow01 : myWindow01<SmjerRobe>
    {
        public myRobaWindow01()
        {
            InitializeComponent();
            myWindow001(grid001, btnSave, btnCancel, btnSearch);
        }
    }
}
