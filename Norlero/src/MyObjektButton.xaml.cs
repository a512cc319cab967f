/*
 * A picker button for vw_MainDispozicija01 items, built on myButton01. The constructor passes its
 * text block, text box and button to the base setup. SetText clears the text box and shows the
 * selected item's document mark and number. OpenWindow01 supplies a myObjektWindow as the picker.
 * GetObjekt returns null and the lost-focus override does nothing. Clicking button01 calls Empty.
 */
using Data01;
using PomocniLibrary;
using Service01;
using System.Windows;
using System.Windows.Controls;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for MyObjektButton.xaml
    /// </summary>
    public partial class myObjektButton : myButton01<vw_MainDispozicija01>
    {
        public myObjektButton()
        {
            InitializeComponent();
            myButton001(textBlock, textBox, button);
        }

        protected override vw_MainDispozicija01 GetObjekt()
        {
            return null;
        }

        protected override void TextBox_LostFocus(object sender, RoutedEventArgs e) { }

        protected override void SetText()
        {
            textBox.Text = null;
            textBlock.Text = "Dokument: " + SelectedItem.DokumentOznaka + "    Broj dokumenta: " + SelectedItem.Broj.ToString();
        }

        protected override void OpenWindow01()
        {
            myObjektWindow MyWindow = new myObjektWindow();
            this.MyWindow = MyWindow;
        }

        private void button01_Click(object sender, RoutedEventArgs e)
        {
            Empty();
        }
    }
}
