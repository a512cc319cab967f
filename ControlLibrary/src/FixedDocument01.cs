/*
 * Lays out printable reports as a WPF FixedDocument sized from the default PrintDialog's printable
 * area, and adds a max-of-values multi-binding converter and DataGridColumn helpers that fetch and
 * show named controls. A FixedDocument01 starts a page in its constructor by default. Callers then
 * add user controls row by row with AddRow or its wrappers, and each row goes into the
 * single-column grid of the current page. The running height and row index, shared with
 * CreatePage, decide when a row no longer fits. At that point a new page is created, given the
 * bottom control as a footer and headed by the repeated table top. Every row needs a known Height,
 * either set by the caller or obtained through MyMeasure.
 */
using PomocniLibrary;
using System;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;

namespace ControlLibrary
{
    /// <summary>
    /// Only the most recently created page, held in page01 and grid01, receives rows; earlier pages
    /// stay as they were when the next page began.
    /// </summary>
    public class FixedDocument01    {
        double pageWidth;
        /// <summary>
        /// Content width is the page width less the margin on both sides, e.g. 816 - 2 * 20 = 776;
        /// MyMeasure gives controls this same width.
        /// </summary>
        public double PageWidth01 { get { return pageWidth - 2 * marginX; } }
        double pageHeight;
        FixedPage page01;
        Grid grid01;
        /// <summary>
        /// Margins are in the same device-independent units as PrintableAreaWidth; only the
        /// constructor assigns them.
        /// </summary>
        int marginX;
        int marginY;
        /// <summary>
        /// The constructor queries this dialog for its print queue, ticket and printable area;
        /// callers can use it afterwards to print FixedDocument.
        /// </summary>
        PrintDialog pd = new PrintDialog();
        public PrintDialog PrintDialog { get => pd; set => pd = value; }
        public int MarginX { get => marginX; }
        public int MarginY { get => marginY; }

        public FixedDocument01(bool newPage = true, int minMarginX = 20, int minMarginY = 20,
            bool landscape=false) {
            Page = 1;
            // The orientation is written into the dialog's ticket before the capabilities are
            // read, so the imageable-area origin used for the margins matches that orientation.
            PrintTicket PrintTicket = pd.PrintTicket;
            PrintTicket.PageOrientation = landscape ? PageOrientation.Landscape : PageOrientation.Portrait;
            PrintCapabilities PrintCapabilities = pd.PrintQueue.GetPrintCapabilities(PrintTicket); ;
            var pageImageableArea = PrintCapabilities.PageImageableArea.ExtentWidth;
            var pageImageableArea2 = PrintCapabilities.PageImageableArea.ExtentHeight;


            var pdWidth = pd.PrintableAreaWidth;
            var pdHeight = pd.PrintableAreaHeight;

            // Each margin is the imageable-area origin converted by ToInt plus one, raised to the
            // requested minimum; e.g. an origin giving 12 yields 13, which a minMarginX of 20
            // lifts to 20.
            marginX = PrintCapabilities.PageImageableArea.OriginWidth.ToInt() + 1;
            marginY = PrintCapabilities.PageImageableArea.OriginHeight.ToInt() + 1;
            if (marginX < minMarginX)
                marginX = minMarginX;
            if (marginY < minMarginY)
                marginY = minMarginY;
            pd.PageRangeSelection = PageRangeSelection.AllPages;
            if (landscape) {
                pd.PrintTicket.PageOrientation = PageOrientation.Landscape;
            }
            FixedDocument = new System.Windows.Documents.FixedDocument();
            if (!landscape) {
                FixedDocument.DocumentPaginator.PageSize = new System.Windows.Size(
                pd.PrintableAreaWidth,                         // width of paper in pixels
                pd.PrintableAreaHeight);                     // height of paper in pixels

            }
            // These sizes fix every FixedPage and the page-break limit in AddRow for the life of
            // the object.
            pageWidth = pdWidth;
            pageHeight = pdHeight;
            // With newPage false no page exists yet, so CreatePage or AddTableTop must run before
            // AddRow, which writes into grid01.
            if (newPage) {
                CreatePage();
            }
        }

        public FixedDocument FixedDocument { get; set; }
        public int Page { get; set; }

        public void CreatePage(UserControl top = null, bool topMeasure = false, bool topXamlClone = false,
            UserControl bottom = null, bool bottomXamlClone = false, bool bottomMeasure = false) {
            // Resetting the running height and row index makes the next row the first one of this
            // page.
            Page++;
            height = 0;
            j = 0;
            var page = new FixedPage();
            page.Width = pageWidth;
            page.Height = pageHeight;
            // The DockPanel fills the page less the margins. Top and bottom controls dock to the
            // edges first, and with LastChildFill the grid added last takes the space between
            // them.
            var dp = new DockPanel();
            dp.LastChildFill = true;
            dp.Width = pageWidth - marginX * 2;
            dp.Height = pageHeight - marginY * 2;
            dp.Margin = new System.Windows.Thickness(marginX, marginY, marginX, marginY);
            // topMjere
            if (top != null) {
                // A WPF element can have only one parent, so reusing the same header instance on
                // several pages needs the copy from XamlClone; otherwise the passed control itself
                // is placed.
                if (topXamlClone) {
                    var topControl = top.XamlClone();
                    if (topMeasure) MyMeasure(topControl);
                    var h = topControl.Height;
                    // The docked control's height counts toward the used height of the page, so
                    // AddRow breaks earlier on pages that have a header or footer. The control
                    // needs a set Height or topMeasure, because that Height is what gets reserved.
                    height += h;
                    var sp = new StackPanel();
                    sp.SetValue(DockPanel.DockProperty, Dock.Top);
                    sp.Height = h;
                    sp.Children.Add(topControl);
                    dp.Children.Add(sp);
                }
                else {
                    if (topMeasure) MyMeasure(top);
                    var h = top.Height;
                    height += h;
                    var sp = new StackPanel();
                    sp.SetValue(DockPanel.DockProperty, Dock.Top);
                    sp.Height = h;
                    sp.Children.Add(top);
                    dp.Children.Add(sp);
                }
            }

            // The footer is handled like the top control but docks to the bottom; AddRow passes
            // its bottom control here on every break.
            if (bottom != null) {
                if (bottomXamlClone) {
                    var bottomControl = bottom.XamlClone();
                    if (bottomMeasure) MyMeasure(bottomControl);
                    var h = bottomControl.Height;
                    height += h;
                    var sp = new StackPanel();
                    sp.SetValue(DockPanel.DockProperty, Dock.Bottom);
                    sp.Height = h;
                    sp.Children.Add(bottomControl);
                    dp.Children.Add(sp);
                }
                else {
                    if (bottomMeasure) MyMeasure(bottom);
                    var h = bottom.Height;
                    height += h;
                    var sp = new StackPanel();
                    sp.SetValue(DockPanel.DockProperty, Dock.Bottom);
                    sp.Height = h;
                    sp.Children.Add(bottom);
                    dp.Children.Add(sp);

                }
            }


            // The grid has one star-width column, and AddRow appends a fixed-height row for each
            // control.
            var grid = new Grid();

            var column1 = new ColumnDefinition();
            column1.Width = new GridLength(1, GridUnitType.Star);
            grid.ColumnDefinitions.Add(column1);

            dp.Children.Add(grid);

            page.Children.Add(dp);

            FixedDocument.AddPage(page);

            page01 = page;
            grid01 = grid;
        }

        /// <summary>
        /// Gives the control a fixed height for row layout: its width is set to the content width,
        /// it is measured with unbounded space, and Height takes the desired height, e.g. text
        /// wrapping to three lines at 776 wide might yield 48.
        /// </summary>
        public void MyMeasure(UserControl myPrint) {
            myPrint.Width = pageWidth - 2 * marginX;
            myPrint.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                myPrint.Height = myPrint.DesiredSize.Height;
        }

        /// <summary>
        /// Measures the row first, and passes xaml as the flag that clones tableTop when the header
        /// is repeated on a new page.
        /// </summary>
        public void AddMeasureRow(UserControl myprint, UserControl tableTop = null, bool xaml = false) {
            AddRow(myprint, tableTop, null, true, false, false, xaml, false);
        }

        /// <summary>
        /// Adds the control without measuring and without a repeated header, so reportTop needs its
        /// Height already set.
        /// </summary>
        public void AddReportTop(UserControl reportTop) {
            AddRow(reportTop, null, null, false, false, false, false, false);
        }
        /// <summary>
        /// Height already used on the current page, including any docked header and footer.
        /// </summary>
        double height;

        /// <summary>
        /// Grid row index for the next control on the current page.
        /// </summary>
        int j;
        public void AddRow(UserControl myPrint,
            UserControl tableTop = null, UserControl bottom = null,
             bool measure = false, bool topMeasure = false, bool bottomMeasure = false,
            bool topXaml = false, bool bottomXaml = false) {

            if (measure)
                MyMeasure(myPrint);

            var h = myPrint.Height;

            // A row must fit in pageHeight less both vertical margins. E.g. pageHeight 1056 and
            // marginY 20 give 1016; with 1000 used, a row 30 high reaches 1030 and starts a new
            // page.
            if (height + h > pageHeight - 2 * marginY) {
                // The new page gets only the bottom control. The table header is then added as its
                // first row through a nested AddRow without tableTop, so the nesting stops at one
                // level.
                CreatePage(null, false, false, bottom, bottomXaml, bottomMeasure);
                if (tableTop != null) {
                    if (topXaml) {
                        var tableTop1 = tableTop.XamlClone();
                        AddRow(tableTop1, null, null, false, false, false, false, false);
                    }
                    else {
                        AddRow(tableTop, null, null, false, false, false, false, false);
                    }
                }
            }

            // The row is added after at most one break, so a control taller than the content area
            // still goes onto the fresh page.
            var row = new RowDefinition();
            row.Height = new GridLength(h);
            grid01.RowDefinitions.Add(row);
            grid01.Children.Add(myPrint);
            myPrint.SetValue(Grid.RowProperty, j);
            height += h;
            j++;
        }

        /// <summary>
        /// By default a page is started first, and the header is then placed as an ordinary row.
        /// </summary>
        public void AddTableTop(UserControl tableTop, bool newPage = true, bool xaml = false) {
            if (newPage) {
                CreatePage();
            }
            if (xaml) {
                var topControl = tableTop.XamlClone();
                AddRow(topControl, null, null, false, false, false, false, false);
            }
            else {
                AddRow(tableTop, null, null, false, false, false, false, false);
            }
        }



    }

    /// <summary>
    /// Returns the largest of the bound values, skipping null and UnsetValue; e.g. 12.0, UnsetValue
    /// and 30.5 give 30.5, and no usable values give 0. Each value is unboxed as double, so any
    /// other boxed type throws.
    /// </summary>
    public class HeightConvert : IMultiValueConverter {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            double hgtMax = 0;
            foreach (var value in values) {
                if ((value != null) && (value != DependencyProperty.UnsetValue)) {
                    var w = (double)value;
                    if (w > hgtMax) {
                        hgtMax = w;
                    }
                }
            }
            return hgtMax;

        }

        /// <summary>
        /// No reverse conversion is provided; null is returned.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture) {
            return null;
        }
    }

    /// <summary>
    /// Each getter asks GetMm for the element of the given type and name for this column in grid,
    /// makes it visible when found and returns it; a null result passes through unchanged.
    /// </summary>
    public static class Mm {
        public static WaterMarkTextBox GetIznos(this DataGridColumn kolumn, DataGrid grid) {
            var txt = kolumn.GetMm<WaterMarkTextBox>(grid, "txtIznos");
            if (txt != null)
                txt.Visibility = Visibility.Visible;
            return txt;
        }

        public static WaterMarkTextBox GetIznosOd(this DataGridColumn kolumn, DataGrid grid) {
            var txt = kolumn.GetMm<WaterMarkTextBox>(grid, "txtIznosOd");
            if (txt != null)
                txt.Visibility = Visibility.Visible;
            return txt;
        }

        public static WaterMarkTextBox GetIznosDo(this DataGridColumn kolumn, DataGrid grid) {
            var txt = kolumn.GetMm<WaterMarkTextBox>(grid, "txtIznosDo");
            if (txt != null)
                txt.Visibility = Visibility.Visible;
            return txt;
        }

        public static DateTime01 GetDatum(this DataGridColumn kolumn, DataGrid grid) {
            var txt = kolumn.GetMm<DateTime01>(grid, "dtDatum");
            if (txt != null) {
                // Besides showing the picker, sets its watermark text before returning it.
                DatePickerWatermarkBehaviour.SetWatermark(txt, "Datum");
                txt.Visibility = Visibility.Visible;
            }
            return txt;
        }

        public static DateTime01 GetDatumOd(this DataGridColumn kolumn, DataGrid grid) {
            var txt = kolumn.GetMm<DateTime01>(grid, "dtDatumOd");
            if (txt != null)
                txt.Visibility = Visibility.Visible;
            return txt;
        }

        public static DateTime01 GetDatumDo(this DataGridColumn kolumn, DataGrid grid) {
            var txt = kolumn.GetMm<DateTime01>(grid, "dtDatumDo");
            if (txt != null)
                txt.Visibility = Visibility.Visible;
            return txt;
        }

        public static CheckBox01 GetMyCheckBox(this DataGridColumn kolumn, DataGrid grid) {
            var txt = kolumn.GetMm<CheckBox01>(grid, "chMy");
            if (txt != null)
                txt.Visibility = Visibility.Visible;
            return txt;
        }

        public static TextBlock GetMyTextBlock(this DataGridColumn kolumn, DataGrid grid) {
            var txt = kolumn.GetMm<TextBlock>(grid, "tbMy");
            if (txt != null)
                txt.Visibility = Visibility.Visible;
            return txt;
        }

        /// <summary>
        /// Unlike the other getters, leaves the element's Visibility as it is.
        /// </summary>
        public static TextBlock GetHeaderTb(this DataGridColumn kolumn, DataGrid grid) {
            return kolumn.GetMm<TextBlock>(grid, "txtHeader"); ;
        }

        public static TextBox01 GetMyTextBox(this DataGridColumn kolumn, DataGrid grid) {
            var tb = kolumn.GetMm<TextBox01>(grid, "txtMy");
            if (tb != null)
                tb.Visibility = Visibility.Visible;
            return tb;
        }
    }
}
