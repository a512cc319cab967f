/*
 * A picker control for SmjerRobe built on myButton01. It finds an item by Oznaka, ignoring case,
 * shows its code and name, and supplies myRobaWindow01 as the browse window.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using Xceed.Wpf.Toolkit;

namespace Norlero
{
    public partial class myRobaButton01 : myButton01<Data01.SmjerRobe>
    {
        public myRobaButton01()
        {
            InitializeComponent();
            myButton001(textBlock, textBox, button);
        }

        protected override Data01.SmjerRobe GetObjekt()
        {
            // Returns the first match on Oznaka, or null when none matches.
            return Source.Where(n => n.Oznaka.ToUpper() == textBox.Text.ToUpper()).FirstOrDefault();
        }

        protected override void SetText()
        {
            this.textBox.Text = SelectedItem.Oznaka;
            this.textBlock.Text = SelectedItem.Naziv;
        }

        protected override void OpenWindow01()
        {
            myRobaWindow01 win = new myRobaWindow01();
            MyWindow = win;
        }
    }
}
