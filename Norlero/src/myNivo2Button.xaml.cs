/*
 * A lookup control for Nivo2 built on myButton01. GetObjekt finds the record whose Oznaka matches
 * the typed text, ignoring case. SetText shows Oznaka and Opis. OpenWindow01 supplies a
 * myNivo2Window as the picker.
 */
using Data01;
using Service01;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Norlero
{
    public partial class myNivo2Button : myButton01<Data01.Nivo2>
    {
        public myNivo2Button()
        {
            InitializeComponent();
            myButton001(textBlock, this.textBox, button);
        }

        protected override Nivo2 GetObjekt()
        {
            // Matching ignores case. It returns null when nothing matches and the first match in
            // Source otherwise.
            return Source.Where(n => n.Oznaka.ToUpper() == textBox.Text.ToUpper()).FirstOrDefault();
        }


        protected override void SetText()
        {
            textBox.Text = SelectedItem.Oznaka;
            textBlock.Text = SelectedItem.Opis;
        }

        protected override void OpenWindow01()
        {
            myNivo2Window mky = new myNivo2Window();
            MyWindow = mky;

        }
    }
}
