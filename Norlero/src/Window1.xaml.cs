using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Data01;

namespace Norlero
{
    /// <summary>
    /// The main window: a menu of the pages, and the page now shown in the grid. Pages are hosted
    /// as Admin hosts its editors: the busy indicator is child 0 of the grid and the page child 1;
    /// MyLoad runs on the worker, MyBind on the UI thread, and Closing is asked before a page is
    /// left.
    /// </summary>
    public partial class Window1 : Window
    {
        /// <summary>
        /// The page now shown.
        /// </summary>
        public IWindow window;

        /// <summary>
        /// The page being loaded.
        /// </summary>
        private IWindow next;

        /// <summary>
        /// The disposition list is kept between visits.
        /// </summary>
        private Objekti01 objekti01;

        private BackgroundWorker bw = new BackgroundWorker();

        public Window1()
        {
            InitializeComponent();

            txtKorisnik.Text = Main.Korisnik.UserName + " - " + Main.Mjesto01Opis;

            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

            Loaded += (s, e) => LoadObjekti(true, Main.Vrsta01, null, null, null, true);
        }

        /// <summary>
        /// Shows the disposition list of the given kind and selects selectObjektId in it. With
        /// newPage a new list page is made, else the kept one is shown again; with refresh the list
        /// is read again from the server, else objekti and objektiKnt are shown.
        /// </summary>
        public void LoadObjekti(bool newPage, Main.Vrsta vrsta, int? selectObjektId, List<vw_MainDispozicija> objekti, List<vw_MainDispozicijaKNT> objektiKnt, bool refresh)
        {
            if (newPage || objekti01 == null)
                objekti01 = new Objekti01();

            objekti01.SetObjekti(vrsta, selectObjektId, objekti, objektiKnt, refresh);
            LoadWindow(objekti01);
        }

        /// <summary>
        /// Opens a disposition in the editor; objektId 0 with objekt is a new one.
        /// </summary>
        public void LoadObjekt(int objektId, vw_Dispozicija objekt, List<vw_MainDispozicija> objekti, List<vw_MainDispozicijaKNT> objektiKnt,
            List<vw_Predmet> predmeti, List<vw_Dokument> dokumenti, Main.Vrsta vrsta)
        {
            LoadWindow(new Otpremnica001(objektId, objekt, objekti, objektiKnt, predmeti, dokumenti, vrsta));
        }

        /// <summary>
        /// Shows the page; the page being left has already been asked (the menu asks it, and a page
        /// that calls LoadObjekti or LoadObjekt has asked itself).
        /// </summary>
        private void LoadWindow(IWindow page)
        {
            // RunWorkerAsync must not be called while a load is running.
            if (bw.IsBusy)
                return;

            if (grid.Children.Count > 1)
                grid.Children.RemoveAt(1);

            window = null;
            next = page;
            this.Cursor = Cursors.Wait;
            busyIndicator.BusyContent = "Učitavam...";
            busyIndicator.IsBusy = true;
            bw.RunWorkerAsync();
        }

        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            string error = string.Empty;
            if (!next.MyLoad(ref error))
                e.Result = error;
        }

        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
            busyIndicator.IsBusy = false;

            if (e.Error != null || e.Result != null)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show(e.Error != null ? e.Error.Message : e.Result.ToString());
                return;
            }

            next.MyBind();
            grid.Children.Add((UIElement)next);
            window = next;
            (FindResource("Storyboard1") as Storyboard).Begin(this);
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (window != null && !window.Closing())
                e.Cancel = true;
        }

        /// <summary>
        /// The menu leaves the shown page only when it agrees (unsaved changes).
        /// </summary>
        private bool CanLeave()
        {
            return !bw.IsBusy && (window == null || window.Closing());
        }

        private void ShowWindow(IWindow page)
        {
            if (CanLeave())
                LoadWindow(page);
        }

        private void btnObjekti_Click(object sender, RoutedEventArgs e)
        {
            if (CanLeave())
                LoadObjekti(false, Main.Vrsta01, null, null, null, true);
        }

        private void btnKompanija_Click(object sender, RoutedEventArgs e)
        {
            ShowWindow(new Kompanija01());
        }

        private void btnGrupaPartnera_Click(object sender, RoutedEventArgs e)
        {
            ShowWindow(new GrupaPartnera01());
        }

        private void btnTicanje_Click(object sender, RoutedEventArgs e)
        {
            ShowWindow(new Ticanje01());
        }

        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            ShowWindow(new Print01());
        }

        private void btnAdmin_Click(object sender, RoutedEventArgs e)
        {
            ShowWindow(new Admin());
        }

        private void btnMyKompanija_Click(object sender, RoutedEventArgs e)
        {
            ShowWindow(new MyKompanija001());
        }

        private void btnLozinka_Click(object sender, RoutedEventArgs e)
        {
            ShowWindow(new Korisnik001());
        }
    }
}
