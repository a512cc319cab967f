/*
 * A picker for Usluga records: typed text is matched against each record's Oznaka ignoring case,
 * the chosen record's Oznaka and Opis are displayed, and a myUslugaWindow is created for browsing.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Data01;
using PomocniLibrary;
using Service01;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for myUslugaButton.xaml
    /// </summary>
    public partial class myUslugaButton : myButton01<Data01.Usluga> 
    {
        public myUslugaButton()
        {
            InitializeComponent();
            myButton001(textBlock, textBox, button);
        }
        protected override Data01.Usluga GetObjekt()
        {
            // Returns null when no code matches the typed text.
            return this.Source.Where(n => n.Oznaka.ToUpper() == textBox.Text.ToUpper()).FirstOrDefault();
        }
        protected override void SetText()
        {
            textBox.Text = SelectedItem.Oznaka;
            textBlock.Text = SelectedItem.Opis;
        }
        protected override void OpenWindow01()
        {
            myUslugaWindow w = new myUslugaWindow();
            this.MyWindow = w;
        }
    }
}
