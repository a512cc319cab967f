/*
 * Adapts the generic myButton01 to vw_Dokument: typed text is matched against Source by Oznaka, a
 * selected document fills the text box and text block, and myDocumentWindow serves as the picker
 * window.
 */
using ControlLibrary;
using Data01;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for MyDocumentButton.xaml
    /// </summary>
    public partial class myDocumentButton : myButton01<vw_Dokument>
    {
        public myDocumentButton()
        {
            InitializeComponent();
            this.myButton001(textBlock, textBox, button);
        }

        protected override vw_Dokument GetObjekt()
        {
            // Compares codes case-insensitively through ToUpper and returns null when no document
            // matches.
            return Source.Where(n => n.Oznaka.ToUpper() == textBox.Text.ToUpper()).FirstOrDefault();
        }

        protected override void SetText()
        {
            textBox.Text = SelectedItem.Oznaka;
            textBlock.Text = SelectedItem.Opis;
        }

        protected override void OpenWindow01()
        {
            myDocumentWindow window = new myDocumentWindow();
            MyWindow = window;
        }
    }
}
