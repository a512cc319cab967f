/*
 * A lookup control for vw_Partner built on myButton01. GetObjekt finds a partner whose Oznaka
 * matches the typed text, ignoring case. SetText shows the selected partner's Oznaka and Naziv.
 * OpenWindow01 supplies a myKompanijaWindow as the picker.
 */
using Data01;
using Service01;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Norlero
{
    public partial class myKompanijaButton : myButton01<Data01.vw_Partner>
    {
        public myKompanijaButton()
        {
            InitializeComponent();
            myButton001(textBlock, this.textBox, button);
        }

        protected override vw_Partner GetObjekt()
        {
            // Matching ignores case, so "ab1" finds "AB1". If nothing matches, it returns null. If
            // several match, the first in Source wins.
            return Source.Where(n => n.Oznaka.ToUpper() == textBox.Text.ToUpper()).FirstOrDefault();
        }


        protected override void SetText()
        {
            textBox.Text = SelectedItem.Oznaka;
            textBlock.Text = SelectedItem.Naziv;
        }

        protected override void OpenWindow01()
        {
            myKompanijaWindow mky = new myKompanijaWindow();
            MyWindow = mky;

        }
    }
}
