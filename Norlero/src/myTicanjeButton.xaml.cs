/*
 * A vw_Ticanje lookup button that passes its controls to myButton01 and supplies matching,
 * text-writing and window-creation hooks.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Data01;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for myTicanjeButton.xaml
    /// </summary>
    public partial class myTicanjeButton : myButton01<vw_Ticanje>
    {
        public myTicanjeButton()
        {
            InitializeComponent();
            myButton001(textBlock, textBox, button);
        }

        protected override vw_Ticanje GetObjekt()
        {
            // Matches Broj against the typed text ignoring case; null when nothing matches.
            return Source.Where(n => n.Broj.ToUpper() == textBox.Text.ToUpper()).FirstOrDefault();
        }

        protected override void SetText()
        {
            textBox.Text = SelectedItem.Broj;
        }

        protected override void OpenWindow01()
        {
            myTicanjeWindow wnd = new myTicanjeWindow();
            MyWindow = wnd;
        }
    }
}
