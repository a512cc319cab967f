/*
 * A lookup button for Mjesto items built on myButton01, matching typed text to Oznaka without
 * regard to case and opening a myMjestoWindow. It differs from the Drzava button only in guarding
 * SetText against a null selection.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for myMjestoButton.xaml
    /// </summary>
    public partial class myMjestoButton : myButton01<Data01.Mjesto>
    {
        public myMjestoButton()
        {
            InitializeComponent();
            myButton001(textBlock, textBox, button);
        }

        protected override Data01.Mjesto GetObjekt()
        {
            return Source.Where(n => n.Oznaka.ToUpper() == textBox.Text.ToUpper()).FirstOrDefault();
        }

        protected override void SetText()
        {
            // With no selection, the text box and text block keep their previous contents.
            if (SelectedItem != null)
            {
                textBox.Text = SelectedItem.Oznaka;
                if (SelectedItem != null)
                    textBlock.Text = SelectedItem.Naziv;
            }
        }

        protected override void OpenWindow01()
        {
            myMjestoWindow myWindow = new myMjestoWindow();
            MyWindow = myWindow;
        }
    }
}
