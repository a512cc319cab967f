/*
 * Lookup control for vw_Predmet items: it matches typed text against Broj, shows Broj in the text
 * box and Opis in the text block, and opens a myPredmetWindow as picker.
 */
using Data01;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for MyPredmetButton.xaml
    /// </summary>
    public partial class myPredmetButton : myButton01<vw_Predmet>
    {
        public myPredmetButton()
        {
            this.InitializeComponent();
            this.myButton001(textBlock, textBox, button);
        }

        protected override vw_Predmet GetObjekt()
        {
            // ToUpper on both sides makes "ab1" match "AB1"; no match yields null.
            return this.Source.Where(n => n.Broj.ToUpper() == this.textBox.Text.ToUpper()).FirstOrDefault();
        }

        protected override void SetText()
        {
            this.textBox.Text = this.SelectedItem.Broj;
            this.textBlock.Text = this.SelectedItem.Opis;
        }

        protected override void OpenWindow01()
        {
            // A new window per opening starts with no earlier selection.
            myPredmetWindow predmetWindow = new myPredmetWindow();
            this.MyWindow = predmetWindow;
        }

    }
}
