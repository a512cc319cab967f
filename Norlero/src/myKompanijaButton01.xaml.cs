/*
 * A picker control for Ugovor built on myButton01. It finds a contract by number, ignoring case,
 * shows its number and description, and supplies myKompanijaWindow01 as the browse window.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using Xceed.Wpf.Toolkit;

namespace Norlero
{
    public partial class myKompanijaButton01 : myButton01<Data01.Ugovor>
    {
        public myKompanijaButton01()
        {
            InitializeComponent();
            myButton001(textBlock, textBox, button);
        }

        protected override Data01.Ugovor GetObjekt()
        {
            // Returns the first match on Broj, or null when none matches.
            return Source.Where(n => n.Broj.ToUpper() == textBox.Text.ToUpper()).FirstOrDefault();
        }

        protected override void SetText()
        {
            this.textBox.Text = SelectedItem.Broj;
            this.textBlock.Text = SelectedItem.Opis;
        }

        protected override void OpenWindow01()
        {
            myKompanijaWindow01 win = new myKompanijaWindow01();
            MyWindow = win;
        }
    }
}
