/*
 * A watermark text box built from two XAML layouts, only one of which is visible at a time.
 * EmptyOnTyping picks the layout and points textBox and tb at that layout's text box and text
 * block. Text, TextBox and WatermarkText therefore act on the visible pair. The constructor sets
 * EmptyOnTyping after InitializeComponent, because the setter is what fills those fields.
 */
using System.Windows;
using System.Windows.Controls;

namespace ControlLibrary
{
    /// <summary>
    /// Interaction logic for WaterMarkTextBox.xaml
    /// </summary>
    public partial class WaterMarkTextBox : UserControl
    {
        bool emptyOnTyping = true;
        TextBox01 textBox;
        TextBlock tb;

        public WaterMarkTextBox()
        {
            InitializeComponent();
            this.EmptyOnTyping = true;
        }

        public bool EmptyOnTyping
        {
            get
            {
                return this.emptyOnTyping;
            }
            set
            {
                this.emptyOnTyping = value;
                // Switching layouts does not copy text between the two boxes, so Text read after a
                // switch comes from the other box.
                if (this.emptyOnTyping)
                {
                    this.gridEmptyOnTyping.Visibility = System.Windows.Visibility.Visible;
                    this.gridEmptyOnFocus.Visibility = System.Windows.Visibility.Hidden;
                    this.textBox = this.txtEmptyOnTyping;
                    this.tb = this.tbEmptyOnTyping;
                }
                else
                {
                    this.gridEmptyOnTyping.Visibility = System.Windows.Visibility.Hidden;
                    this.gridEmptyOnFocus.Visibility = System.Windows.Visibility.Visible;
                    this.textBox = this.txtEmptyOnFocus;
                    this.tb = this.tbEmptyOnFocus;
                }
            }
        }

        public TextBox TextBox
        {
            get
            {
                return this.textBox;
            }
        }

        public string Text
        {
            get
            {
                return this.textBox.Text;
            }
            set
            {
                this.textBox.Text = value;
            }
        }

        public string WatermarkText
        {
            get { return this.tb.Text; }
            set { this.tb.Text = value; }
        }
    }
}
