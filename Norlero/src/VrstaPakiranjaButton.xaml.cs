/*
 * A lookup control for packaging types: the typed Oznaka is matched against Source
 * case-insensitively, a selection fills both text fields, and picking opens
 * myVrstaPakiranjaWindow.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Data01;

namespace Norlero
{
    public partial class myVrstaPakiranjaButton : myButton01<VrstaPakiranja>
    {
        public myVrstaPakiranjaButton()
        {
            InitializeComponent();
            this.myButton001(textBlock, textBox, button);
        }

        protected override VrstaPakiranja GetObjekt()
        {
            // Returns the first item whose Oznaka equals the typed text after upper-casing both,
            // or null if none matches.
            return Source.Where(n => n.Oznaka.ToUpper() == textBox.Text.ToUpper()).FirstOrDefault();
        }

        protected override void SetText() { textBox.Text = this.SelectedItem.Oznaka; textBlock.Text = this.SelectedItem.Naziv; }

        protected override void OpenWindow01()
        {
            myVrstaPakiranjaWindow window = new myVrstaPakiranjaWindow();
            MyWindow = window;
        }
    }
}
