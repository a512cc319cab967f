/*
 * A Window that hosts a PrintPreview01 control and forwards everything to it. The constructor
 * passes the title and the kemija flag straight into the embedded control. The PrintDialog, IPrint
 * and Document properties read and write that control's own properties, so the window holds no
 * state of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace ControlLibrary
{
    /// <summary>
    /// Interaction logic for PrintPreview.xaml
    /// </summary>
    public partial class PrintPreview : Window
    {
        public PrintPreview(string messageBoxTitle, bool kemija = false)
        {
            // Must run first, because PrintPreview01 is a XAML-created field and is null until
            // InitializeComponent has loaded the markup.
            InitializeComponent();
            this.PrintPreview01.MessageBoxTitle = messageBoxTitle;
            this.PrintPreview01.Kemija = kemija;
        }

        public PrintDialog PrintDialog
        {
            get
            {
                return this.PrintPreview01.PrintDialog;
            }
            set
            {
                this.PrintPreview01.PrintDialog = value;
            }
        }

        public IPrint IPrint
        {
            get
            {
                return PrintPreview01.IPrint;
            }
            set
            {
                this.PrintPreview01.IPrint = value;
            }
        }

        public System.Windows.Documents.IDocumentPaginatorSource Document
        {
            get
            {
                return this.PrintPreview01.Document;
            }
            set
            {
                this.PrintPreview01.Document = value;
            }
        }
    }
}
