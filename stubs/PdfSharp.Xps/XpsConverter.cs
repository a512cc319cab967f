// Replacement for PdfSharp.Xps, which is not served here: only XpsDocument.Open(Stream) and
// XpsConverter.Convert(document, path, index), written for this project. Each page of the XPS
// document is rendered by WPF to an image at 300 dpi and drawn on a PDF page of the same size
// with PDFsharp, so the PDF holds pictures of the pages (no text layer).
using System;
using System.IO;
using System.IO.Packaging;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace PdfSharp.Xps.XpsModel
{
    /// <summary>
    /// An XPS package held in a stream.
    /// </summary>
    public class XpsDocument
    {
        internal Stream Stream { get; private set; }

        public static XpsDocument Open(Stream stream)
        {
            return new XpsDocument { Stream = stream };
        }
    }
}

namespace PdfSharp.Xps
{
    public static class XpsConverter
    {
        const double Dpi = 300;

        /// <summary>
        /// Writes the document's fixed document at docIndex as a PDF file at pdfFilename.
        /// </summary>
        public static void Convert(XpsModel.XpsDocument xpsDocument, string pdfFilename, int docIndex)
        {
            xpsDocument.Stream.Position = 0;
            Uri uri = new Uri("pack://xpsconverter" + Guid.NewGuid().ToString("N") + ".xps");

            using (Package package = Package.Open(xpsDocument.Stream, FileMode.Open, FileAccess.Read))
            using (PdfDocument pdf = new PdfDocument())
            {
                PackageStore.AddPackage(uri, package);
                try
                {
                    System.Windows.Xps.Packaging.XpsDocument xps = new System.Windows.Xps.Packaging.XpsDocument(package, CompressionOption.NotCompressed, uri.AbsoluteUri);
                    DocumentPaginator paginator = xps.GetFixedDocumentSequence().References[docIndex].GetDocument(false).DocumentPaginator;

                    for (int i = 0; i < paginator.PageCount; i++)
                        AddPage(pdf, paginator.GetPage(i));

                    xps.Close();
                }
                finally
                {
                    PackageStore.RemovePackage(uri);
                }

                pdf.Save(pdfFilename);
            }
        }

        static void AddPage(PdfDocument pdf, DocumentPage documentPage)
        {
            double scale = Dpi / 96;
            RenderTargetBitmap bitmap = new RenderTargetBitmap((int)(documentPage.Size.Width * scale), (int)(documentPage.Size.Height * scale), Dpi, Dpi, PixelFormats.Pbgra32);
            DrawingVisual white = new DrawingVisual();
            using (DrawingContext context = white.RenderOpen())
                context.DrawRectangle(Brushes.White, null, new System.Windows.Rect(documentPage.Size));
            bitmap.Render(white);
            bitmap.Render(documentPage.Visual);

            PngBitmapEncoder encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmap));
            MemoryStream png = new MemoryStream();
            encoder.Save(png);
            png.Position = 0;

            // WPF measures in 1/96 inch, PDF in points (1/72 inch).
            PdfPage page = pdf.AddPage();
            page.Width = XUnit.FromPoint(documentPage.Size.Width * 72 / 96);
            page.Height = XUnit.FromPoint(documentPage.Size.Height * 72 / 96);

            using (XGraphics graphics = XGraphics.FromPdfPage(page))
            using (XImage image = XImage.FromStream(png))
                graphics.DrawImage(image, 0, 0, page.Width.Point, page.Height.Point);
        }
    }
}
