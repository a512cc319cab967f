/*
 * A picker for Prilog records: typed text is matched against each record's Oznaka ignoring case,
 * the chosen record's Oznaka and Naziv are displayed, and a myPrilogWindow is created for
 * browsing.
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
    /// Interaction logic for myPrilogButton.xaml
    /// </summary>
    public partial class myPrilogButton : myButton01<Data01.Prilog>
    {
        public myPrilogButton()
        {
            InitializeComponent();
            myButton001(textBlock, textBox, button);
        }
        protected override Data01.Prilog GetObjekt()
        {
            // Returns null when no code matches the typed text.
            return this.Source.Where(n => n.Oznaka.ToUpper() == textBox.Text.ToUpper()).FirstOrDefault();
        }
        protected override void SetText()
        {
            textBox.Text = SelectedItem.Oznaka;
            textBlock.Text = SelectedItem.Naziv;
        }
        protected override void OpenWindow01()
        {
            myPrilogWindow w = new myPrilogWindow();
            this.MyWindow = w;
        }
    }
}
