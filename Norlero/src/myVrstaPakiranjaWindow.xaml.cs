/*
 * A selection window for packaging types, giving its grid and buttons to the base class
 * myWindow01.
 */
using Data01;
using Service01;
using System.Windows.Controls;

namespace Norlero
{
    public partial class myVrstaPakiranjaWindow : myWindow01<VrstaPakiranja>
    {
        public myVrstaPakiranjaWindow()
        {
            InitializeComponent();
            this.myWindow001(grid001, btnSave, btnCancel, btnSearch);
        }
    }
}
