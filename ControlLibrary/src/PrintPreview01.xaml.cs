/*
 * A preview control that shows an IDocumentPaginatorSource in its view and exports or prints it.
 * Export asks for a file through SaveFileDialog. It then either writes XPS straight to disk, or
 * renders XPS into memory and converts it to PDF with PdfSharp.Xps. Printing normally goes through
 * the WPF PrintDialog. When Kemija is set, the document is instead turned into a temporary PDF and
 * sent through the shell PrintTo verb to a printer chosen in a Windows Forms dialog. PrintDialog
 * must be assigned before the print command fires; IPrint is optional and supplies an alternative
 * FixedDocument.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Xps;
using System.IO;
using System.IO.Packaging;
using Microsoft.Win32;
using System.Diagnostics;
using System.Windows.Threading;
using PdfSharp.Xps;
using PomocniLibrary;
using System.Windows.Input;
using Xceed.Wpf.Toolkit;

namespace ControlLibrary
{
    public partial class PrintPreview01 : UserControl
    {
        /// <summary>
        /// Remembers the filter chosen in the last export, so the dialog reopens on it. The value 1
        /// is the PDF entry, the first pair in the filter string.
        /// </summary>
        private int filterIndex = 1;


        public string MessageBoxTitle { get; set; }
        public bool Kemija { get; set; }

        public PrintPreview01()
        {
            InitializeComponent();
            Console.WriteLine();
        }

        public PrintDialog PrintDialog { get; set; }
        public IPrint IPrint { get; set; }

        /// <summary>
        /// Has no backing field; it reads and writes the viewer's Document, so setting it replaces
        /// what the preview shows.
        /// </summary>
        public System.Windows.Documents.IDocumentPaginatorSource Document
        {
            get
            {
                return this.view.Document;
            }
            set
            {
                this.view.Document = value;
            }
        }

        public void MakeXps()
        {
            try
            {

                var saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "PDF Files (*.pdf)|*.pdf|XPS Files (*.xps)|*.xps";
                saveFileDialog.FilterIndex = this.filterIndex;
                var dialogResult = saveFileDialog.ShowDialog();

                // Stored before the result is checked, so even a cancelled dialog keeps the type
                // the user last picked.
                this.filterIndex = saveFileDialog.FilterIndex;
                if (!dialogResult.HasValue || !dialogResult.Value)
                    return;

                this.Cursor = Cursors.Wait;

                var outputFilePath = saveFileDialog.FileName;

                // Index 1 is the PDF entry; any other index writes XPS.
                if (saveFileDialog.FilterIndex == 1)
                {
                    // The converter reads an XPS model, not a paginator, so the document is first
                    // written as an XPS package in memory. Closing doc1 and package writes the
                    // parts into ms before it is reopened for conversion.
                    MemoryStream ms = new MemoryStream();
                    Package package = Package.Open(ms, FileMode.Create);
                    System.Windows.Xps.Packaging.XpsDocument doc1 = new System.Windows.Xps.Packaging.XpsDocument(package);
                    XpsDocumentWriter writer1 = System.Windows.Xps.Packaging.XpsDocument.CreateXpsDocumentWriter(doc1);
                    writer1.Write(this.Document.DocumentPaginator);
                    doc1.Close();
                    package.Close();
                    XpsConverter.Convert(PdfSharp.Xps.XpsModel.XpsDocument.Open(ms), outputFilePath, 0);
                    this.Cursor = Cursors.Arrow;
                    Xceed.Wpf.Toolkit.MessageBox.Show("Uspješan pdf export.", this.MessageBoxTitle, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
                else
                {
                    // The using block closes the XpsDocument, so the file is finished before the
                    // success message is shown.
                    using (var doc = new System.Windows.Xps.Packaging.XpsDocument(outputFilePath, FileAccess.Write))
                    {
                        XpsDocumentWriter xw = System.Windows.Xps.Packaging.XpsDocument.CreateXpsDocumentWriter(doc);
                        xw.Write(this.Document.DocumentPaginator);
                    }
                    this.Cursor = Cursors.Arrow;
                    Xceed.Wpf.Toolkit.MessageBox.Show("Uspješan xps export.", this.MessageBoxTitle, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // Any failure in writing or conversion ends here. The wait cursor is reset first
                // because it may already be set.
                this.Cursor = Cursors.Arrow;
                Xceed.Wpf.Toolkit.MessageBox.Show("Došlo je do pogreške. Greška je:\r\n" + ex.Message, this.MessageBoxTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        private void btnExport_Click(object sender, ExecutedRoutedEventArgs e)
        {
            this.MakeXps();
        }

        /// <summary>
        /// Prints the current Document with no dialog, using opis as the job description;
        /// PrintDialog must already be set.
        /// </summary>
        public void Print(string opis)
        {
            this.PrintDialog.PrintDocument(this.Document.DocumentPaginator, opis);
        }

        public void Print()
        {
            // Both paths start empty so the finally block can reach them even if an exception
            // occurs before they are built.
            var directory = string.Empty;
            var pdfFile = string.Empty;
            try
            {
                this.Cursor = Cursors.Wait;
                directory = System.Windows.Forms.Application.StartupPath;

                // A subfolder named after the current time, down to seconds, is created under the
                // application's startup path.
                directory = directory + "\\" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss");
                pdfFile = directory + "\\print.pdf";

                Pomocna.KreirajDirektorij(directory);
                MemoryStream ms = new MemoryStream();
                System.IO.Packaging.Package package = System.IO.Packaging.Package.Open(ms, System.IO.FileMode.Create);
                System.Windows.Xps.Packaging.XpsDocument doc = new System.Windows.Xps.Packaging.XpsDocument(package);
                XpsDocumentWriter writer = System.Windows.Xps.Packaging.XpsDocument.CreateXpsDocumentWriter(doc);
                writer.Write(this.Document.DocumentPaginator);
                doc.Close();
                package.Close();
                // The same in-memory XPS-to-PDF conversion as MakeXps, but written to the
                // temporary print.pdf.
                XpsConverter.Convert(PdfSharp.Xps.XpsModel.XpsDocument.Open(ms), pdfFile, 0);

                var printDialog = new System.Windows.Forms.PrintDialog();

                // Only the printer name from this dialog is used. It is passed, quoted, to the
                // shell PrintTo verb for the PDF file.
                if (printDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    var psi = new ProcessStartInfo(pdfFile)
                    {
                        Arguments = "\"" + printDialog.PrinterSettings.PrinterName + "\"",
                        CreateNoWindow = true,
                        WindowStyle = ProcessWindowStyle.Hidden,
                        UseShellExecute = true,
                        Verb = "PrintTo"
                    };

                    var proc = new Process { StartInfo = psi };

                    var started = proc.Start();
                    this.Cursor = Cursors.Arrow;
                    // Waits up to 5000 ms for the started handler and kills it if it is still
                    // running. The finally block then deletes the file.
                    if (started && !proc.WaitForExit(5000))
                    {
                        proc.Kill();
                    }
                }
            }
            finally
            {
                // Runs after success, cancel or exception and removes the temporary PDF and its
                // folder. Exceptions are not caught here, so they reach the caller after this
                // cleanup.
                Pomocna.IzbrisiDatoteku(pdfFile);
                Pomocna.IzbrisiDirektorij(directory);
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// When Kemija is set, the WPF dialog is skipped and Print() takes the PDF route.
        /// Otherwise, after confirmation, the imageable-area origin of the chosen ticket (passed
        /// through ToInt, plus one) is compared with IPrint's margins. If both values are within
        /// MarginX and MarginY, Document is printed; otherwise IPrint's FixedDocument is printed.
        /// For example, if ToInt gives 20 for both, the values become 21 and 21, and with margins
        /// of 30 and 30 the Document is printed.
        /// </summary>
        private void btnPrint_Click(object sender, ExecutedRoutedEventArgs e)
        {
            // The dialog object is reused, so the page range is reset each time rather than
            // keeping a range picked earlier.
            PrintDialog.PageRangeSelection = PageRangeSelection.AllPages;
            if (this.Kemija)
            {
                Print();
                return;
            }
            Nullable<bool> result = this.PrintDialog.ShowDialog();
            if (result.HasValue && result.Value)
            {
                System.Printing.PrintTicket pt = this.PrintDialog.PrintTicket;

                System.Printing.PrintCapabilities printCapabilities = this.PrintDialog.PrintQueue.GetPrintCapabilities(pt);

                int width = printCapabilities.PageImageableArea.OriginWidth.ToInt() + 1;
                int height = printCapabilities.PageImageableArea.OriginHeight.ToInt() + 1;

                Console.WriteLine();

                // Without IPrint there is no alternative document, so the previewed Document is
                // printed.
                if (this.IPrint != null)
                {
                    if (width <= IPrint.FixedDocument01.MarginX && height <= IPrint.FixedDocument01.MarginY)
                    {
                        this.PrintDialog.PrintDocument(this.Document.DocumentPaginator, this.MessageBoxTitle);
                    }
                    else
                    {
                        this.PrintDialog.PrintDocument(this.IPrint.FixedDocument01.FixedDocument.DocumentPaginator, this.MessageBoxTitle);
                    }
                }
                else
                {
                    this.PrintDialog.PrintDocument(this.Document.DocumentPaginator, this.MessageBoxTitle);
                }
            }
        }
    }
}
