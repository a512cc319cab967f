/*
 * A lookup button for Drzava items built on myButton01. The constructor hands its controls to
 * myButton001, SetText shows the chosen item's Oznaka and Naziv, and OpenWindow01 supplies a
 * myCountryWindow as MyWindow.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for myCountryButton.xaml
    /// </summary>
    public partial class myCountryButton : myButton01<Data01.Drzava>
    {
        public myCountryButton()
        {
            InitializeComponent();
            myButton001(textBlock, textBox, button);
        }

        protected override Data01.Drzava GetObjekt()
        {
            // Matches the typed text against Oznaka without regard to case and returns null when
            // nothing matches.
            return Source.Where(n => n.Oznaka.ToUpper() == textBox.Text.ToUpper()).FirstOrDefault();
        }

        protected override void SetText()
        {
            textBox.Text = SelectedItem.Oznaka;
            textBlock.Text = SelectedItem.Naziv;
        }

        protected override void OpenWindow01()
        {
            myCountryWindow myWindow = new myCountryWindow();
            MyWindow = myWindow;
        }
    }
}
