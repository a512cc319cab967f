/*
 * Hosts one of three editing panels (MyKompanija, Nivo01, Korisnik01) in slot 1 of grid and
 * switches between them from three buttons. A switch first asks the current panel through Closing,
 * which defers to that panel's BeforeChange, then removes it, sets one of the three flags and
 * starts the shared BackgroundWorker. DoWork calls the chosen panel's MyLoad off the UI thread and
 * reports any error text in Result. The completion handler runs back on the UI thread and either
 * shows that text or calls MyBind, adds the panel, disables its button and keeps it as the active
 * IWindow. The busy indicator is the guard that keeps a second load from starting while one is
 * running.
 */
using System;
using System.Linq;
using System.Windows;
using System.ComponentModel;
using System.Collections.Generic;
using PomocniLibrary;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for mykompanija01.xaml
    /// </summary>
    public partial class MyKompanija001 : System.Windows.Controls.UserControl, IWindow
    {
        /// <summary>
        /// MyBind sets this; once it is true, MyLoad returns at once without calling the services.
        /// </summary>
        public bool Binded { get; set; }
        public bool Refresh { get; set; }
        /// <summary>
        /// One worker is shared by all three panel loads, and RunWorkerAsync throws while it is
        /// still running, so every entry point first checks the busy indicator or IsBusy.
        /// </summary>
        private BackgroundWorker bw = new BackgroundWorker();

        /// <summary>
        /// These pick the panel that DoWork loads and the completion handler shows; both check in
        /// the order company, level, user, so _kompanija wins when more than one is true.
        /// </summary>
        private bool _kompanija = true, _nivo, _korisnik;

        private Service01.R12Service r12_service = new Service01.R12Service();
        private Service01.GrupaPartneraService grupa_service = new Service01.GrupaPartneraService();
        private Service01.DrzavaService country_service = new Service01.DrzavaService();
        private Service01.MjestoService mjesto_service = new Service01.MjestoService();
        private Service01.myKompanijaService service = new Service01.myKompanijaService();


        /// <summary>
        /// MyLoad fills these from the services above; MyKompanija receives the references held
        /// here at the moment it is constructed, so later reassignment of a field does not reach an
        /// instance already built.
        /// </summary>
        private Data01.PoslovniSubjekt kompanija;
        private MyKompanija myKompanija;
        private Nivo01 nivo01;
        private Korisnik01 korisnik01;

        private List<Data01.VrstaPartnera> r12 = new List<Data01.VrstaPartnera>();
        private List<Data01.GrupaPartnera> grupa01 = new List<Data01.GrupaPartnera>();
        private List<Data01.Drzava> countries = new List<Data01.Drzava>();
        private List<Data01.Mjesto> mjesta = new List<Data01.Mjesto>();
        /// <summary>
        /// This is the panel currently in the grid, set by the completion handler; Closing asks it
        /// whether leaving is allowed.
        /// </summary>
        private IWindow window;

        public MyKompanija001()
        {
            InitializeComponent();
            // The company panel is loaded first, so its button starts disabled; the completion
            // handler enables the other two.
            this.btnKompanija.IsEnabled = false;

            this.Loaded += Admin_Loaded;

            this.bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            this.bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

            this.btnKompanija.Click += btnKompanija_Click;
            this.btnNivo.Click += btnNivo_Click;
            this.btnKorisnik.Click += btnKorisnik_Click;
        }

        void btnKorisnik_Click(object sender, RoutedEventArgs e)
        {
            // IsBusy is true from just before RunWorkerAsync until the completion handler, so a
            // click during a load is ignored instead of reaching a busy worker.
            if (this.busyIndicator.IsBusy)
            {
                return;
            }

            // Child 0 stays in place and child 1 is the hosted panel; the panel is removed only
            // when its BeforeChange allows leaving, for example after the user answers No or the
            // save succeeds.
            if (this.grid.Children.Count > 1)
            {
                if (!this.Closing())
                {
                    return;
                }
                this.grid.Children.RemoveAt(1);
            }

            this.Cursor = System.Windows.Input.Cursors.Wait;

            this._kompanija = false;
            this._nivo = false;
            this._korisnik = true;

            // The user panel is created once and reused, so later clicks return to the same
            // instance with its own state.
            if (this.korisnik01 == null)
            {
                this.korisnik01 = new Korisnik01();
            }

            this.busyIndicator.BusyContent = "Učitavam korisnike...";
            this.busyIndicator.IsBusy = true;

            this.bw.RunWorkerAsync();
        }

        /// <summary>
        /// Part of IWindow; this container has nothing of its own to save, so it always allows
        /// leaving.
        /// </summary>
        public void BeforeChange(bool gridChange, EventArgs e, ref bool canContinue)
        {
            canContinue = true;
        }

        void btnKompanija_Click(object sender, RoutedEventArgs e)
        {
            if (this.busyIndicator.IsBusy)
            {
                return;
            }

            if (this.grid.Children.Count > 1)
            {
                if (!this.Closing())
                {
                    return;
                }
                this.grid.Children.RemoveAt(1);
            }

            this.Cursor = System.Windows.Input.Cursors.Wait;

            this._kompanija = true;
            this._nivo = false;
            this._korisnik = false;

            if (this.myKompanija == null)
            {
                this.myKompanija = new MyKompanija(this.kompanija, this.r12, this.grupa01, this.countries, this.mjesta);
            }

            this.busyIndicator.BusyContent = "Učitavam poslovni subjekt...";
            this.busyIndicator.IsBusy = true;

            this.bw.RunWorkerAsync();            
        }

        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = System.Windows.Input.Cursors.Arrow;
            this.busyIndicator.IsBusy = false;
            // A non-null Result is the error text set in DoWork; in that case nothing is added to
            // the grid and the button states stay as they were.
            if (e.Result != null)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show(e.Result.ToString());
            }
            else
            {
                // All three are enabled, then only the button of the panel being shown is
                // disabled, so the active panel cannot be reloaded over itself.
                this.btnKompanija.IsEnabled = true;
                this.btnNivo.IsEnabled = true;
                this.btnKorisnik.IsEnabled = true;

                if (this._kompanija)
                {
                    // MyBind runs here on the UI thread after MyLoad has finished on the worker
                    // thread, so the controls are bound only on the thread that owns them.
                    this.myKompanija.MyBind();
                    this.grid.Children.Add(this.myKompanija);
                    this.btnKompanija.IsEnabled = false;
                    this.window = this.myKompanija;
                }
                else if (this._nivo)
                {
                    this.nivo01.MyBind();
                    this.grid.Children.Add(this.nivo01);
                    // The level and user panels span both grid columns; the company panel keeps
                    // its default span.
                    System.Windows.Controls.Grid.SetColumnSpan(this.nivo01, 2);
                    this.btnNivo.IsEnabled = false;
                    this.window = this.nivo01;
                }
                else if (this._korisnik)
                {
                    this.korisnik01.MyBind();
                    this.grid.Children.Add(this.korisnik01);
                    System.Windows.Controls.Grid.SetColumnSpan(this.korisnik01, 2);
                    this.btnKorisnik.IsEnabled = false;
                    this.window = this.korisnik01;
                }

                (this.FindResource("Storyboard1") as System.Windows.Media.Animation.Storyboard).Begin(this);

            }            
        }

        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on the worker thread, so only MyLoad is called and no control is touched;
            // a null Result means success.
            string error = string.Empty;
            if (this._kompanija)
            {
                if (!this.myKompanija.MyLoad(ref error))
                {
                    e.Result = error;
                    return;
                }
            }
            else if (this._nivo)
            {
                if (!this.nivo01.MyLoad(ref error))
                {
                    e.Result = error;
                    return;
                }
            }
            else if (this._korisnik)
            {
                if (!this.korisnik01.MyLoad(ref error))
                {
                    e.Result = error;
                    return;
                }
            }
        }

        void Admin_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control re-enters the visual tree; a load that is
            // still running is left to finish.
            if (this.bw.IsBusy)
            {
                return;
            }

            this.Cursor = System.Windows.Input.Cursors.Wait;

            // Unlike the button handlers, this removes the hosted panel without calling Closing,
            // and a new MyKompanija replaces any earlier one.
            if (this.grid.Children.Count > 1)
            {
                this.grid.Children.RemoveAt(1);
            }

            // Only _kompanija is set here; the other flags may still be true, but the company
            // branch is checked first in both handlers.
            this._kompanija = true;
            this.myKompanija = new MyKompanija(this.kompanija, this.r12, this.grupa01, this.countries, this.mjesta);

            this.busyIndicator.BusyContent = "Učitavam poslovni subjekt...";
            this.busyIndicator.IsBusy = true;

            this.bw.RunWorkerAsync();
        }

        public bool MyLoad(ref string error)
        {
            if (this.Binded)
            {
                return true;
            }
            try
            {
                // Any exception from the five service calls ends the load with its message; fields
                // assigned before the failing call keep their new values.
                this.kompanija = this.service.Get();
                this.r12 = this.r12_service.GetAll().ToList();
                this.grupa01 = this.grupa_service.GetAll().ToList();
                this.countries = this.country_service.GetAll().ToList();
                this.mjesta = this.mjesto_service.GetAll().ToList();
            }
            catch (Exception
                ex)
            {
                error = ex.Message;
                return false;
            }
            return true;
        }

        public void MyBind()
        {
            this.Binded = true;
        }

        public bool Closing()
        {
            // When Main.IsRadnik001(true) is false, leaving is allowed without asking the panel.
            if (!Main.IsRadnik001(true))
            {
                return true;
            }

            if (this.window != null)
            {
                // This starts false, so leaving is refused unless the panel sets it to true.
                bool canContinue = false;
                this.window.BeforeChange(false, null, ref canContinue);
                return canContinue;
            }
            
            return true;
        }

        void btnNivo_Click(object sender, RoutedEventArgs e)
        {
            if (this.busyIndicator.IsBusy)
            {
                return;
            }

            if (this.grid.Children.Count > 1)
            {
                if (!this.Closing())
                {
                    return;
                }
                this.grid.Children.RemoveAt(1);
            }

            this.Cursor = System.Windows.Input.Cursors.Wait;

            this._kompanija = false;
            this._nivo = true;
            this._korisnik = false;
            
            // Created once and reused, like the user panel.
            if (this.nivo01 == null)
            {
                this.nivo01 = new Nivo01();
            }

            this.busyIndicator.BusyContent = "Učitavam nivoe...";
            this.busyIndicator.IsBusy = true;

            this.bw.RunWorkerAsync();
        }        
    }
}
