/*
 * Picker window for vw_Dokument items that hands its grid and buttons to the myWindow01 base.
 */
using Data01;
using System.Windows;
using System.Windows.Controls;


namespace Norlero
{
    public partial class myDocumentWindow : myWindow01<vw_Dokument>
    {
        public myDocumentWindow()
        {
            this.InitializeComponent();
            this.myWindow001(this.grid001, this.btnSave, this.btnCancel, this.btnSearch);

        }
    
    }



}
