/*
 * A picker button for Data01.GrupaPartnera built on myButton01, which receives the text block,
 * text box and button to drive.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for myKompanijaButton001.xaml
    /// </summary>
    public partial class myKompanijaButton001 : myButton01<Data01.GrupaPartnera>
    {
        public myKompanijaButton001()
        {
            InitializeComponent();
            myButton001(textBlock, textBox, button);
        }

        /// <summary>
        /// Matches case-insensitively by upper-casing both sides, so typed "ab" finds Oznaka "AB";
        /// returns the first match or null.
        /// </summary>
        protected override Data01.GrupaPartnera GetObjekt()
        {
            return Source.Where(n => n.Oznaka.ToUpper() == textBox.Text.ToUpper()).FirstOrDefault();
        }

        protected override void SetText()
        {
            textBox.Text = SelectedItem.Oznaka;
            textBlock.Text = SelectedItem.Naziv;
        }

        /// <summary>
        /// The base receives the list window through MyWindow.
        /// </summary>
        protected override void OpenWindow01()
        {
            myKompanijaWindow001 window = new myKompanijaWindow001();
            MyWindow = window;
        }
    }
}
