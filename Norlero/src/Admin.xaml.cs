/*
 * Hosts a set of administration editors in one UserControl and shows at most one of them at a
 * time, in the second slot of grid, while the first child of grid stays in place. A button click
 * asks the shown editor through Closing whether it may be left, then removes it. The click then
 * sets one selection flag, clears the rest, creates the chosen editor on first use and starts the
 * background worker. bw_DoWork runs that editor's MyLoad off the UI thread. bw_RunWorkerCompleted
 * then binds the editor, adds it to grid, disables its button and records it in window. The flags
 * are the only link between a click and the two worker callbacks, so they must be set before
 * RunWorkerAsync.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Data01;
using Xceed.Wpf.Toolkit;


namespace Norlero
{
    /// <summary>
    /// Interaction logic for Admin.xaml
    /// </summary>
    public partial class Admin : UserControl, IWindow
    {
        /// <summary>
        /// The editor currently in the grid slot; Closing asks it through BeforeChange before it is
        /// replaced. It stays null until the first load completes successfully.
        /// </summary>
        private IWindow window;
        /// <summary>
        /// Selection flags read by bw_DoWork and bw_RunWorkerCompleted; each click handler sets one
        /// of them and clears all the others.
        /// </summary>
        private bool _status;
        private bool _prilog;
        private bool _usluga;
        private bool _drzave;
        private bool _mjesta;
        private bool _predmeti;
        private bool _roba01;
        private bool _pakiranja;
        private bool _statusRobe;
        /// <summary>
        /// Starts true to match the documents editor that Admin_Loaded opens first.
        /// </summary>
        private bool _dokumenti = true;

        /// <summary>
        /// Set by MyBind; once true, MyLoad returns true without querying the services again, so
        /// the four lists keep their first contents.
        /// </summary>
        public bool Binded { get; set; }
        public bool Refresh { get; set; }

        /// <summary>
        /// One worker is reused for every load; BackgroundWorker.RunWorkerAsync throws
        /// InvalidOperationException while it is still busy, which the busy checks in Admin_Loaded
        /// and the click handlers prevent.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
        private Service01.DokumentService service = new Service01.DokumentService();
        private Service01.VrstaDokumentaService vrsta_service = new Service01.VrstaDokumentaService();
        private Service01.TipDokumentaService tip_service = new Service01.TipDokumentaService();
        private Service01.PrintService print_service = new Service01.PrintService();

        /// <summary>
        /// Filled by MyLoad and passed by reference to each new Dokument01.
        /// </summary>
        private List<vw_Dokument> dokumenti;
        private List<VrstaDokumenta> vrsteDokumenta;
        private List<TipDokumenta> tipoviDokumenta;
        private List<MyPrint> print01;


        /// <summary>
        /// Editors created lazily by the click handlers and kept for reuse, so each instance
        /// survives between visits; dokument01 is rebuilt on every Loaded, and mjesto01 whenever
        /// its Osvjezi flag is set.
        /// </summary>
        private Dokument01 dokument01;
        private StatusDokumenta01 statusDokumenta01;
        private Prilog01 prilog01;
        private Usluga01 usluga01;
        private Country01 country01;
        private Mjesta01 mjesto01;
        private Predmet01 predmet01;
        private Roba001 roba01;
        private VrstaPakiranja01 pakiranja01;
        private StatusRobe1 statusRobe;

        public Admin()
        {
            InitializeComponent();


            // Starts disabled because Admin_Loaded opens the documents editor first, and
            // bw_RunWorkerCompleted disables it again once that load succeeds.
            this.btnDokumentiDispozicije.IsEnabled = false;

            this.Loaded += new RoutedEventHandler(Admin_Loaded);

            // DoWork runs on a pool thread, while RunWorkerCompleted is raised back on the UI
            // thread that started the worker, which is why only the completion handler touches
            // grid, the buttons and the cursor.
            bw.DoWork += new System.ComponentModel.DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
        }

        /// <summary>
        /// The cursor and busy indicator are reset before anything else, so the control is
        /// unblocked even when the load failed.
        /// </summary>
        void bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
            this.busyIndicator.IsBusy = false;

            // A non-null Result is the error text from bw_DoWork. In that case nothing is added to
            // grid, window keeps its previous value and the button states are left as they were.
            // The old editor was already removed before the load, so only the first child of grid
            // remains until another button is clicked.
            if (e.Result != null)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show(e.Result.ToString());
                return;
            }

            // All buttons are enabled first and the one for the editor just shown is disabled
            // below, so clicking the current editor's button cannot start a reload of it.
            this.btnDokumentiDispozicije.IsEnabled = true;
            this.btnStatusDokumenta.IsEnabled = true;
            this.btnPrilog.IsEnabled = true;
            this.btnUsluge.IsEnabled = true;
            this.btnDrzave.IsEnabled = true;
            this.btnMjesta.IsEnabled = true;
            this.btnPredmeti.IsEnabled = true;
            this.btnRoba01.IsEnabled = true;
            this.btnPakiranja.IsEnabled = true;
            this.btnStatusRobe.IsEnabled = true;

            // This chain tests _statusRobe before _mjesta, unlike bw_DoWork; the order only
            // matters if two flags are true at once. After Admin_Loaded, which sets only
            // _dokumenti, both chains test _dokumenti first, so the documents editor is the one
            // loaded and shown.
            if (_dokumenti)
            {
                dokument01.MyBind();

                this.grid.Children.Add(dokument01);
                this.btnDokumentiDispozicije.IsEnabled = false;
                // Recorded so that the next Closing call asks this editor before it is removed.
                this.window = dokument01;
            }
            else if (_status)
            {
                statusDokumenta01.MyBind();

                this.grid.Children.Add(statusDokumenta01);
                this.btnStatusDokumenta.IsEnabled = false;
                this.window = statusDokumenta01;
            }
            else if (_prilog)
            {
                prilog01.MyBind();

                this.grid.Children.Add(prilog01);
                this.btnPrilog.IsEnabled = false;
                this.window = prilog01;
            }
            else if (_usluga)
            {
                usluga01.MyBind();

                this.grid.Children.Add(usluga01);
                this.btnUsluge.IsEnabled = false;
                this.window = usluga01;
            }
            else if (_drzave)
            {
                country01.MyBind();

                this.grid.Children.Add(country01);
                this.btnDrzave.IsEnabled = false;
                this.window = country01;
            }
            else if (_statusRobe)
            {
                statusRobe.MyBind();

                this.grid.Children.Add(statusRobe);
                this.btnStatusRobe.IsEnabled = false;
                this.window = statusRobe;
            }
            else if (_mjesta)
            {
                mjesto01.MyBind();

                this.grid.Children.Add(mjesto01);
                this.btnMjesta.IsEnabled = false;
                this.window = mjesto01;
            }
            else if (_predmeti)
            {
                predmet01.MyBind();

                this.grid.Children.Add(predmet01);
                this.btnPredmeti.IsEnabled = false;
                this.window = predmet01;
            }
            else if (_roba01)
            {
                roba01.MyBind();

                this.grid.Children.Add(roba01);
                this.btnRoba01.IsEnabled = false;
                this.window = roba01;
            }
            else if (_pakiranja)
            {
                pakiranja01.MyBind();

                this.grid.Children.Add(pakiranja01);
                this.btnPakiranja.IsEnabled = false;
                this.window = pakiranja01;
            }

            // Runs after every successful load. FindResource throws if no Storyboard1 resource is
            // found on this control or its ancestors, and the resource must be a Storyboard for
            // Begin to be reached.
            Storyboard board = this.FindResource("Storyboard1") as Storyboard;
            board.Begin(this);
        }

        /// <summary>
        /// Calls only the selected editor's MyLoad and passes error by reference. When MyLoad
        /// returns false, its error text becomes e.Result, which bw_RunWorkerCompleted treats as
        /// the failure signal. On success, Result stays null. If no flag is set, nothing is loaded;
        /// the completion handler then only re-enables the buttons and runs the storyboard.
        /// </summary>
        void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            string error = string.Empty;

            if (_dokumenti)
            {
                if (!dokument01.MyLoad(ref error))
                {
                    e.Result = error;
                    return;
                }
            }
            else if (_status)
            {
                if (!statusDokumenta01.MyLoad(ref error))
                {
                    e.Result = error;
                    return;
                }
            }
            else if (_prilog)
            {
                if (!prilog01.MyLoad(ref error))
                {
                    e.Result = error;
                    return;
                }
            }
            else if (_usluga)
            {
                if (!usluga01.MyLoad(ref error))
                {
                    e.Result = error;
                    return;
                }
            }
            else if (_drzave)
            {
                if (!country01.MyLoad(ref error))
                {
                    e.Result = error;
                    return;
                }
            }
            else if (_mjesta)
            {
                if (!mjesto01.MyLoad(ref error))
                {
                    e.Result = error;
                    return;
                }
            }
            else if (_predmeti)
            {
                if (!predmet01.MyLoad(ref error))
                {
                    e.Result = error;
                    return;
                }
            }
            else if (_roba01)
            {
                if (!roba01.MyLoad(ref error))
                {
                    e.Result = error;
                    return;
                }
            }
            else if (_pakiranja)
            {
                if (!pakiranja01.MyLoad(ref error))
                {
                    e.Result = error;
                    return;
                }
            }
            else if (_statusRobe)
            {
                if (!statusRobe.MyLoad(ref error))
                {
                    e.Result = error;
                    return;
                }
            }
        }

        /// <summary>
        /// Loaded can fire again whenever the control re-enters the visual tree. Any shown editor
        /// is removed, and a new documents editor is loaded, unless a load is still running.
        /// </summary>
        void Admin_Loaded(object sender, RoutedEventArgs e)
        {            
            if (bw.IsBusy)
                return;

            this.Cursor = Cursors.Wait;
            // Index 1 is the editor slot. This removal does not go through Closing, so the shown
            // editor is not asked whether it may be left.
            if (this.grid.Children.Count > 1)
                this.grid.Children.RemoveAt(1);

            // Only _dokumenti is set here and the other flags keep their values. The result is
            // still the documents editor, because both worker callbacks test _dokumenti first.
            _dokumenti = true;
            // Built from the lists MyLoad last filled; if MyLoad has not run by this point, those
            // fields are still null when passed.
            dokument01 = new Dokument01(this.dokumenti, this.vrsteDokumenta, this.tipoviDokumenta, this.print01);
            busyIndicator.BusyContent = "Učitavam dokumente...";
            busyIndicator.IsBusy = true;

            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Loads the four lists from their services into the fields passed to Dokument01. Any
        /// exception is caught and its message returned through error together with false. Lists
        /// assigned before the failing call keep their new values.
        /// </summary>
        public bool MyLoad(ref string error)
        {
            if (this.Binded)
                return true;

            try
            {
                this.dokumenti = service.GetAll().ToList();
                this.vrsteDokumenta = vrsta_service.GetAll().ToList();
                this.tipoviDokumenta = tip_service.GetAll().ToList();
                this.print01 = print_service.GetAll().ToList();
            }
            catch (System.Exception ex)
            {
                error = ex.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Marks the lists as loaded, which turns later MyLoad calls into no-ops.
        /// </summary>
        public void MyBind()
        {
            this.Binded = true;
        }

       
        /// <summary>
        /// Decides whether the shown editor may be left. Main.IsRadnik001 is called with false when
        /// that editor is a Predmet01, and with true otherwise, including when window is null. If
        /// it returns false, Closing returns true at once without consulting the editor. Otherwise
        /// the editor's BeforeChange decides, starting from canContinue = false, so an editor that
        /// does not set it blocks the switch.
        /// </summary>
        public bool Closing()
        {
            if (this.window != null && this.window is Predmet01)
            {
                if (!Main.IsRadnik001(false))
                    return true;
            }
            else if (!Main.IsRadnik001(true))
                return true;
            

            if (this.window != null) // zbog prvog load-a
            {
                bool canContinue = false;
                this.window.BeforeChange(false, null, ref canContinue);
                return canContinue;
            }

            return true;
        }

        public void BeforeChange(bool gridChange, EventArgs e, ref bool canContinue)
        {
            // Admin itself never blocks a change; the inner editor is checked in Closing instead.
            canContinue = true;
        }
        private void btnDokumenti_Click(object sender, RoutedEventArgs e)
        {
            // Clicks are ignored while a load runs: busyIndicator.IsBusy is true from just before
            // RunWorkerAsync until bw_RunWorkerCompleted.
            if (this.busyIndicator.IsBusy)
                return;

            // More than one child means an editor occupies the slot; when none does, for example
            // after a failed load, Closing is skipped.
            if (this.grid.Children.Count > 1)
            {
                if (!Closing())
                    return;

                this.grid.Children.RemoveAt(1);
            }

            this.Cursor = Cursors.Wait;

            // Every flag is written explicitly so that exactly one is true, which both worker
            // chains rely on.
            _dokumenti = true;
            _status = false;
            _prilog = false;
            _usluga = false;
            _drzave = false;
            _mjesta = false;
            _predmeti = false;
            _roba01 = false;
            _pakiranja = false;
            _statusRobe = false;

            // Normally dokument01 already exists because Admin_Loaded creates it, so this reuses
            // it and its lists rather than rebuilding it.
            if (dokument01 == null)
                dokument01 = new Dokument01(this.dokumenti, this.vrsteDokumenta, this.tipoviDokumenta, this.print01);

            busyIndicator.BusyContent = "Učitavam dokumente...";
            busyIndicator.IsBusy = true;

            bw.RunWorkerAsync();
        }

        private void btnStatusDokumenta_Click(object sender, RoutedEventArgs e)
        {
            if (this.busyIndicator.IsBusy)
                return;

            if (this.grid.Children.Count > 1)
            {
                if (!Closing())
                    return;

                this.grid.Children.RemoveAt(1);
            }

            this.Cursor = Cursors.Wait;

            _dokumenti = false;
            _status = true;
            _prilog = false;
            _usluga = false;
            _drzave = false;
            _mjesta = false;
            _predmeti = false;
            _roba01 = false;
            _pakiranja = false;
            _statusRobe = false;

            if (statusDokumenta01 == null)
                statusDokumenta01 = new StatusDokumenta01();

            busyIndicator.BusyContent = "Učitavam statuse...";
            busyIndicator.IsBusy = true;

            bw.RunWorkerAsync();
        }

        private void btnPrilog_Click(object sender, RoutedEventArgs e)
        {
            if (this.busyIndicator.IsBusy)
                return;

            if (this.grid.Children.Count > 1)
            {
                if (!Closing())
                    return;

                this.grid.Children.RemoveAt(1);
            }

            this.Cursor = Cursors.Wait;

            _dokumenti = false;
            _status = false;
            _prilog = true;
            _usluga = false;
            _drzave = false;
            _mjesta = false;
            _predmeti = false;
            _roba01 = false;
            _pakiranja = false;
            _statusRobe = false;

            if (prilog01 == null)
                prilog01 = new Prilog01();

            busyIndicator.BusyContent = "Učitavam priloge...";
            busyIndicator.IsBusy = true;

            bw.RunWorkerAsync();
        }

        private void btnUsluga_Click(object sender, RoutedEventArgs e)
        {
            if (this.busyIndicator.IsBusy)
                return;

            if (this.grid.Children.Count > 1)
            {
                if (!Closing())
                    return;

                this.grid.Children.RemoveAt(1);
            }

            this.Cursor = Cursors.Wait;

            _dokumenti = false;
            _status = false;
            _prilog = false;
            _usluga = true;
            _drzave = false;
            _mjesta = false;
            _predmeti = false;
            _roba01 = false;
            _pakiranja = false;
            _statusRobe = false;

            if (usluga01 == null)
                usluga01 = new Usluga01();

            busyIndicator.BusyContent = "Učitavam usluge...";
            busyIndicator.IsBusy = true;

            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Example: with the documents editor shown, a click here calls Closing, which asks
        /// dokument01.BeforeChange. If that leaves canContinue false, nothing changes. Otherwise
        /// dokument01 is removed, _drzave becomes the only set flag and the worker loads country01.
        /// On success, bw_RunWorkerCompleted shows country01 and disables btnDrzave.
        /// </summary>
        private void btnCountry_Click(object sender, RoutedEventArgs e)
        {
            if (this.busyIndicator.IsBusy)
                return;

            if (this.grid.Children.Count > 1)
            {
                if (!Closing())
                    return;

                this.grid.Children.RemoveAt(1);
            }

            this.Cursor = Cursors.Wait;

            _dokumenti = false;
            _status = false;
            _prilog = false;
            _usluga = false;
            _drzave = true;
            _mjesta = false;
            _predmeti = false;
            _roba01 = false;
            _pakiranja = false;
            _statusRobe = false;

            if (country01 == null)
            {
                country01 = new Country01();
                // The handler is attached only when country01 is first created, so it is
                // subscribed once for the life of this control.
                country01.MyEvent += new RoutedEventHandler(country01_MyEvent);
            }

            busyIndicator.BusyContent = "Učitavam države...";
            busyIndicator.IsBusy = true;

            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Marks an existing places editor as stale so that the next btnMjesta_Click builds a new
        /// Mjesta01 instead of reusing it; with no places editor yet there is nothing to mark.
        /// </summary>
        void country01_MyEvent(object sender, RoutedEventArgs e)
        {
            if (this.mjesto01 != null)
            {
                this.mjesto01.Osvjezi = true;
            }
        }

        private void btnMjesta_Click(object sender, RoutedEventArgs e)
        {
            if (this.busyIndicator.IsBusy)
                return;

            if (this.grid.Children.Count > 1)
            {
                if (!Closing())
                    return;

                this.grid.Children.RemoveAt(1);
            }

            this.Cursor = Cursors.Wait;

            _dokumenti = false;
            _status = false;
            _prilog = false;
            _usluga = false;
            _drzave = false;
            _mjesta = true;
            _predmeti = false;
            _roba01 = false;
            _pakiranja = false;
            _statusRobe = false;

            // Rebuilt when country01 has flagged the old instance through MyEvent, so the load
            // runs on a new instance.
            if (mjesto01 == null || mjesto01.Osvjezi)
                mjesto01 = new Mjesta01();

            busyIndicator.BusyContent = "Učitavam mjesta...";
            busyIndicator.IsBusy = true;

            bw.RunWorkerAsync();
        }

        private void btnPredmeti_Click(object sender, RoutedEventArgs e)
        {
            if (this.busyIndicator.IsBusy)
                return;

            if (this.grid.Children.Count > 1)
            {
                if (!Closing())
                    return;

                this.grid.Children.RemoveAt(1);
            }

            this.Cursor = Cursors.Wait;

            _dokumenti = false;
            _status = false;
            _prilog = false;
            _usluga = false;
            _drzave = false;
            _mjesta = false;
            _predmeti = true;
            _roba01 = false;
            _pakiranja = false;
            _statusRobe = false;

            // When this editor is later left, Closing calls Main.IsRadnik001 with false because
            // window is then a Predmet01.
            if (predmet01 == null)
                predmet01 = new Predmet01();

            busyIndicator.BusyContent = "Učitavam predmete...";
            busyIndicator.IsBusy = true;

            bw.RunWorkerAsync();
        }

        private void btnRoba01_Click(object sender, RoutedEventArgs e)
        {
            if (this.busyIndicator.IsBusy)
                return;

            if (this.grid.Children.Count > 1)
            {
                if (!Closing())
                    return;

                this.grid.Children.RemoveAt(1);
            }

            this.Cursor = Cursors.Wait;

            _dokumenti = false;
            _status = false;
            _prilog = false;
            _usluga = false;
            _drzave = false;
            _mjesta = false;
            _predmeti = false;
            _roba01 = true;
            _pakiranja = false;
            _statusRobe = false;

            if (roba01 == null)
                roba01 = new Roba001();

            busyIndicator.BusyContent = "Učitavam smjer robe...";
            busyIndicator.IsBusy = true;

            bw.RunWorkerAsync();
        }

        private void btnPakiranja_Click(object sender, RoutedEventArgs e)
        {
            if (this.busyIndicator.IsBusy)
                return;

            if (this.grid.Children.Count > 1)
            {
                if (!Closing())
                    return;

                this.grid.Children.RemoveAt(1);
            }

            this.Cursor = Cursors.Wait;

            _dokumenti = false;
            _status = false;
            _prilog = false;
            _usluga = false;
            _drzave = false;
            _mjesta = false;
            _predmeti = false;
            _roba01 = false;
            _pakiranja = true;
            _statusRobe = false;

            if (pakiranja01 == null)
                pakiranja01 = new VrstaPakiranja01();

            busyIndicator.BusyContent = "Učitavam vrste pakiranja...";
            busyIndicator.IsBusy = true;

            bw.RunWorkerAsync();
        }

        private void btnStatusRobe_Click(object sender, RoutedEventArgs e)
        {
            if (this.busyIndicator.IsBusy)
                return;

            if (this.grid.Children.Count > 1)
            {
                if (!Closing())
                    return;

                this.grid.Children.RemoveAt(1);
            }

            this.Cursor = Cursors.Wait;

            _dokumenti = false;
            _status = false;
            _prilog = false;
            _usluga = false;
            _drzave = false;
            _mjesta = false;
            _predmeti = false;
            _roba01 = false;
            _pakiranja = false;
            _statusRobe = true;

            if (statusRobe == null)
                statusRobe = new StatusRobe1();

            busyIndicator.BusyContent = "Učitavam statuse robe...";
            busyIndicator.IsBusy = true;

            // Each handler sets the busy indicator before RunWorkerAsync, so a second click that
            // arrives before the worker finishes is already rejected.
            bw.RunWorkerAsync();
        }
    }
}
