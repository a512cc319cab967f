/*
 * Searches customs dispositions and prints warehouse registers from them. The constructor fills
 * the client picker and starts bwUcitavam, which loads every disposition the user may see into
 * objektiMain; the search button filters that list into grid01 once podacUcitani is set. The five
 * print buttons share btnPrint_Click, which checks the rights loaded by MyLoad, copies picker,
 * date and text values into fields and runs bw. bw_DoWork builds a container dataset, a goods list
 * or the main register dataset, chosen by the print flags, and bw_RunWorkerCompleted opens the
 * matching report or preview, or shows the error text left in e.Result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Data;

using Service01;
using Data01;
using Reports01;

using PomocniLibrary;
using Entities01;

using ControlLibrary;
using Norlero.myReports;
using Norlero.myReports.Roba01;
using Norlero.myReports.Roba;
using Xceed.Wpf.Toolkit;
using MessageBox = Xceed.Wpf.Toolkit.MessageBox;

namespace Norlero
{
    # region comment

	/// <summary>
	/// Interaction logic for Print01.xaml
	/// </summary>
    # endregion

    public partial class Print01 : UserControl, IWindow
    {
        # region IWindow
        /// <summary>
        /// Set by MyBind after its first run; while it is true MyBind returns at once, so the
        /// picker source and the count label are bound only once per instance.
        /// </summary>
        public bool Binded { get; set; }
        /// <summary>
        /// The host gets canContinue true in every case, so this screen never holds up a change,
        /// whatever gridChange and e carry.
        /// </summary>
        public void BeforeChange(bool gridChange, System.EventArgs e,
            ref bool canContinue)
        {
            canContinue = true;
        }        
        # endregion

        # region Polja

        /// <summary>
        /// Set only in BwUcitavam_RunWorkerCompleted. It also turns true when the load threw inside
        /// BwUcitavam_DoWork's empty catch; objektiMain is then still empty and a search shows no
        /// rows.
        /// </summary>
        private bool podacUcitani = false;
        /// <summary>
        /// Set by btnPretraga_Click when the load has not finished; the load's completion clears it
        /// and runs the search once.
        /// </summary>
        private bool pretragaNaCekanju = false;
        /// <summary>
        /// predmetId through datumDo are copied from the controls in btnPrint_Click on the UI
        /// thread, so the worker methods read plain fields instead of touching controls from the
        /// background thread.
        /// </summary>
        private int? predmetId;
        private string klijent;
        /// <summary>
        /// When no client is chosen, btnPrint_Click stores the user's own PartnerId here, and that
        /// value goes to every report query.
        /// </summary>
        private int? klijentId;
        private DateTime? datumOd;
        private DateTime? datumDo;
        /// <summary>
        /// True only for btnPrint. It is written into the single PrintSum row of dataset01, which
        /// is the only difference between btnPrint and btnPrint01 in the data built.
        /// </summary>
        private bool printSum;
        /// <summary>
        /// print001 and the two goods flags exclude each other because each is set from a different
        /// button name. bw_DoWork and bw_RunWorkerCompleted test them in the same order (print001,
        /// then goods, then the main register), which keeps the built data and the opened report
        /// paired.
        /// </summary>
        private bool print001;
        private bool printRobaUlaz;
        private bool printRobaIzlaz;

        /// <summary>
        /// Builds report data; its handlers are wired in the constructor and it is started only
        /// from btnPrint_Click.
        /// </summary>
        private BackgroundWorker bw = new BackgroundWorker();

        private KompanijaService kompanija_service = new KompanijaService();
        private DispozicijaService service = new DispozicijaService();
        private DokumentService dokument_service = new DokumentService();
        private PredmetService predmet_service = new PredmetService();
        private TipDokumentaService tipovi_service = new TipDokumentaService();
        private StatusDokumentaService statusi_service = new StatusDokumentaService();

        /// <summary>
        /// Filled by MyLoad and bound to btnPredmet01; DoWork1 also searches it by PredmetId to
        /// title the container report.
        /// </summary>
        private List<vw_Predmet> predmeti = new List<vw_Predmet>();
        /// <summary>
        /// Working list: first the background load, then the server results for a mark typed in
        /// txtOznaka, then the output of FilterObjekti or CustomFilterObjekti.
        /// </summary>
        private List<vw_MainDispozicija> objekti = new List<vw_MainDispozicija>();
        /// <summary>
        /// Full result of the background load, appended once. FilterObjekti always starts from a
        /// copy of it, so narrowing objekti never loses rows for the next search.
        /// </summary>
        private List<vw_MainDispozicija> objektiMain = new List<vw_MainDispozicija>();
        /// <summary>
        /// Source for btnKompanija. The constructor loads every partner, and txtOznaka_TextChanged
        /// replaces the list with the clients of the dispositions that match the typed mark.
        /// </summary>
        private List<vw_Partner> kompanije = new List<vw_Partner>();

        private BackgroundWorker bwUcitavam = new BackgroundWorker();

        /// <summary>
        /// dataset01 (DoWork01, Print01.rpt), dataset1 (DoWork1, PredmetKNT.rpt) and robeUlaz
        /// (goods branch of bw_DoWork, preview) are rebuilt by the worker and read by
        /// bw_RunWorkerCompleted after it finishes.
        /// </summary>
        private Reports01.DataSet01 dataset01 = new Reports01.DataSet01();
        private DataSet1 dataset1 = new DataSet1();
        private List<RobaUlaz> robeUlaz = new List<RobaUlaz>();
        private DokumentBroj dokumentBroj = new DokumentBroj();
        private vw_Dokument dokument = new vw_Dokument();
        private Data01.Predmet predmet = new Data01.Predmet();
        /// <summary>
        /// brojIspostave and myKompanijaNaziv are read from the company record in MyLoad and are
        /// used only in report headers and titles.
        /// </summary>
        private string brojIspostave = string.Empty;
        private string myKompanijaNaziv = string.Empty;
        /// <summary>
        /// Per-user print rights from MyLoad. IsPrava finds an entry by PrintId, and an empty list
        /// refuses every print.
        /// </summary>
        private List<MyKorisnikPrint> myKorisnikPrints = new List<MyKorisnikPrint>();
        private PrintService01 print_service = new PrintService01();
        private string broj = string.Empty;
        private string brojPredmeta = string.Empty;
        private string opisPredmeta = string.Empty;
        /// <summary>
        /// Shown modally by btnPrint_Click while bw runs, and collapsed first thing in
        /// bw_RunWorkerCompleted.
        /// </summary>
        private BusyWindow busyWindow = new BusyWindow(false, false);
        /// <summary>
        /// Taken from txtOznaka in btnPrint_Click. Nothing in this class assigns oznakaCarinskog
        /// after its initializer. DoWork01 turns empty values of both into null before calling the
        /// service, while the goods branch passes them unchanged.
        /// </summary>
        private string oznaka = "";
        private string oznakaCarinskog = "";
        private List<Data01.Print> prints = new List<Data01.Print>();
        /// <summary>
        /// Bound to chZbrojIzlaz and true by default. DoWork01 stores it in the PrintSum row and,
        /// when it is false, leaves the rows with document code "I" out of both totals tables.
        /// </summary>
        private bool printIzlazSum = true;
        
        # endregion

        # region Konstruktor
        
        /// <summary>
        /// Wires the pickers, dates and both workers, loads all partners synchronously for
        /// btnKompanija, then starts the disposition load. The handlers are attached before
        /// RunWorkerAsync, so the completion that sets podacUcitani cannot be missed.
        /// </summary>
        public Print01()
        {
            InitializeComponent();
            grid01.EqualWidth = false;
            this.grid01.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(grid01_PreviewMouseLeftButtonDown);
            // The MoveNext handlers chain focus from the subject picker to the client picker and
            // then to txtOznaka.
            btnPredmet01.SelectedItemChanged += new RoutedEventHandler(btnPredmet01_Change);
            this.btnPredmet01.MoveNext += new RoutedEventHandler(btnPredmet01_MoveNext);
            btnKompanija.SelectedItemChanged += new RoutedEventHandler(btnKompanija_Change);
            this.btnKompanija.MoveNext += new RoutedEventHandler(btnKompanija_MoveNext);
            dateDatumOd.SelectedDateChanged += new EventHandler<SelectionChangedEventArgs>(dateDatumOd_SelectedDateChanged);
            dateDatumDo.SelectedDateChanged += new EventHandler<SelectionChangedEventArgs>(dateDatumDo_SelectedDateChanged);
            bwUcitavam.DoWork += new DoWorkEventHandler(BwUcitavam_DoWork);
            bwUcitavam.RunWorkerCompleted +=new RunWorkerCompletedEventHandler(BwUcitavam_RunWorkerCompleted);
            
            btnSearch01.IsEnabled = false;

            borderOtpremnice.Visibility = Visibility.Visible;
            bw.DoWork +=new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted +=new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            // This query runs on the UI thread before the background load starts, so the client
            // picker has its list at once while dispositions are still loading.
            kompanije = service.GetAllPartneri();
            btnKompanija.Source = kompanije;
            // Nothing else starts bwUcitavam, so objektiMain receives exactly one AddRange per
            // instance.
            bwUcitavam.RunWorkerAsync();
        }

        # endregion

        # region Events

        /// <summary>
        /// Raised on the UI thread that created bwUcitavam, which is why the deferred search can
        /// call btnPretraga_Click and touch controls directly.
        /// </summary>
        private void BwUcitavam_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            podacUcitani = true;
            // A search asked for while loading runs now that the list is ready.
            if (pretragaNaCekanju)
            {
                pretragaNaCekanju = false;
                btnPretraga_Click(this, null);
            }
        }

        /// <summary>
        /// Loads with a null mark, so no mark filter applies; the query is scoped by Main.Mjesto01,
        /// the user's PartnerId and the payer group. Any exception is dropped here, so completion
        /// still runs and marks the data as loaded.
        /// </summary>
        private void BwUcitavam_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                objekti = service.GetPrintDispozicije(Norlero.Main.Mjesto01, (int?)null, Main.Korisnik.PartnerId, Norlero.Main.Korisnik.GrupaPlatiteljaId);
                // Appended rather than assigned, so objektiMain is a separate list from objekti:
                // later reassignments of objekti do not alter it, though both hold the same
                // element objects.
                objektiMain.AddRange(objekti);

            }
            catch
            {

            }
        }

        /// <summary>
        /// Runs only while the user is typing or dragging in the box, so text set from code does
        /// not start a query, and only when no subject is chosen. It reloads dispositions for the
        /// typed mark into objekti, leaving objektiMain as loaded, and narrows the client picker to
        /// their clients.
        /// </summary>
        private void txtOznaka_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (txtOznaka.IsKeyboardFocusWithin || txtOznaka.IsMouseCaptureWithin)
            {
                if (btnPredmet01.SelectedItem == null)
                {
                    try
                    {
                        this.Cursor = Cursors.Wait;
                        objekti = service.GetPrintDispozicije(Norlero.Main.Mjesto01, txtOznaka.Text, Main.Korisnik.PartnerId, Norlero.Main.Korisnik.GrupaPlatiteljaId);
                        // One entry per distinct NaruciteljId, in ascending order. Example:
                        // dispositions with clients 7, 3, 7 give the list 3, 7, so two partner
                        // lookups follow.
                        var lista = objekti
                            .GroupBy(p => new { p.NaruciteljId })
                            .Select(g => new
                            {
                                KlijentId = g.Key.NaruciteljId,
                            })
                            .Distinct()
                            .OrderBy(n => n.KlijentId)
                            .ToList();

                        this.kompanije = new List<vw_Partner>();
                        foreach (var item in lista)
                        {
                            // One service call per client id; an id with no partner record is
                            // skipped rather than failing the whole refresh.
                            vw_Partner kompanija = kompanija_service.Get(item.KlijentId).FirstOrDefault();
                            if (kompanija != null)
                                kompanije.Add(kompanija);
                        }
                        // The picker source is replaced on every keystroke that passes the checks
                        // above, so each typed character costs one disposition query plus one
                        // partner query per client.
                        btnKompanija.Source = null;
                        btnKompanija.Source = kompanije;
                        btnKompanija.Empty();
                        this.Cursor = Cursors.Arrow;
                    }
                    catch (Exception ex)
                    {
                        this.Cursor = Cursors.Arrow;
                        MessageBox.Show("Došlo je do pogreške prilikom učitavanja dispozicija. Greška je:\r\n" + ex.Message,
                            "Dispozicija",
                            MessageBoxButton.OK,
                            MessageBoxImage.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after bw finishes. A non-null e.Result is the error text set by
        /// DoWork01 or DoWork1; otherwise the report is chosen in the same flag order bw_DoWork
        /// used. If the goods branch of bw_DoWork threw, reading e.Result rethrows that error
        /// wrapped, and the outer catch shows a message.
        /// </summary>
        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Hidden before any report or message appears, including on the error path.
                busyWindow.Visibility = System.Windows.Visibility.Collapsed;
                if (e.Result != null)
                {
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show(e.Result.ToString(),
                                "Dispozicija",
                                MessageBoxButton.OK,
                                MessageBoxImage.Error);

                }
                else
                {
                    using (Form1 frmForm = new Form1())
                    {
                        if (print001)
                        {
                            // Container report. It opens even when DoWork1 returned early with no
                            // rows, and then shows an empty dataset1.
                            frmForm.LoadReport(dataset1, "PredmetKNT.rpt");
                        }
                        else if (printRobaUlaz || printRobaIzlaz)
                        {
                            // Header block for the goods register. The dates are read from the
                            // pickers as they are now, not from datumOd and datumDo; the other
                            // texts come from fields captured when printing started.
                            Norlero.myReports.Roba.ReportTop top = new Norlero.myReports.Roba.ReportTop();
                            // The format gives day, month and year separated by dots with a
                            // trailing dot; an empty picker leaves the field blank.
                            top.txtDatumOd.Text = dateDatumOd.SelectedDate == null ? string.Empty : dateDatumOd.SelectedDate.Value.ToString("dd.MM.yyyy.");
                            top.txtDatumDo.Text = dateDatumDo.SelectedDate == null ? string.Empty : dateDatumDo.SelectedDate.Value.ToString("dd.MM.yyyy.");
                            top.txtBrojPredmeta.Text = brojPredmeta;
                            top.txtOpisPredmeta.Text = opisPredmeta;
                            top.txtDatum.Text = DateTime.Now.ToString("dd.MM.yyyy.");
                            top.txtKlijent.Text = klijent;
                            top.txtOznakaIspostave.Text = brojIspostave;
                            // naslov is "unosa" for the entry register and "iznosa" for the exit
                            // register. The rest of the title depends on whether Main.Mjesto01
                            // equals "SZ", and it ends with the company name from MyLoad.
                            string naslov = "unosa";
                            if (printRobaIzlaz)
                                naslov = "iznosa";
                            if (Main.Mjesto01 == "SZ")
                                top.txtNaslov.Text = "Evidencija " + naslov + " robe za slobodnu zonu " + myKompanijaNaziv;
                            else
                                top.txtNaslov.Text = "Evidencija " + naslov + " robe za carinsko skladište tipa A " + myKompanijaNaziv;

                            // The header goes in first, then one table heading row, then one
                            // measured row per item, then the totals row, in that order.
                            FixedDocument01 document = new FixedDocument01(true, 20, 20, true);
                            document.AddReportTop(top);
                            Norlero.myReports.Roba.TableTop tableRoba = new Norlero.myReports.Roba.TableTop();
                            Norlero.myReports.Roba01.TableTop tableRoba01 = new Norlero.myReports.Roba01.TableTop();
                            if (printRobaUlaz)
                            {
                                // Entry and exit share the RobaUlaz data but use table and row
                                // controls from different namespaces (Roba for entry, Roba01 for
                                // exit); the heading and the rows must come from the same pair.
                                document.AddRow(tableRoba, null, null, false, false, false, true, false);
                                foreach (RobaUlaz item in robeUlaz)
                                {
                                    Norlero.myReports.Roba.MyPrint print1 = new Norlero.myReports.Roba.MyPrint(item, false);
                                    document.AddMeasureRow(print1, tableRoba, true);
                                }
                            }
                            else
                            {
                                document.AddRow(tableRoba01, null, null, false, false, false, true, false);
                                foreach (RobaUlaz item in robeUlaz)
                                {
                                    Norlero.myReports.Roba01.MyPrint print1 = new Norlero.myReports.Roba01.MyPrint(item, false);
                                    document.AddMeasureRow(print1, tableRoba01, true);
                                }
                            }
                            // Totals row: BrojKoleta and Brutto are summed over all items. Price
                            // and currency are filled only when the items that have a currency all
                            // use the same one, compared without regard to case.
                            RobaUlaz ukupno = new RobaUlaz();
                            ukupno.BrojKoleta = robeUlaz.Sum(n => n.BrojKoleta);
                            ukupno.Brutto = robeUlaz.Sum(n => n.Brutto);
                            // Items with a blank currency are left out, so their prices never
                            // enter any total. Example: EUR 10, eur 5 and USD 3 give the groups
                            // EUR 15 and USD 3.
                            var valute = robeUlaz.Where(n => !string.IsNullOrWhiteSpace(n.Valuta)).
                                GroupBy(n => n.Valuta.ToUpper()).
                                Select(n => new { Valuta = n.Key.ToUpper(), Cijena = n.Sum(m => m.Cijena) }).
                                ToList();
                            // The groups are already unique, so this holds only for a single
                            // group. EUR 10 and eur 5 alone give a total of 15 EUR; the mixed
                            // example above, or no currency at all, leaves Cijena and Valuta
                            // empty.
                            if (valute.Select(n => n.Valuta).GroupBy(n => n).Select(n => n.Key).Count() == 1)
                            {
                                ukupno.Cijena = valute[0].Cijena;
                                ukupno.Valuta = valute[0].Valuta;
                            }
                            if (printRobaUlaz)
                            {
                                // The totals row uses the same print control built with its second
                                // argument true, added to the same table as the items.
                                Norlero.myReports.Roba.MyPrint ukupnoPrint = new Norlero.myReports.Roba.MyPrint(ukupno, true);
                                document.AddMeasureRow(ukupnoPrint, tableRoba, true);
                            }
                            else
                            {
                                Norlero.myReports.Roba01.MyPrint ukupnoPrint = new Norlero.myReports.Roba01.MyPrint(ukupno, true);
                                document.AddMeasureRow(ukupnoPrint, tableRoba01, true);
                            }

                            // Goods reports end here in a modal preview. The return skips the
                            // Form1 dialog below, while leaving the using block still disposes
                            // frmForm and the finally still resets the cursor.
                            ControlLibrary.PrintPreview frm = new PrintPreview("Dispozicija", false);
                            frm.Document = document.FixedDocument;
                            frm.PrintDialog = document.PrintDialog;
                            frm.ShowDialog();
                            this.Cursor = Cursors.Arrow;
                            return;
                        }
                        else
                            frmForm.LoadReport(dataset01, "Print01.rpt");


                        this.Cursor = Cursors.Arrow;

                        // Blocks until the report window is closed.
                        frmForm.ShowDialog(); // Open The Report.

                        frmForm.Dispose();
                    }
                    Pomocna.Garbage();
                    
                }
                    
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("Došlo je do pogreške. Greška je:\r\n" + ex.Message,
                    "Dispozicija",
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return;
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
            }

        }

        /// <summary>
        /// Runs on the worker thread and reads only the fields captured in btnPrint_Click plus
        /// Main's user data. robeUlaz is reset first, whichever branch runs, so items from an
        /// earlier goods print never leak into this one.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            robeUlaz = new List<RobaUlaz>();
            if (print001)
            {
                DoWork1(e);
                return;
            }
            else if (printRobaUlaz || printRobaIzlaz)
            {
                List<vw_Print> lista = new List<vw_Print>();
                robeUlaz = new List<RobaUlaz>();
                if (printRobaUlaz)
                {
                    // Entry register: because && binds tighter than ||, a row is kept when it has
                    // a RobaId and its VrstaDokumenta is "U", or is "O" with Sum01 true.
                    lista = print_service.Get(Norlero.Main.Mjesto01, predmetId, klijentId, Main.Korisnik.GrupaPlatiteljaId, true, datumOd, datumDo, oznaka, oznakaCarinskog).
                    Where(n => n.RobaId != null && (n.VrstaDokumenta.ToUpper() == "U" ||
                        n.VrstaDokumenta.ToUpper() == "O" && n.Sum01 == true)).ToList();
                }
                else
                {
                    // Exit register: the service is called with false, and every row with a RobaId
                    // and Sum01 true is kept.
                    lista = print_service.Get(Norlero.Main.Mjesto01, predmetId, klijentId, Main.Korisnik.GrupaPlatiteljaId, false, datumOd, datumDo, oznaka, oznakaCarinskog).
                    Where(n => n.RobaId != null && n.Sum01 == true).ToList();
                }

                PrilogService01 prilogService01 = new PrilogService01();
                // Collects distinct disposition ids in order of first appearance, so the
                // attachments are fetched in one call. Example: rows for dispositions 4, 4, 9 give
                // [4, 9].
                List<int> dispozicijaIds = new List<int>();
                foreach (vw_Print item in lista)
                {
                    if (!dispozicijaIds.Contains(item.DispozicijaId))
                        dispozicijaIds.Add(item.DispozicijaId);
                }
                List<MyPrilog> prilozi = prilogService01.Get(dispozicijaIds).ToList();
                foreach (int item in dispozicijaIds)
                {
                    Console.WriteLine(item);
                }
                Console.WriteLine();
                int red = 0;
                // Items are numbered 1, 2, 3 and so on, in the order the service returned them.
                foreach (vw_Print print_objekt in lista)
                {
                    // Only the first attachment of a disposition supplies price and currency. A
                    // disposition without one gets a null price and an empty currency, which the
                    // totals in bw_RunWorkerCompleted leave out.
                    var prilog = prilozi.FirstOrDefault(n => n.DispozicijaId == print_objekt.DispozicijaId);
                    RobaUlaz item = new RobaUlaz
                        {

                            BrojKoleta = print_objekt.Pakiranje,
                            Brutto = print_objekt.Brutto,
                            Cijena = prilog == null ? null : ((decimal?)prilog.Iznos.Round01(2)),
                            Datum = print_objekt.Datum,
                            Dispozicija = print_objekt.Dispozicija,
                            IspravaOpis = print_objekt.IspravaOpis,
                            NazivRobe = print_objekt.TrgovackiNaziv,
                            OznakaCarinskogPostupka = printRobaUlaz ? print_objekt.Kontrolnik : print_objekt.OznakaCarinskogPostupka,
                            OznakaPrethodnogCarinskogPostupka = print_objekt.OznakaPrethodnogCarinskogPostupka,
                            Pakiranje = print_objekt.VrstaPakiranjaNaziv,
                            RedniBroj = ++red,
                            Valuta = prilog == null ? "" : prilog.Valuta
                        };
                    robeUlaz.Add(item);
                }


            }
            else
            {
                DoWork01(e);
            }
        }

        /// <summary>
        /// Fills dataset01 for Print01.rpt in a fixed layout: one PrintSum row, a vw_Print row per
        /// entry record, a vw_Print01 row per exit record, a vw_PrintUkupno row per packaging type,
        /// a vw_PrintUkupnoJmj row per unit and one vw_PrintUkupno01 header row. Any exception ends
        /// the build and is passed back as text in e.Result.
        /// </summary>
        private void DoWork01(DoWorkEventArgs e)
        {
            try
            {
                // A new dataset is created on each run, so rows from an earlier print do not pile
                // up.
                dataset01 = new Reports01.DataSet01();
                dataset01.PrintSum.AddPrintSumRow(printSum, printIzlazSum);


                List<vw_Print> reset = new List<vw_Print>();
                Console.WriteLine();
                // Entry records come from the service called with true, exit records from the call
                // with false; empty mark texts are sent as null.
                List<vw_Print> print_objekti = print_service.Get(Norlero.Main.Mjesto01,
                    predmetId,
                    klijentId,
                    Main.Korisnik.GrupaPlatiteljaId,
                    true,
                    datumOd,
                    datumDo,
                    string.IsNullOrEmpty(oznaka) ? null : oznaka,
                    string.IsNullOrEmpty(oznakaCarinskog) ? null : oznakaCarinskog).ToList();
                Console.WriteLine();
                List<vw_Print> resetOut = new List<vw_Print>();
                resetOut = print_service.Get(Norlero.Main.Mjesto01,
                    predmetId,
                    klijentId,
                    Main.Korisnik.GrupaPlatiteljaId,
                    false,
                    datumOd,
                    datumDo,
                    string.IsNullOrEmpty(oznaka) ? null : oznaka,
                    string.IsNullOrEmpty(oznakaCarinskog) ? null : oznakaCarinskog).ToList();
                int counter = 0;
                List<int> idRobe = new List<int>();
                #region predmet print
                foreach (vw_Print print_objekt in print_objekti)
                {
                    Console.WriteLine();
                    Console.WriteLine("pozicija4");
                    Reports01.DataSet01.vw_PrintRow Row = dataset01.vw_Print.Newvw_PrintRow();
                    Row.Sum01 = print_objekt.Sum01;
                    Console.WriteLine("pozicija44");
                    // Only the first row for each RobaId keeps Sum02 at its column default; later
                    // rows for the same goods get false. Example: RobaIds 5, 8, 5 leave the third
                    // row false. Rows without a RobaId are not tracked.
                    if (print_objekt.RobaId != null)
                    {
                        if (idRobe.Contains(print_objekt.RobaId.Value))
                            Row.Sum02 = false;
                        else
                            idRobe.Add(print_objekt.RobaId.Value);
                    }

                    Console.WriteLine("pozicija5");
                    // Nullable source values are stored as DBNull through the typed Set...Null
                    // methods instead of being written as zero; the same pattern repeats for each
                    // optional column.
                    if (print_objekt.BrojKomada != null)
                        Row.BrojKomada = print_objekt.BrojKomada.Value;
                    else
                        Row.SetBrojKomadaNull();
                    if (print_objekt.Brutto != null)
                        Row.Brutto = print_objekt.Brutto.Value;
                    else
                        Row.SetBruttoNull();
                    Row.CarinskaPrijava = print_objekt.IspravaOpis;
                    Row.Datum = print_objekt.Datum;
                    Row.Dispozicija = print_objekt.Dispozicija;
                    Row.Kontrolnik = print_objekt.Kontrolnik;
                    if (print_objekt.KontrolnikDatum != null)
                        Row.KontrolnikDatum = print_objekt.KontrolnikDatum.Value;
                    else
                        Row.SetKontrolnikDatumNull();

                    Console.WriteLine("pozicija6");

                    string oznakaUl = print_objekt.OznakaCarinskogPostupka;
                    string oznakaIzl = print_objekt.OznakaPrethodnogCarinskogPostupka;

                    Row.OznakaCarinskogPostupka = oznakaUl;
                    Row.OznakaPrethodnogCarinskogPostupka = oznakaIzl;

                    if (print_objekt.Pakiranje != null)
                        Row.Pakiranje = print_objekt.Pakiranje.Value;
                    else
                        Row.SetPakiranjeNull();
                    Row.VrstaPakiranjaNaziv = print_objekt.VrstaPakiranjaNaziv;
                    Row.Markacija = print_objekt.Markacija;
                    if (print_objekt.Volumen != null)
                        Row.Volumen = print_objekt.Volumen.Value;
                    else
                        Row.SetVolumenNull();
                    Row.PredmetId = print_objekt.PredmetId;
                    // Stored as text with a trailing dot: "1.", "2." and so on.
                    Row.RedniBroj = ++counter + ".";
                    if (print_objekt.Tezina != null)
                        Row.Tezina = print_objekt.Tezina.Value;
                    else
                        Row.SetTezinaNull();
                    Row.TrgovackiNaziv = print_objekt.TrgovackiNaziv;
                    Row.VrstaDokumenta = print_objekt.VrstaDokumenta;
                    Row.Prijevoz = print_objekt.Prijevoz;
                    Row.Teretnica = print_objekt.Teretnica;
                    Row.Nivo = print_objekt.Nivo;

                    Row.PodaciPoClanu = print_objekt.PodaciPoClanu;
                    Row.UobicajeniObliciRukovanja = print_objekt.UobicajeniObliciRukovanja;
                    Row.StatusRobe = print_objekt.StatusRobe;

                    dataset01.vw_Print.Addvw_PrintRow(Row);
                }
                // Numbering starts again at "1." for the exit table.
                counter = 0;
                List<int> dispozicijeOut = new List<int>();
                PrilogService01 prilogService = new PrilogService01();
                #endregion

                #region predmet resetOut
                foreach (vw_Print objektOut in resetOut)
                {
                    // One attachment query per exit row, even when several rows share a
                    // disposition.
                    List<vw_DispozicijaPrilog> prilozi = prilogService.Get(objektOut.DispozicijaId).ToList();
                    
                    Console.WriteLine();

                    Reports01.DataSet01.vw_Print01Row Row = dataset01.vw_Print01.Newvw_Print01Row();
                    Row.Sum01 = objektOut.Sum01;
                    if (objektOut.RobaId != null)
                    {
                        // Same first-occurrence rule as the entry table, but kept in a separate
                        // list, so a RobaId already seen among the entries still counts as first
                        // here.
                        if (dispozicijeOut.Contains(objektOut.RobaId.Value))
                            Row.Sum02 = false;
                        else
                            dispozicijeOut.Add(objektOut.RobaId.Value);
                    }

                    Console.WriteLine("pozicija7");
                    if (objektOut.BrojKomada != null)
                        Row.BrojKomada = objektOut.BrojKomada.Value;
                    else
                        Row.SetBrojKomadaNull();
                    if (objektOut.Brutto != null)
                        Row.Brutto = objektOut.Brutto.Value;
                    else
                        Row.SetBruttoNull();
                    Row.CarinskaPrijava = objektOut.IspravaOpis;
                    Row.Datum = objektOut.Datum;
                    Row.Dispozicija = objektOut.Dispozicija;
                    Row.Kontrolnik = objektOut.Kontrolnik;
                    if (objektOut.KontrolnikDatum != null)
                        Row.KontrolnikDatum = objektOut.KontrolnikDatum.Value;
                    else
                        Row.SetKontrolnikDatumNull();

                    string oznakaUl = objektOut.OznakaCarinskogPostupka;
                    string oznakaIzl = objektOut.OznakaPrethodnogCarinskogPostupka;

                    Row.OznakaCarinskogPostupka = oznakaUl;
                    Row.OznakaPrethodnogCarinskogPostupka = oznakaIzl;

                    try
                    {
                        // When the exit row has no customs declaration text, the first
                        // attachment's Oznaka and Opis joined by "-" are used instead. Errors in
                        // this step are ignored, and the row keeps what it had.
                        if (Row.IsCarinskaPrijavaNull() || Row.CarinskaPrijava.Trim() == string.Empty)
                        {
                            var prilog = prilozi.FirstOrDefault();
                            if (prilog != null)
                                Row.CarinskaPrijava = prilog.Oznaka + "-" + prilog.Opis;
                        }
                    }
                    catch
                    {
                    }

                    if (objektOut.Pakiranje != null)
                        Row.Pakiranje = objektOut.Pakiranje.Value;
                    else
                        Row.SetPakiranjeNull();
                    Row.VrstaPakiranjaNaziv = objektOut.VrstaPakiranjaNaziv;
                    Row.Markacija = objektOut.Markacija;
                    if (objektOut.Volumen != null)
                        Row.Volumen = objektOut.Volumen.Value;
                    else
                        Row.SetVolumenNull();
                    Row.PredmetId = objektOut.PredmetId;
                    Row.RedniBroj = ++counter + ".";
                    if (objektOut.Tezina != null)
                        Row.Tezina = objektOut.Tezina.Value;
                    else
                        Row.SetTezinaNull();
                    Console.WriteLine("pozicija8");
                    Row.TrgovackiNaziv = objektOut.TrgovackiNaziv;
                    Row.VrstaDokumenta = objektOut.VrstaDokumenta;
                    Row.Prijevoz = objektOut.Prijevoz;
                    Row.Teretnica = objektOut.Teretnica;
                    Row.Nivo = objektOut.Nivo;
                    Row.PodaciPoClanu = objektOut.PodaciPoClanu;
                    Row.UobicajeniObliciRukovanja = objektOut.UobicajeniObliciRukovanja;
                    Row.StatusRobe = objektOut.StatusRobe;
                    dataset01.vw_Print01.Addvw_Print01Row(Row);

                }
                #endregion
                Console.WriteLine("pozicija9");
                List<vw_PrintUkupno> reset1 = new List<vw_PrintUkupno>();
                // Totals come from a separate query, filtered by oznaka but not by
                // oznakaCarinskog.
                reset1 = print_service.GetUkupno(Norlero.Main.Mjesto01,
                    predmetId,
                    klijentId,
                    Main.Korisnik.GrupaPlatiteljaId,
                    datumOd,
                    datumDo,
                    string.IsNullOrEmpty(oznaka) ? null : oznaka).ToList();

                // One entry per distinct VrstaPakiranja, in ascending order.
                var list = reset1
                    .GroupBy(p => new { p.VrstaPakiranja })
                    .Select(g => new
                    {
                        VrstaPakiranja = g.Key.VrstaPakiranja,
                    })
                    .Distinct()
                    .OrderBy(n => n.VrstaPakiranja);

                foreach (var x in list)
                {

                    Reports01.DataSet01.vw_PrintUkupnoRow Row = dataset01.vw_PrintUkupno.Newvw_PrintUkupnoRow();
                    Console.WriteLine("pozicija10");
                    var ukupnoUlaz = reset1.Where(n => n.VrstaPakiranja == x.VrstaPakiranja
                        && n.VrstaDokumenta.ToUpper() == "U");
                    var ukupnoInside = reset1.Where(n => n.VrstaPakiranja == x.VrstaPakiranja
                        && n.VrstaDokumenta.ToUpper() == "I");
                    var ukupnoOutside = reset1.Where(n => n.VrstaPakiranja == x.VrstaPakiranja
                        && n.VrstaDokumenta.ToUpper() == "O");
                    if (!printIzlazSum)
                        ukupnoInside = null;
                    decimal bruto01 = 0;
                    decimal bruto02 = 0;
                    decimal bruto03 = 0;
                    int brojKom01 = 0;
                    int brojKom02 = 0;
                    int brojKom03 = 0;
                    decimal tezina01 = 0;
                    decimal tezina02 = 0;
                    decimal tezina03 = 0;
                    decimal volumen01 = 0;
                    decimal volumen02 = 0;
                    decimal volumen03 = 0;
                    if (ukupnoUlaz != null)
                    {
                        foreach (vw_PrintUkupno item in ukupnoUlaz)
                        {
                            bruto01 += item.Brutto.ToDecimal();
                            brojKom01 += item.Pakiranje.ToInt();
                            tezina01 += item.Tezina.ToDecimal();
                            volumen01 += item.Volumen.ToDecimal();
                        }
                    }
                    if (ukupnoOutside != null)
                    {
                        foreach (vw_PrintUkupno item in ukupnoOutside)
                        {
                            bruto02 += item.Brutto.ToDecimal();
                            brojKom02 += item.Pakiranje.ToInt();
                            tezina02 += item.Tezina.ToDecimal();
                            volumen02 += item.Volumen.ToDecimal();
                        }
                    }
                    if (ukupnoInside != null)
                    {
                        foreach (vw_PrintUkupno item in ukupnoInside)
                        {
                            Console.WriteLine("----------------------------------");
                            bruto03 += item.Brutto.ToDecimal();
                            brojKom03 += item.Pakiranje.ToInt();
                            tezina03 += item.Tezina.ToDecimal();
                            volumen03 += item.Volumen.ToDecimal();
                        }
                    }
                    Row.VrstaPakiranja = x.VrstaPakiranja;
                    // When no subject was chosen, every totals row stores 0 as PredmetId.
                    Row.PredmetId = predmetId == null ? 0 : predmetId.Value;
                    Row.Brutto = bruto01 + bruto02 - bruto03;
                    Row.Pakiranje = brojKom01 + brojKom02 - brojKom03;
                    Row.Tezina = tezina01 + tezina02 - tezina03;
                    Row.VrstaDokumenta = "";
                    Row.Volumen = volumen01 + volumen02 - volumen03;
                    dataset01.vw_PrintUkupno.Addvw_PrintUkupnoRow(Row);

                }


                List<vw_PrintUkupnoJmj> reset2 = new List<vw_PrintUkupnoJmj>();
                // Per-unit piece totals. The last argument is a fixed literal rather than the
                // user's mark.
                reset2 = print_service.GetUkupnoJmj(Norlero.Main.Mjesto01,
                    predmetId,
                    klijentId,
                    Main.Korisnik.GrupaPlatiteljaId,
                    datumOd,
                    datumDo,
                    "447").ToList();

                var listaJmj = reset2
                    .GroupBy(p => new { p.PakiranjeJmj })
                    .Select(g => new
                    {
                        Jmj = g.Key.PakiranjeJmj,
                    })
                    .Distinct()
                    .OrderBy(n => n.Jmj);

                foreach (var x in listaJmj)
                {

                    Reports01.DataSet01.vw_PrintUkupnoJmjRow Row = dataset01.vw_PrintUkupnoJmj.Newvw_PrintUkupnoJmjRow();
                    // Only the first "U" row and the first "I" row for each unit are used; any
                    // further rows with the same unit and code are ignored. BrojKomada is U − I,
                    // or U alone when printIzlazSum is false. Example: U 50 and I 20 give 30.
                    vw_PrintUkupnoJmj ukupnoIn = reset2.FirstOrDefault(n => n.PakiranjeJmj == x.Jmj
                        && n.VrstaDokumenta.ToUpper() == "U");
                    vw_PrintUkupnoJmj ukupnoOut = reset2.FirstOrDefault(n => n.PakiranjeJmj == x.Jmj
                        && n.VrstaDokumenta.ToUpper() == "I");
                    if (!printIzlazSum)
                        ukupnoOut = null;
                    decimal broj01 = 0;
                    decimal broj02 = 0;
                    if (ukupnoIn != null)
                        broj01 = ukupnoIn.BrojKomada.ToDecimal();
                    if (ukupnoOut != null)
                        broj02 = ukupnoOut.BrojKomada.ToDecimal();

                    Console.WriteLine("Prosla petlja 5");
                    Row.PakiranjeJmj = x.Jmj;
                    Row.PredmetId = predmetId == null ? 0 : predmetId.Value;
                    Row.BrojKomada = broj01 - broj02;
                    Row.VrstaDokumenta = "";
                    dataset01.vw_PrintUkupnoJmj.Addvw_PrintUkupnoJmjRow(Row);

                }

                // Header row: Datum is the print time, and Datum01 is datumDo, or the print time
                // when no end date was chosen. The title text depends on Main.Mjesto01 in the same
                // way as the goods preview.
                Reports01.DataSet01.vw_PrintUkupno01Row Row01 = dataset01.vw_PrintUkupno01.Newvw_PrintUkupno01Row();
                Row01.PredmetId = predmetId == null ? 0 : predmetId.Value;
                Row01.BrojPredmeta = brojPredmeta;
                Row01.OpisPredmeta = opisPredmeta;
                Row01.Datum = DateTime.Now;
                Row01.Datum01 = datumDo == null ? DateTime.Now : datumDo.Value;
                Row01.Klijent = klijent;
                Row01.BrojIspostave = brojIspostave;
                if (Main.Mjesto01 == "SZ")
                    Row01.Naslov = "Evidencija robe za slobodnu zonu " + myKompanijaNaziv;
                else
                    Row01.Naslov = "Evidencija robe za carinsko skladište tipa A " + myKompanijaNaziv;
                dataset01.vw_PrintUkupno01.Addvw_PrintUkupno01Row(Row01);
            }
            catch (Exception ex)
            {
                // The completion handler shows this text instead of opening the report; the extra
                // console lines go only to standard output.
                e.Result = "Došlo je do pogreške. Greška je:\r\n" + ex.Message;
                Console.WriteLine(ex.InnerException);
                Console.WriteLine(ex.StackTrace);
                Console.WriteLine(ex.TargetSite);
            }
        }

        /// <summary>
        /// Fills dataset1 for PredmetKNT.rpt with one Predmet header row and one row per container
        /// record returned for predmetId and the container number in broj. Errors become text in
        /// e.Result.
        /// </summary>
        private void DoWork1(DoWorkEventArgs e)
        {
            try
            {
                // All container types are read once and then matched to each row in memory by
                // Oznaka.
                List<KNT_Tip> knttip = new KnTTipService().GetAll().ToList();
                dataset1 = new DataSet1();

                List<vw_PredmetDispozicijaKNT> reset = new List<vw_PredmetDispozicijaKNT>();
                reset = new KntService().GetByPredmet(predmetId, broj);
                // An empty result returns without setting e.Result, so the completion handler
                // still opens the report on the freshly created, empty dataset1.
                if (reset == null || reset.Count == 0)
                    return;

                int redniBroj = 0;
                bool predmetSet = false;
                // The header text is "Broj-Opis" of the chosen subject, looked up in predmeti.
                // When there is no subject, or the subject is not in that list, an empty header
                // row is added instead.
                if (predmetId != null)
                {
                    vw_Predmet predmetObjekt = predmeti.FirstOrDefault(n1 => n1.PredmetId == predmetId);
                    if (predmetObjekt != null)
                    {
                        DataSet1.PredmetRow prRow = dataset1.Predmet.NewPredmetRow();
                        prRow.Predmet = predmetObjekt.Broj + "-" + predmetObjekt.Opis;
                        prRow.Datum = DateTime.Now;
                        dataset1.Predmet.AddPredmetRow(prRow);
                        predmetSet = true;
                    }
                }
                if (!predmetSet)
                {
                    DataSet1.PredmetRow prRow = dataset1.Predmet.NewPredmetRow();
                    prRow.Predmet = "";
                    prRow.Datum = DateTime.Now;
                    dataset1.Predmet.AddPredmetRow(prRow);
                }
                foreach (vw_PredmetDispozicijaKNT print_object in reset)
                {
                    // Rows are numbered "1.", "2." and so on, in the service's order.
                    redniBroj++;
                    DataSet1.vw_DispozicijaKNTRow Row = dataset1.vw_DispozicijaKNT.Newvw_DispozicijaKNTRow();
                    Row.Dokument = print_object.Dokument;
                    Row.Datum = print_object.Datum;
                    Row.Predmet = print_object.Predmet;
                    Row.RedniBroj = redniBroj.ToString() + ".";
                    Row.DispozicijaId = print_object.DispozicijaId;
                    Row.Broj = print_object.Broj;
                    if (print_object.Pakiranje != null)
                        Row.Pakiranje = print_object.Pakiranje.Value;
                    else
                        Row.SetPakiranjeNull();
                    if (print_object.Brutto != null)
                        Row.Brutto = print_object.Brutto.Value;
                    else
                        Row.SetBruttoNull();
                    if (print_object.Netto != null)
                        Row.Netto = print_object.Netto.Value;
                    else
                        Row.SetNettoNull();
                    Row.VrstaPakiranjaNaziv = print_object.VrstaPakiranjaNaziv;
                    Row.PakiranjeJmj = print_object.PakiranjeJmj;
                    Row.Plomba = print_object.Plomba;
                    Row.PrijevoznoSredstvo = print_object.PrijevoznoSredstvo;
                    Row.Stanje = print_object.Stanje;
                    if (print_object.Tara != null)
                        Row.Tara = print_object.Tara.Value;
                    else
                        Row.SetTaraNull();
                    Row.Temperatura = print_object.Temperatura;

                    // A Tip code with no matching container type leaves the Tip column unset.
                    KNT_Tip tip = knttip.FirstOrDefault(n => n.Oznaka == print_object.Tip);
                    if (tip != null)
                        Row.Tip = tip.Naziv;
                    if (print_object.Volumen != null)
                        Row.Volumen = print_object.Volumen.Value;
                    else
                        Row.SetVolumenNull();
                    Row.KNT_Id = print_object.Knt_Id;
                    Row.MRN = print_object.MRN;
                    Row.TrgovackiNazivRobe = print_object.TrgovackiNazivRobe;
                    dataset1.vw_DispozicijaKNT.Addvw_DispozicijaKNTRow(Row);

                }

            }
            catch (Exception ex)
            {
                e.Result = "Došlo je do pogreške. Greška je:\r\n" + ex.Message;
            }
        }

        private void btnPredmet01_Change(object sender, RoutedEventArgs e)
        {
            try
            {
                if (btnPredmet01.IsKeyboardFocusWithin || btnPredmet01.IsMouseCaptureWithin)
                {
                    this.Cursor = Cursors.Wait;
                    var temp = objekti;
                    this.Cursor = Cursors.Arrow;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("Došlo je do pogreške prilikom učitavanja dispozicija. Greška je:\r\n" + ex.Message,
                    "Dispozicija",
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
            }
        }
        private void btnPredmet01_MoveNext(object sender, RoutedEventArgs e)
        {
            btnKompanija.Focus();
        }

        private void btnKompanija_Change(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("Došlo je do pogreške prilikom učitavanja dispozicija. Greška je:\r\n" + ex.Message,
                    "Dispozicija",
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
            }
        }
        private void btnKompanija_MoveNext(object sender, RoutedEventArgs e)
        {
            txtOznaka.Focus();
        }

        /// <summary>
        /// Walks up the visual tree from the clicked element to the nearest cell or column header.
        /// A click on neither returns at once, and a click on a header is explicitly left
        /// unhandled.
        /// </summary>
        void grid01_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DependencyObject source = (DependencyObject)e.OriginalSource;

            while (source != null && !(source is DataGridCell) &&
                !(source is System.Windows.Controls.Primitives.DataGridColumnHeader))
                source = System.Windows.Media.VisualTreeHelper.GetParent(source);

            if (source == null)
                return;
            if (source is System.Windows.Controls.Primitives.DataGridColumnHeader)
            {
                e.Handled = false;
                return;
            }
            if (e.OriginalSource is TextBlock)
            {
                return;
            }
        }

        void btnView_Click(object sender, RoutedEventArgs e)
        {
            Window1 gl = Application.Current.MainWindow as Window1;
        }

        private void dateDatumOd_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void dateDatumDo_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void dateDatumOd_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        private void dateDatumDo_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        # endregion

        # region Metode

        /// <summary>
        /// Loads what this screen needs before binding. It reads subjects from GetPrint for the
        /// user's partner or payer group when either is set, otherwise from GetAll. It also reads
        /// the company name and office number for report headers, and the user's print rights. On
        /// failure it returns false and passes the exception message out through error.
        /// </summary>
        public bool MyLoad(ref string error)
        {
            try
            {
                if (Main.Korisnik.PartnerId != null || Main.Korisnik.GrupaPlatiteljaId != null)
                {
                    predmeti = predmet_service.GetPrint(Main.Korisnik.PartnerId, Main.Korisnik.GrupaPlatiteljaId).ToList();
                }
                else
                {
                    predmeti = predmet_service.GetAll().ToList();
                }
                PoslovniSubjekt kompanija = new myKompanijaService().Get();
                this.brojIspostave = kompanija.BrojIspostave;
                this.myKompanijaNaziv = kompanija.Naziv;
                KorisnikPrintService korisnikPrintService = new KorisnikPrintService();
                myKorisnikPrints = korisnikPrintService.Get(Main.Korisnik.KorisnikId).ToList();
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Binds once per instance: it resets the count label to "0" and gives btnPredmet01 the
        /// predmeti list from MyLoad, so MyLoad has to run first for the picker to have items.
        /// </summary>
        public void MyBind()
        {
            if (Binded == true)
                return;
            this.tbUkupno.Content = "0";
            this.BindPredmeti();
            Binded = true;
        }

        private void BindPredmeti()
        {
            btnPredmet01.Source = predmeti;
        }

        /// <summary>
        /// The screen never refuses to close.
        /// </summary>
        public bool Closing()
        {
            return true;
        }

        /// <summary>
        /// Result of the last FilterObjekti run; the same list becomes objekti and the grid source.
        /// </summary>
        private List<vw_MainDispozicija> n01 = new List<vw_MainDispozicija>();
        /// <summary>
        /// Rebuilds the grid from a copy of objektiMain. It filters by the chosen subject number,
        /// then the chosen client id, then the date range, with both ends inclusive and compared
        /// against the selected days at midnight. It then applies the customs text and the mark
        /// text; when both texts are filled, a row must match both. Finally the rows are renumbered
        /// and shown, and the count label is updated.
        /// </summary>
        private void FilterObjekti()
        {
            n01 = new List<vw_MainDispozicija>();
            if (objektiMain == null)
                return;
            n01.AddRange(objektiMain);
            if (btnPredmet01.SelectedItem != null)
            {
                n01 = n01.Where(n => n.PredmetBroj == btnPredmet01.SelectedItem.Broj).ToList();
            }
            if (btnKompanija.SelectedItem != null)
            {
                n01 = n01.Where(n => n.NaruciteljId == btnKompanija.SelectedItem.PartnerId).ToList();
            }
            if (dateDatumOd != null)
            {
                if (dateDatumOd.SelectedDate != null)
                {
                    n01 = n01.Where(n => n.Datum >= dateDatumOd.SelectedDate.Value.Date).ToList();
                }
            }
            if (dateDatumDo.SelectedDate != null)
            {
                n01 = n01.Where(n => n.Datum <= dateDatumDo.SelectedDate.Value.Date).ToList();
            }
            // Customs text filter. n02 keeps rows whose OznakaCarinskogPostupka contains the text.
            // n03 keeps rows with at least one container record whose customs mark, KomentarLuke
            // or previous procedure mark contains it. Both comparisons ignore case.
            if (!string.IsNullOrWhiteSpace(txtOznakaCarinskog.Text))
            {
                var pom = txtOznakaCarinskog.Text;
                Service01.KntService knt_service = new KntService();
                List<vw_DispozicijaKNT> kntLista = new List<vw_DispozicijaKNT>();
                // All container records are fetched on every search that uses this text, only to
                // test which dispositions have any.
                kntLista = knt_service.GetAll();
                var n02 = n01.
                    Where(n => n.OznakaCarinskogPostupka != null && n.OznakaCarinskogPostupka.ToLower().Contains(pom.ToLower())).
                    GroupBy(p => new
                    {
                        p.Agent,
                        p.Broj,
                        p.Datum,
                        p.DispozicijaId,
                        p.DokumentOznaka,
                        p.IMO_Klasa,
                        p.Mjesto01,
                        p.MRN,
                        p.Narucioc,
                        p.NaruciteljId,
                        p.Otvorena,
                        p.OznakaCarinskogPostupka,
                        p.OznakaPrethodnogCarinskogPostupka,
                        p.Platitelj,
                        p.PredmetBroj,
                        p.PredmetId,
                        p.PredmetOpis,
                        p.RedniBroj,
                        p.SmjerRobe,
                        p.StatusDokumentaId,
                        p.TipDokumentaOznaka,
                        p.Vrijeme,
                        p.VrstaDokumenta,
                        p.Zatvorena,
                        p.GrupaPlatiteljaId,
                        p.URadu,
                        p.ZadnjiKorisnikId,
                        p.Otkljucaj,
                        p.KomentarLuke,
                        p.KomentarNarucitelja,
                    })
                            .Select(g => new vw_MainDispozicija
                            {
                                Agent = g.Key.Agent,
                                Broj = g.Key.Broj,
                                Datum = g.Key.Datum,
                                DispozicijaId = g.Key.DispozicijaId,
                                DokumentOznaka = g.Key.DokumentOznaka,
                                IMO_Klasa = g.Key.IMO_Klasa,
                                Mjesto01 = g.Key.Mjesto01,
                                MRN = g.Key.MRN,
                                Narucioc = g.Key.Narucioc,
                                NaruciteljId = g.Key.NaruciteljId,
                                Otvorena = g.Key.Otvorena,
                                OznakaCarinskogPostupka = g.Key.OznakaCarinskogPostupka,
                                OznakaPrethodnogCarinskogPostupka = g.Key.OznakaPrethodnogCarinskogPostupka,
                                Platitelj = g.Key.Platitelj,
                                PredmetBroj = g.Key.PredmetBroj,
                                PredmetId = g.Key.PredmetId,
                                PredmetOpis = g.Key.PredmetOpis,
                                RedniBroj = g.Key.RedniBroj,
                                SmjerRobe = g.Key.SmjerRobe,
                                StatusDokumentaId = g.Key.StatusDokumentaId,
                                TipDokumentaOznaka = g.Key.TipDokumentaOznaka,
                                Vrijeme = g.Key.Vrijeme,
                                VrstaDokumenta = g.Key.VrstaDokumenta,
                                Zatvorena = g.Key.Zatvorena,
                                GrupaPlatiteljaId = g.Key.GrupaPlatiteljaId,
                                URadu = g.Key.URadu,
                                ZadnjiKorisnikId = g.Key.ZadnjiKorisnikId,
                                Otkljucaj = g.Key.Otkljucaj,
                                KomentarLuke = g.Key.KomentarLuke,
                                KomentarNarucitelja = g.Key.KomentarNarucitelja,

                            }).
                            Distinct().
                            OrderByDescending(n => n.Datum).
                            ThenByDescending(n => n.Vrijeme).
                            ToList();
                // The join repeats a disposition once per container record, and grouping by every
                // column collapses those repeats back to one row each. Example: a disposition with
                // three container records gives three joined rows and one group.
                var n03 = (from n in n01
                           join m in kntLista on n.DispozicijaId equals m.DispozicijaId
                           where (n.OznakaCarinskogPostupka != null && n.OznakaCarinskogPostupka.ToLower().Contains(pom.ToLower()) == true) ||
                           (n.KomentarLuke != null && n.KomentarLuke.ToLower().Contains(pom.ToLower()) == true) ||
                           (n.OznakaPrethodnogCarinskogPostupka != null && n.OznakaPrethodnogCarinskogPostupka.ToLower().Contains(pom.ToLower()) == true)
                           select n).
                            GroupBy(p => new
                            {
                                p.Agent,
                                p.Broj,
                                p.Datum,
                                p.DispozicijaId,
                                p.DokumentOznaka,
                                p.IMO_Klasa,
                                p.Mjesto01,
                                p.MRN,
                                p.Narucioc,
                                p.NaruciteljId,
                                p.Otvorena,
                                p.OznakaCarinskogPostupka,
                                p.OznakaPrethodnogCarinskogPostupka,
                                p.Platitelj,
                                p.PredmetBroj,
                                p.PredmetId,
                                p.PredmetOpis,
                                p.RedniBroj,
                                p.SmjerRobe,
                                p.StatusDokumentaId,
                                p.TipDokumentaOznaka,
                                p.Vrijeme,
                                p.VrstaDokumenta,
                                p.Zatvorena,
                                p.GrupaPlatiteljaId,
                                p.URadu,
                                p.ZadnjiKorisnikId,
                                p.Otkljucaj,
                                p.KomentarLuke,
                                p.KomentarNarucitelja,
                            })
                            .Select(g => new vw_MainDispozicija
                            {
                                Agent = g.Key.Agent,
                                Broj = g.Key.Broj,
                                Datum = g.Key.Datum,
                                DispozicijaId = g.Key.DispozicijaId,
                                DokumentOznaka = g.Key.DokumentOznaka,
                                IMO_Klasa = g.Key.IMO_Klasa,
                                Mjesto01 = g.Key.Mjesto01,
                                MRN = g.Key.MRN,
                                Narucioc = g.Key.Narucioc,
                                NaruciteljId = g.Key.NaruciteljId,
                                Otvorena = g.Key.Otvorena,
                                OznakaCarinskogPostupka = g.Key.OznakaCarinskogPostupka,
                                OznakaPrethodnogCarinskogPostupka = g.Key.OznakaPrethodnogCarinskogPostupka,
                                Platitelj = g.Key.Platitelj,
                                PredmetBroj = g.Key.PredmetBroj,
                                PredmetId = g.Key.PredmetId,
                                PredmetOpis = g.Key.PredmetOpis,
                                RedniBroj = g.Key.RedniBroj,
                                SmjerRobe = g.Key.SmjerRobe,
                                StatusDokumentaId = g.Key.StatusDokumentaId,
                                TipDokumentaOznaka = g.Key.TipDokumentaOznaka,
                                Vrijeme = g.Key.Vrijeme,
                                VrstaDokumenta = g.Key.VrstaDokumenta,
                                Zatvorena = g.Key.Zatvorena,
                                GrupaPlatiteljaId = g.Key.GrupaPlatiteljaId,
                                URadu = g.Key.URadu,
                                ZadnjiKorisnikId = g.Key.ZadnjiKorisnikId,
                                Otkljucaj = g.Key.Otkljucaj,
                                KomentarLuke = g.Key.KomentarLuke,
                                KomentarNarucitelja = g.Key.KomentarNarucitelja,

                            }).
                            Distinct().
                            OrderByDescending(n => n.Datum).
                            ThenByDescending(n => n.Vrijeme).
                            ToList();

                // n02 comes first, in its date-descending order; then each n03 row whose
                // DispozicijaId is not already present is appended after them. The merged list is
                // therefore not sorted as a whole.
                n01 = new List<vw_MainDispozicija>();
                n01.AddRange(n02);
                foreach (var item in n03)
                {
                    if (n01.Where(x => x.DispozicijaId == item.DispozicijaId).FirstOrDefault() == null)
                    {
                        n01.Add(item);
                    }
                }
            }
            // Mark text filter, applied to what the customs filter left. It matches
            // KomentarNarucitelja, KomentarLuke or OznakaPrethodnogCarinskogPostupka, ignoring
            // case, and uses the same group-and-merge steps as above.
            if (!string.IsNullOrWhiteSpace(txtOznaka.Text))
            {
                var pom = txtOznaka.Text;
                Service01.KntService knt_service = new KntService();
                List<vw_DispozicijaKNT> kntLista = new List<vw_DispozicijaKNT>();
                kntLista = knt_service.GetAll();
                var n02 = (from n in n01
                           where (n.KomentarNarucitelja != null && n.KomentarNarucitelja.ToLower().Contains(pom.ToLower()) == true) ||
                           (n.KomentarLuke != null && n.KomentarLuke.ToLower().Contains(pom.ToLower()) == true) ||
                           (n.OznakaPrethodnogCarinskogPostupka != null && n.OznakaPrethodnogCarinskogPostupka.ToLower().Contains(pom.ToLower()) == true)
                           select n).
                            GroupBy(p => new
                            {
                                p.Agent,
                                p.Broj,
                                p.Datum,
                                p.DispozicijaId,
                                p.DokumentOznaka,
                                p.IMO_Klasa,
                                p.Mjesto01,
                                p.MRN,
                                p.Narucioc,
                                p.NaruciteljId,
                                p.Otvorena,
                                p.OznakaCarinskogPostupka,
                                p.OznakaPrethodnogCarinskogPostupka,
                                p.Platitelj,
                                p.PredmetBroj,
                                p.PredmetId,
                                p.PredmetOpis,
                                p.RedniBroj,
                                p.SmjerRobe,
                                p.StatusDokumentaId,
                                p.TipDokumentaOznaka,
                                p.Vrijeme,
                                p.VrstaDokumenta,
                                p.Zatvorena,
                                p.GrupaPlatiteljaId,
                                p.URadu,
                                p.ZadnjiKorisnikId,
                                p.Otkljucaj,
                                p.KomentarLuke,
                                p.KomentarNarucitelja,
                            })
                            .Select(g => new vw_MainDispozicija
                            {
                                Agent = g.Key.Agent,
                                Broj = g.Key.Broj,
                                Datum = g.Key.Datum,
                                DispozicijaId = g.Key.DispozicijaId,
                                DokumentOznaka = g.Key.DokumentOznaka,
                                IMO_Klasa = g.Key.IMO_Klasa,
                                Mjesto01 = g.Key.Mjesto01,
                                MRN = g.Key.MRN,
                                Narucioc = g.Key.Narucioc,
                                NaruciteljId = g.Key.NaruciteljId,
                                Otvorena = g.Key.Otvorena,
                                OznakaCarinskogPostupka = g.Key.OznakaCarinskogPostupka,
                                OznakaPrethodnogCarinskogPostupka = g.Key.OznakaPrethodnogCarinskogPostupka,
                                Platitelj = g.Key.Platitelj,
                                PredmetBroj = g.Key.PredmetBroj,
                                PredmetId = g.Key.PredmetId,
                                PredmetOpis = g.Key.PredmetOpis,
                                RedniBroj = g.Key.RedniBroj,
                                SmjerRobe = g.Key.SmjerRobe,
                                StatusDokumentaId = g.Key.StatusDokumentaId,
                                TipDokumentaOznaka = g.Key.TipDokumentaOznaka,
                                Vrijeme = g.Key.Vrijeme,
                                VrstaDokumenta = g.Key.VrstaDokumenta,
                                Zatvorena = g.Key.Zatvorena,
                                GrupaPlatiteljaId = g.Key.GrupaPlatiteljaId,
                                URadu = g.Key.URadu,
                                ZadnjiKorisnikId = g.Key.ZadnjiKorisnikId,
                                Otkljucaj = g.Key.Otkljucaj,
                                KomentarLuke = g.Key.KomentarLuke,
                                KomentarNarucitelja = g.Key.KomentarNarucitelja,

                            }).
                            Distinct().
                            OrderByDescending(n => n.Datum).
                            ThenByDescending(n => n.Vrijeme).
                            ToList();
                var n03 = (from n in n01
                           join m in kntLista on n.DispozicijaId equals m.DispozicijaId
                           where (n.KomentarNarucitelja != null && n.KomentarNarucitelja.ToLower().Contains(pom.ToLower()) == true) ||
                           (n.KomentarLuke != null && n.KomentarLuke.ToLower().Contains(pom.ToLower()) == true) ||
                           (n.OznakaPrethodnogCarinskogPostupka != null && n.OznakaPrethodnogCarinskogPostupka.ToLower().Contains(pom.ToLower()) == true)
                           select n).
                            GroupBy(p => new
                            {
                                p.Agent,
                                p.Broj,
                                p.Datum,
                                p.DispozicijaId,
                                p.DokumentOznaka,
                                p.IMO_Klasa,
                                p.Mjesto01,
                                p.MRN,
                                p.Narucioc,
                                p.NaruciteljId,
                                p.Otvorena,
                                p.OznakaCarinskogPostupka,
                                p.OznakaPrethodnogCarinskogPostupka,
                                p.Platitelj,
                                p.PredmetBroj,
                                p.PredmetId,
                                p.PredmetOpis,
                                p.RedniBroj,
                                p.SmjerRobe,
                                p.StatusDokumentaId,
                                p.TipDokumentaOznaka,
                                p.Vrijeme,
                                p.VrstaDokumenta,
                                p.Zatvorena,
                                p.GrupaPlatiteljaId,
                                p.URadu,
                                p.ZadnjiKorisnikId,
                                p.Otkljucaj,
                                p.KomentarLuke,
                                p.KomentarNarucitelja,
                            })
                            .Select(g => new vw_MainDispozicija
                            {
                                Agent = g.Key.Agent,
                                Broj = g.Key.Broj,
                                Datum = g.Key.Datum,
                                DispozicijaId = g.Key.DispozicijaId,
                                DokumentOznaka = g.Key.DokumentOznaka,
                                IMO_Klasa = g.Key.IMO_Klasa,
                                Mjesto01 = g.Key.Mjesto01,
                                MRN = g.Key.MRN,
                                Narucioc = g.Key.Narucioc,
                                NaruciteljId = g.Key.NaruciteljId,
                                Otvorena = g.Key.Otvorena,
                                OznakaCarinskogPostupka = g.Key.OznakaCarinskogPostupka,
                                OznakaPrethodnogCarinskogPostupka = g.Key.OznakaPrethodnogCarinskogPostupka,
                                Platitelj = g.Key.Platitelj,
                                PredmetBroj = g.Key.PredmetBroj,
                                PredmetId = g.Key.PredmetId,
                                PredmetOpis = g.Key.PredmetOpis,
                                RedniBroj = g.Key.RedniBroj,
                                SmjerRobe = g.Key.SmjerRobe,
                                StatusDokumentaId = g.Key.StatusDokumentaId,
                                TipDokumentaOznaka = g.Key.TipDokumentaOznaka,
                                Vrijeme = g.Key.Vrijeme,
                                VrstaDokumenta = g.Key.VrstaDokumenta,
                                Zatvorena = g.Key.Zatvorena,
                                GrupaPlatiteljaId = g.Key.GrupaPlatiteljaId,
                                URadu = g.Key.URadu,
                                ZadnjiKorisnikId = g.Key.ZadnjiKorisnikId,
                                Otkljucaj = g.Key.Otkljucaj,
                                KomentarLuke = g.Key.KomentarLuke,
                                KomentarNarucitelja = g.Key.KomentarNarucitelja,

                            }).
                            Distinct().
                            OrderByDescending(n => n.Datum).
                            ThenByDescending(n => n.Vrijeme).
                            ToList();
                n01 = new List<vw_MainDispozicija>();
                n01.AddRange(n02);
                foreach (var item in n03)
                {
                    if (n01.Where(x => x.DispozicijaId == item.DispozicijaId).FirstOrDefault() == null)
                    {
                        n01.Add(item);
                    }
                }
            }

            // The numbers "1.", "2." and so on are written into the row objects. Without a text
            // filter these are the same objects held in objektiMain, so their RedniBroj changes
            // there too.
            for (int i = 0; i < n01.Count; i++)
            {
                n01[i].RedniBroj = (i + 1).ToString() + ".";
            }
            // objekti and the count label are set from the same list the grid shows.
            grid01.ItemsSource = null;
            this.objekti = n01;
            this.tbUkupno.Content = this.objekti.Count.ToString();
            grid01.ItemsSource = n01;
        }

        private void btnView01_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Applies the subject, client and date filters of FilterObjekti to the given list,
        /// renumbers it and stores a copy in objekti. It does not touch the grid or the count
        /// label.
        /// </summary>
        private void CustomFilterObjekti(List<vw_MainDispozicija> lista)
        {
            List<vw_MainDispozicija> radnaLista = new List<vw_MainDispozicija>();
            radnaLista.AddRange(lista);
            if (btnPredmet01.SelectedItem != null)
            {
                radnaLista = radnaLista.Where(n => n.PredmetBroj == btnPredmet01.SelectedItem.Broj).ToList();
            }
            if (btnKompanija.SelectedItem != null)
            {
                radnaLista = radnaLista.Where(n => n.NaruciteljId == btnKompanija.SelectedItem.PartnerId).ToList();
            }
            if (dateDatumOd != null)
            {
                if (dateDatumOd.SelectedDate != null)
                {
                    radnaLista = radnaLista.Where(n => n.Datum >= dateDatumOd.SelectedDate.Value.Date).ToList();
                }
            }
            if (dateDatumDo.SelectedDate != null)
            {
                radnaLista = radnaLista.Where(n => n.Datum <= dateDatumDo.SelectedDate.Value.Date).ToList();
            }
            for (int i = 0; i < radnaLista.Count; i++)
            {
                radnaLista[i].RedniBroj = (i + 1).ToString() + ".";
            }
            objekti = null;
            this.objekti = new List<vw_MainDispozicija>();
            this.objekti.AddRange(radnaLista);
        }

        /// <summary>
        /// Maps the clicked button to a print id: btnPrint 1, btnPrint01 2, btnPrint001 3,
        /// btnRobaUlaz 4, btnRobaIzlaz 5, anything else 0. Printing is allowed only when the rights
        /// from MyLoad hold an entry with that id and Pravo true; otherwise a warning is shown and
        /// false is returned.
        /// </summary>
        private bool IsPrava(Button btn)
        {
            int printId = 0;
            if (btn.Name == btnPrint.Name)
            {
                printId = 1;
            }
            else if (btn.Name == btnPrint01.Name)
            {
                printId = 2;
            }
            else if (btn.Name == btnPrint001.Name)
            {
                printId = 3;
            }
            else if (btn.Name == btnRobaUlaz.Name)
            {
                printId = 4;
            }
            else if (btn.Name == btnRobaIzlaz.Name)
            {
                printId = 5;
            }
            // If there are duplicate entries for one id, only the first one found decides.
            MyKorisnikPrint myKorisnikPrint = myKorisnikPrints.FirstOrDefault(n => n.PrintId == printId);
            if (myKorisnikPrint == null || myKorisnikPrint.Pravo == false)
            {
                MessageBox.Show("Nemata prava.", 
                    "Dispozicija",
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shared click handler of all five print buttons. It checks rights, sets the print flags
        /// from the button name and requires a subject or the right text. It then copies the
        /// control values into fields for the worker, starts bw and shows the busy window.
        /// </summary>
        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            Button btnSender = sender as Button;
            if (IsPrava(btnSender) == false)
                return;

            // btnPrint and btnPrint01 set none of the three dispatch flags, so both go to
            // DoWork01; only printSum tells them apart.
            if (btnSender.Name == btnPrint.Name)
            {
                printSum = true;
            }
            else
                printSum = false;

            if (btnSender.Name == btnPrint001.Name)
            {
                print001 = true;
            }
            else
                print001 = false;

            if (btnSender.Name == btnRobaUlaz.Name)
            {
                printRobaUlaz = true;
            }
            else
            {
                printRobaUlaz = false;
            }
            if (btnSender.Name == btnRobaIzlaz.Name)
            {
                printRobaIzlaz = true;
            }
            else
            {
                printRobaIzlaz = false;
            }

            // The container print needs a subject or a container number; every other print needs a
            // subject or a mark in txtOznaka.
            if (print001)
            {
                if (btnPredmet01.SelectedItem == null &&
                    string.IsNullOrWhiteSpace(txtBroj.Text.Trim()))
                {
                    MessageBox.Show("Morate odabrati predmet ili upisati broj kontejnera.", 
                        "Dispozicija",
                        MessageBoxButton.OK,
                        MessageBoxImage.Warning);
                    return;
                }
            }
            else if (btnPredmet01.SelectedItem == null &&
                     string.IsNullOrWhiteSpace(txtOznaka.Text))
            {
                MessageBox.Show("Morate odabrati predmet ili upisati oznaku prethodnog carinskog postupka.", 
                    "Dispozicija",
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning);
                return;
            }
            this.Cursor = Cursors.Wait;

            oznaka = txtOznaka.Text.EmptyToNull();
            // Without a subject, predmetId is null and the header texts are empty, and DoWork01
            // then stores PredmetId as 0.
            if (btnPredmet01.SelectedItem != null)
            {
                predmetId = btnPredmet01.SelectedItem.PredmetId;
                brojPredmeta = btnPredmet01.SelectedItem.Broj;
                opisPredmeta = btnPredmet01.SelectedItem.Opis;
            }
            else
            {
                predmetId = null;
                brojPredmeta = string.Empty;
                opisPredmeta = string.Empty;
            }
            // Used only by DoWork1, as the container number.
            this.broj = txtBroj.Text.Trim();
            if (btnKompanija.SelectedItem != null)
            {
                klijent = btnKompanija.SelectedItem.Naziv;
                klijentId = btnKompanija.SelectedItem.PartnerId;
            }
            else
            {
                klijent = string.Empty;
                // With no client chosen, the header shows no client name, while klijentId takes
                // the user's own PartnerId, which may itself be null.
                klijentId = Main.Korisnik.PartnerId;
            }
            datumOd = null;
            // Only the date part is kept, so any time in the picker value is dropped.
            if (dateDatumOd.SelectedDate.HasValue == true)
            {
                datumOd = dateDatumOd.SelectedDate.Value.Date;
            }
            datumDo = null;
            if (dateDatumDo.SelectedDate.HasValue == true)
            {
                datumDo = dateDatumDo.SelectedDate.Value.Date;
            }

            // The busy text names what is being loaded: container movement for the container
            // print, otherwise the entry, exit or general register.
            busyWindow.Visibility = Visibility.Visible;
            
            if (print001)
            {
                busyWindow.Text = "Učitavam kretanje kontejnera...";
                busyWindow.Text01 = "Učitavam kretanje kontejnera...";
            }
            else
            {
                var text = "Učitavam evidenciju";
                if (printRobaUlaz)
                {
                    text = text + " unosa robe";
                }
                else if (printRobaIzlaz)
                {
                    text = text + " iznosa robe";
                }
                text = text + "...";
                busyWindow.Text = text;
                busyWindow.Text01 = text;
            }
            // The worker is started before ShowDialog, which holds this handler until the busy
            // window goes away; bw_RunWorkerCompleted collapses it.
            bw.RunWorkerAsync();
            busyWindow.ShowDialog();

        }

        private void chZbrojIzlaz_Checked(object sender, RoutedEventArgs e)
        {
            // Read by DoWork01 when the worker runs, so a change made before clicking print
            // applies to that print.
            printIzlazSum = true;
        }

        private void chZbrojIzlaz_Unchecked(object sender, RoutedEventArgs e)
        {
            printIzlazSum = false;
        }

        /// <summary>
        /// Refreshes grid01 through FilterObjekti. It needs the background load to be finished,
        /// since FilterObjekti works only from objektiMain.
        /// </summary>
        private void btnPretraga_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var i = 0;
                while (podacUcitani == false)
                {
                    if (podacUcitani == true)
                        break;
                    if (i == 2000)
                        break;
                    i++;
                }
                this.Cursor = Cursors.Wait;
                // If loading is still running, the search is run when the worker completes.
                if (podacUcitani == false)
                {
                    pretragaNaCekanju = true;
                    return;
                }

                // The typed text of both pickers is read before Empty() and written back after it,
                // so the boxes still show what the user typed when FilterObjekti runs.
                var boxP = btnPredmet01.TextBox.Text;
                var boxK = btnKompanija.TextBox.Text;

                btnPredmet01.Empty();
                btnKompanija.Empty();

                btnPredmet01.TextBox.Text = boxP;
                btnKompanija.TextBox.Text = boxK;
                this.FilterObjekti();
                this.Cursor = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show(ex.Message);
            }
        }
        # endregion

    }
}
