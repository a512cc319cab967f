/*
 * Edits one vw_Dispozicija record in a WPF form. MyLoad fetches the record and every lookup list
 * from the Service01 classes, MyBind copies them into the controls, and SaveObject copies the
 * controls back before a save. Save, open, delete and copy each set a request flag, start the
 * shared BackgroundWorker bw and show busyWindow with ShowDialog; bw_DoWork dispatches on that
 * flag. Results come back through bw_RunWorkerCompleted and the busy window's storyboard events.
 * IsKompanijaChanged and BeforeChange decide whether the user may leave with unsaved edits, and a
 * second worker, bw01, gathers related records for the Objekt001 dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Xceed.Wpf.Toolkit;
using PomocniLibrary;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for Objekt01.xaml
    /// </summary>
    public partial class Objekt01 : UserControl, IWindow
    {
        #region Variables
        private bool _uredi = false;
        /// <summary>
        /// The record being edited. The caller may pass null, and MyLoad then fetches it by
        /// dispozicijaId. After a successful delete it is set to null again, which is why
        /// BeforeChange checks for null before comparing any fields.
        /// </summary>
        public Data01.vw_Dispozicija objekt = null;
        /// <summary>
        /// Set only after a successful delete in StoryBoard2_Completed. While objekt is null, this
        /// flag lets BeforeChange allow navigation without asking about saving.
        /// </summary>
        private bool empty = false;

        /// <summary>
        /// Id of the saved record, or 0 while the record has never been saved. Save refreshes it.
        /// BeforeChange and Delete read 0 as the sign that dokumentId, godina and broj must go to
        /// DokumentBrojService.Delete instead of deleting a server record.
        /// </summary>
        private int dispozicijaId = 0;
        private int dokumentId = 0;
        /// <summary>
        /// broj and godina hold the number and year as last loaded or saved, not the values typed
        /// in the form. Save passes them to the service beside the edited objekt and then updates
        /// them from it.
        /// </summary>
        private int broj = 0;
        private int godina = 0;

        private bool podaciUCitani = false;
        /// <summary>
        /// Receives the id of the new record from service.Copy; StoryBoard2_Completed passes it on
        /// to LoadObjekt.
        /// </summary>
        private int objektId01 = 0;

        /// <summary>
        /// Set when the worker succeeds before the busy window's first storyboard has ended.
        /// StoryBoard_Completed then calls busyWindow.Uspjeh itself, so Uspjeh runs after both the
        /// worker and the storyboard have finished, whichever finishes last.
        /// </summary>
        private bool canRunUspjeh = false;
        /// <summary>
        /// Each operation uses a pair of flags. The 001 flag records which operation was requested
        /// and steers bw_DoWork; the plain flag is set by bw_DoWork only on success.
        /// StoryBoard2_Completed acts only when both are true, so a failed save (save001 true, save
        /// false) changes nothing.
        /// </summary>
        private bool save = false;
        private bool delete = false;
        private bool open = false;
        private bool copy = false;
        private bool save001 = false;
        private bool delete001 = false;
        private bool open001 = false;
        private bool copy001 = false;
        /// <summary>
        /// Target predmet and document chosen in the Predmet001 dialog of btnCopy_Click, read by
        /// Copy on the worker thread.
        /// </summary>
        private int predmetId = 0;
        private int dokumentId001 = 0;

        /// <summary>
        /// Runs Save, Open, Delete or Copy off the UI thread. Each caller opens busyWindow with
        /// ShowDialog right after calling RunWorkerAsync.
        /// </summary>
        private BackgroundWorker bw = new BackgroundWorker();
        private BusyWindow busyWindow = new BusyWindow(false, false);
        /// <summary>
        /// In the shown code, service01 is used only to delete the number of a record that was
        /// never saved; service handles the dispozicija itself (get, update, open, copy, delete,
        /// in-progress mark).
        /// </summary>
        private Service01.DokumentBrojService service01 = new Service01.DokumentBrojService();
        private Service01.DispozicijaService service = new Service01.DispozicijaService();
        private Service01.TicanjeService kompanija001_service = new Service01.TicanjeService();
        private Service01.RobaService01 roba_service01 = new Service01.RobaService01();
        private Service01.KompanijaService01 kompanija_service01 = new Service01.KompanijaService01();
        private Service01.StatusDokumentaService status_service = new Service01.StatusDokumentaService();
        private Service01.MyMembership korisnik_service = new Service01.MyMembership();
        private Service01.Nivo1Service nivo1_service = new Service01.Nivo1Service();
        private Service01.Nivo2Service nivo2_service = new Service01.Nivo2Service();
        private Service01.VrstaPakiranjaService pakiranja_service = new Service01.VrstaPakiranjaService();
        private Service01.KompanijaService kompanija_service = new Service01.KompanijaService();
        private Service01.PakiranjeJmjService pakiranjeJmjService = new Service01.PakiranjeJmjService();
        private Service01.StatusRobeService statusRobeService = new Service01.StatusRobeService();
        private Service01.PrilogService prilog_service = new Service01.PrilogService();
        private Service01.PrilogService01 prilog_service01 = new Service01.PrilogService01();
        private Service01.RobaService roba_service = new Service01.RobaService();
        private Service01.UslugaService usluga_service = new Service01.UslugaService();
        private Service01.KntStanjeService stanje_service = new Service01.KntStanjeService();
        private Service01.KnTTipService tip_service = new Service01.KnTTipService();
        private Service01.KntService knt_service = new Service01.KntService();
        private Service01.RobaKntService robe_service01 = new Service01.RobaKntService();
        private Service01.DrzavaService objekt_service = new Service01.DrzavaService();
        private Service01.MjestoService mjesto_service = new Service01.MjestoService();

        /// <summary>
        /// Lookup lists filled in MyLoad and bound as Source of the picker buttons in MyBind. The
        /// change handlers filter mjesta, nivo2 and kompanije01 from them to fill dependent pickers
        /// without another server call.
        /// </summary>
        private List<Data01.SmjerRobe> roba01 = new List<Data01.SmjerRobe>();
        private List<Data01.StatusDokumenta> statusi = new List<Data01.StatusDokumenta>();
        private List<Data01.vw_Korisnik> korisnici = new List<Data01.vw_Korisnik>();
        private List<Data01.Ugovor> kompanije01 = new List<Data01.Ugovor>();
        private List<Data01.vw_Ticanje> kompanije001 = new List<Data01.vw_Ticanje>();
        private List<Data01.Drzava> countries = new List<Data01.Drzava>();
        private List<Data01.Mjesto> mjesta = new List<Data01.Mjesto>();
        private List<Data01.VrstaPakiranja> pakiranja = new List<Data01.VrstaPakiranja>();
        private List<Data01.PakiranjeJmj> jediniceMjere = new List<Data01.PakiranjeJmj>();
        private List<Data01.StatusRobe> statusi_robe = new List<Data01.StatusRobe>();
        private List<Data01.KNT_Stanje> stanja = new List<Data01.KNT_Stanje>();
        private List<Data01.KNT_Tip> tipovi = new List<Data01.KNT_Tip>();
        /// <summary>
        /// Per-record lists (containers, goods per container, goods, attachments), reloaded from
        /// the services before each dialog or print that needs current data.
        /// </summary>
        private List<Data01.vw_DispozicijaKNT> knts = new List<Data01.vw_DispozicijaKNT>();
        private List<Data01.vw_DispozicijaRobaKNT> robe01 = new List<Data01.vw_DispozicijaRobaKNT>();
        private List<Data01.vw_DispozicijaRoba> robe = new List<Data01.vw_DispozicijaRoba>();
        private List<Data01.Nivo1> nivo1 = new List<Data01.Nivo1>();
        private List<Data01.Nivo2> nivo2 = new List<Data01.Nivo2>();
        private List<Data01.vw_Partner> kompanije = new List<Data01.vw_Partner>();
        private List<Data01.Prilog> prilog001 = new List<Data01.Prilog>();
        private List<Data01.vw_DispozicijaPrilog> prilog01 = new List<Data01.vw_DispozicijaPrilog>();
        private List<Data01.Usluga> usluga001 = new List<Data01.Usluga>();
        /// <summary>
        /// Holders for the extra-service and comment fields. GetUsluga01 and GetKomentar copy these
        /// fields out of objekt, and the holders are handed to the Usluga001 and Komentar01
        /// dialogs.
        /// </summary>
        private Data01.vw_DodatnaUsluga usluga01 = new Data01.vw_DodatnaUsluga();
        private Data01.vw_Komentar komentar01 = new Data01.vw_Komentar();
        private Data01.vw_Carina carina01 = new Data01.vw_Carina();
        /// <summary>
        /// Second worker, used only to load related records for btnVezneDispozicije_Click. Because
        /// it is separate, it does not disturb the flag dispatch of bw.
        /// </summary>
        private BackgroundWorker bw01 = new BackgroundWorker();

        /// <summary>
        /// Shared lists received from the caller. StoryBoard2_Completed filters a deleted record
        /// out of them and passes them on when a copy is opened.
        /// </summary>
        public List<Data01.vw_MainDispozicija> objekti = new List<Data01.vw_MainDispozicija>();
        public List<Data01.vw_MainDispozicijaKNT> objektiKnt = new List<Data01.vw_MainDispozicijaKNT>();
        private List<Data01.vw_Dokument> dokumenti = new List<Data01.vw_Dokument>();
        private List<Data01.vw_Predmet> predmeti = new List<Data01.vw_Predmet>();
        private Main.Vrsta _vrstaDisp = Main.Vrsta.Nista;

        private Data01.vw_Dispozicija01 objekt01 = new Data01.vw_Dispozicija01();
        private List<Data01.vw_MainDispozicija> objekti01 = new List<Data01.vw_MainDispozicija>();
        /// <summary>
        /// Rows shown by Objekt001, rebuilt by bw01_DoWork from objekti01 and objekti.
        /// </summary>
        private List<Data01.vw_MainDispozicija01> objekti001 = new List<Data01.vw_MainDispozicija01>();
        private Service01.DokumentService dokument_service = new Service01.DokumentService();
        /// <summary>
        /// Stays true unless MyLoad finds the record's document type is not RB. The value is passed
        /// to roba_service.Get, and while it is true MyBind hides the container button and the
        /// second print button.
        /// </summary>
        private bool roba001 = true;

        #endregion

        #region Properties
        /// <summary>
        /// Set at the end of MyBind. Once it is true, both MyLoad and MyBind return immediately, so
        /// each instance loads and binds only once.
        /// </summary>
        public bool Binded { get; set; }
        #endregion

        #region Events
        /// <summary>
        /// Raised after a successful delete with the deleted dispozicijaId boxed as the sender, so
        /// handlers read the id from sender rather than from the event args.
        /// </summary>
        public event EventHandler Delete0001;
        #endregion

        #region Closing
        /// <summary>
        /// Returns true unconditionally, so this method never blocks a close.
        /// </summary>
        public bool Closing()
        {
            return true;
        }
        #endregion

        #region IsKompanijaChanged
        /// <summary>
        /// Compares objekt with the controls field by field and returns true at the first
        /// difference. It also returns true for states that mean the record is incomplete rather
        /// than edited: no date or time selected, a stored date of DateTime.MinValue, a stored time
        /// of 00:00:00, VrstaPrometa 0, or no selection in IzMjesto, ZaMjesto, Narucitelj or
        /// Usluga. A fresh record with time 00:00:00 therefore always counts as changed.
        /// </summary>
        private bool IsKompanijaChanged()
        {
            if (this.btnPredmet.SelectedItem != null && objekt.PredmetId != this.btnPredmet.SelectedItem.PredmetId)
                return true;

            // The cast throws if the status combo has no selected value. BeforeChange catches that
            // exception and leaves canContinue false.
            if (objekt.StatusDokumentaId != (int)this.cmbStatus.SelectedValue)
                return true;

            // Optional pickers follow one pattern: with a selection, the ids are compared; without
            // one, any stored id counts as a change. For example, AgentId 5 with no agent selected
            // returns true, while AgentId null with no agent selected falls through to the next
            // check.
            if (this.btnAgent.SelectedItem != null)
            {
                if (objekt.AgentId.ToInt() != this.btnAgent.SelectedItem.PartnerId)
                    return true;
            }
            else if (objekt.AgentId.HasValue)
                return true;

            if (!PomocniLibrary.Pomocna.AreEqual(objekt.Booking, this.txtBooking.Text))
                return true;

            if (!PomocniLibrary.Pomocna.AreEqual(objekt.Brod, this.txtBrod.Text))
                return true;

            if (!PomocniLibrary.Pomocna.AreEqual(objekt.RegOznaka_CIM, this.txtRegOznaka.Text))
                return true;

            if (objekt.Broj != this.txtDokumentBroj.Text.ToInt01())
                return true;

            if (!this.dateDatum.SelectedDate.HasValue || objekt.Datum.Date == DateTime.MinValue)
                return true;

            if (objekt.Datum.Date != this.dateDatum.SelectedDate.Value.Date)
                return true;

            if (!this.timeVrijeme.Value.HasValue || objekt.Vrijeme == new TimeSpan(0, 0, 0))
                return true;

            if (!PomocniLibrary.Pomocna.AreEqual(objekt.Vrijeme, this.timeVrijeme.Value))
                return true;

            if (objekt.VrstaPrometa == 0)
                return true;

            if (this.btnBrodar.SelectedItem != null)
            {
                if (objekt.BrodarId.ToInt() != this.btnBrodar.SelectedItem.PartnerId)
                    return true;
            }
            else if (objekt.BrodarId.HasValue)
                return true;

            if (!PomocniLibrary.Pomocna.AreEqual(objekt.ExBrod, this.txtExBrod.Text))
                return true;

            // The radio buttons map to the three Main traffic constants. When neither Pomorski nor
            // Cestovni is checked, the stored value must equal Zeljeznicki.
            if (rbPomorski.IsChecked.Value)
            {
                if (objekt.VrstaPrometa != Main.Pomorski)
                    return true;
            }
            else if (rbCestovni.IsChecked.Value)
            {
                if (objekt.VrstaPrometa != Main.Cestovni)
                    return true;
            }
            else if (objekt.VrstaPrometa != Main.Zeljeznicki)
                return true;

            if (!PomocniLibrary.Pomocna.AreEqual(objekt.IMO_Klasa, this.txtIMOKlasa.Text))
                return true;

            if (this.btnRoba01.SelectedItem != null)
            {
                if (objekt.SmjerRobeId.ToInt() != this.btnRoba01.SelectedItem.SmjerRobeId)
                    return true;
            }
            else if (objekt.SmjerRobeId.HasValue)
                return true;

            if (this.btnIzMjesto.SelectedItem == null)
                return true;

            if (objekt.IzMjestoId != this.btnIzMjesto.SelectedItem.MjestoId)
                return true;

            if (this.btnNarucitelj.SelectedItem == null)
                return true;

            if (objekt.NaruciteljId != this.btnNarucitelj.SelectedItem.PartnerId)
                return true;

            if (this.btnNivo1.SelectedItem != null)
            {
                if (objekt.Nivo1Id.ToInt() != this.btnNivo1.SelectedItem.Nivo1Id)
                    return true;
            }
            else if (objekt.Nivo1Id.HasValue)
                return true;

            if (this.btnNivo2.SelectedItem != null)
            {
                if (objekt.Nivo2Id.ToInt() != this.btnNivo2.SelectedItem.Nivo2Id)
                    return true;
            }
            else if (objekt.Nivo2Id.HasValue)
                return true;

            if (this.btnUsluga.SelectedItem == null)
                return true;

            if (objekt.OsnovnaUslugaId != this.btnUsluga.SelectedItem.UslugaId)
                return true;

            if (!PomocniLibrary.Pomocna.AreEqual(objekt.Ponuda, this.txtPonuda.Text))
                return true;

            // The contract only counts when a payer is selected and btnKompanija01 is visible,
            // mirroring SaveObject. In every other case a stored UgovorId is reported as a change,
            // because saving would write null.
            if (this.btnPlatitelj.SelectedItem != null)
            {
                if (objekt.PlatiteljId != this.btnPlatitelj.SelectedItem.PartnerId)
                    return true;

                if (this.btnKompanija01.Visibility == System.Windows.Visibility.Visible)
                {
                    if (this.btnKompanija01.SelectedItem != null)
                    {
                        if (objekt.UgovorId.ToInt() != this.btnKompanija01.SelectedItem.UgovorId)
                            return true;
                    }
                    else if (objekt.UgovorId.HasValue)
                        return true;
                }
                else if (objekt.UgovorId.HasValue)
                    return true;
            }
            else if (objekt.UgovorId.HasValue)
                return true;

            if (!PomocniLibrary.Pomocna.AreEqual(objekt.PozicijskaMapa, this.txtPozicijskaMapa.Text))
                return true;

            if (!PomocniLibrary.Pomocna.AreEqual(objekt.Temperatura, this.txtTemperatura.Text))
                return true;

            if (!PomocniLibrary.Pomocna.AreEqual(objekt.Teretnica, this.txtTeretnica.Text))
                return true;

            if (this.btnViaMjesto.SelectedItem != null)
            {
                if (objekt.ViaMjestoId.ToInt() != this.btnViaMjesto.SelectedItem.MjestoId)
                    return true;
            }
            else if (objekt.ViaMjestoId.HasValue)
                return true;

            if (this.btnZaMjesto.SelectedItem == null)
                return true;

            if (objekt.ZaMjestoId != this.btnZaMjesto.SelectedItem.MjestoId)
                return true;

            return false;
        }
        #endregion

        #region SetNijeURadu
        /// <summary>
        /// Clears the in-progress mark for this record (SetURadu with false), but only for saved
        /// records. Failures are shown in a message box and not rethrown, so a caller that already
        /// allowed leaving is not interrupted.
        /// </summary>
        private void SetNijeURadu()
        {
            try
            {
                if (objekt != null && objekt.DispozicijaId > 0)
                    this.service.SetURadu(objekt.DispozicijaId, false, Main.Korisnik.KorisnikId);
            }
            catch (Exception ex)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region BeforeChange
        /// <summary>
        /// Decides whether the user may leave this record and reports the answer through
        /// canContinue, which starts false. An unchanged record passes at once. Otherwise a
        /// Yes/No/Cancel prompt follows: No discards the edits, Cancel stays, and Yes runs Save01
        /// and passes only if the save succeeds. The in-progress mark is cleared whenever leaving
        /// is allowed, except in the empty-after-delete case. Any exception leaves canContinue
        /// false.
        /// </summary>
        public void BeforeChange(bool gridChange, EventArgs e, ref bool canContinue)
        {
            try
            {
                canContinue = false;

                // With no record, leaving is allowed only after a delete (empty). A null record
                // without that flag still reaches the prompt.
                if (objekt == null)
                {
                    if (empty)
                    {
                        canContinue = true;
                        return;
                    }
                }
                else if (!IsKompanijaChanged())
                {
                    canContinue = true;
                    SetNijeURadu();
                    return;
                }

                MessageBoxResult result = Xceed.Wpf.Toolkit.MessageBox.Show("Promjene nisu spremljene. Želite li spremiti promjene?", "Dispozicija", MessageBoxButton.YesNoCancel, MessageBoxImage.Warning);

                if (result == MessageBoxResult.No)
                {
                    canContinue = true;

                    // Discarding a never-saved record (dispozicijaId 0) also hands its document
                    // id, year and number to DokumentBrojService.Delete, the same step Delete
                    // performs.
                    if (dispozicijaId == 0)
                        this.service01.Delete(this.dokumentId, godina, broj);

                    SetNijeURadu();
                    return;
                }

                if (result == MessageBoxResult.Cancel)
                {
                    canContinue = false;
                    return;
                }

                // Save01 returns the save flag set on the worker. A failed validation or a failed
                // server update therefore keeps the user on this record.
                canContinue = Save01(false);

                if (canContinue)
                    SetNijeURadu();
            }
            catch (Exception ex)
            {
                Console.WriteLine("ERROR 1950");
                Xceed.Wpf.Toolkit.MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region btnPredmet_MoveNext
        private void btnPredmet_MoveNext(object sender, RoutedEventArgs e)
        {
            cmbStatus.Focus();
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Only stores the arguments and wires events; nothing is loaded here. When objekt is
        /// given, its DokumentId, Broj and year seed the number fields; otherwise MyLoad fills them
        /// after fetching the record by objektId. _vrstaDisp only sets the Kontrolnik label text
        /// and the editability of txtOznakaPreth, and the customs-procedure button is hidden in all
        /// three branches.
        /// </summary>
        public Objekt01(int objektId, Data01.vw_Dispozicija objekt, List<Data01.vw_MainDispozicija> objekti, List<Data01.vw_MainDispozicijaKNT> objektiKnt, List<Data01.vw_Predmet> predmeti, List<Data01.vw_Dokument> svi_dokumenti, bool uredi=false, Main.Vrsta _vrstaDisp=Main.Vrsta.Nista)
        {
            InitializeComponent();

            this._vrstaDisp = _vrstaDisp;

            this.btnPredmet.MoveNext += new RoutedEventHandler(btnPredmet_MoveNext);

            this.objekti = objekti;
            this.objektiKnt = objektiKnt;
            dispozicijaId = objektId;
            this.objekt = objekt;
            this.predmeti = predmeti;
            this.dokumenti = svi_dokumenti;
            this._uredi = uredi;

            if (this.objekt != null)
            {
                this.dokumentId = objekt.DokumentId;
                this.broj = objekt.Broj;
                this.godina = objekt.Datum.Year;
            }

            // Radnik users cannot change the assigned user. UserControl_Loaded repeats this rule
            // when it enables the controls.
            if (Main.IsRadnik)
                this.txtKorisnik.IsEnabled = false;

            // Only admins see the Predmet picker. For other users it stays hidden, but MyBind
            // still selects the record's predmet, so SaveObject and Validacija find a selection.
            if (Main.IsAdmin)
            {
                this.txtPredmet.Visibility = Visibility.Visible;
                this.btnPredmet.Visibility = Visibility.Visible;
            }
            else
            {
                this.txtPredmet.Visibility = Visibility.Hidden;
                this.btnPredmet.Visibility = Visibility.Hidden;
            }

            this.btnPredmet.textBlock.Visibility = Visibility.Hidden;
            // SelectedItemChanged handlers refill dependent pickers (contracts, Nivo2, places,
            // ship data); MoveNext handlers move focus along a fixed entry order.
            this.btnPlatitelj.SelectedItemChanged += new RoutedEventHandler(btnPlatitelj_Promjena);
            this.btnNivo1.SelectedItemChanged += new RoutedEventHandler(btnNivo1_Promjena);
            this.btnNivo1.MoveNext += new RoutedEventHandler(btnNivo1_MoveNext);
            this.btnNivo2.MoveNext += new RoutedEventHandler(btnNivo2_MoveNext);
            this.btnNarucitelj.MoveNext += new RoutedEventHandler(btnNarucitelj_MoveNext);
            this.btnPlatitelj.MoveNext += new RoutedEventHandler(btnPlatitelj_MoveNext);
            this.btnKompanija01.MoveNext += new RoutedEventHandler(btnKompanija01_MoveNext);
            this.btnIzDrzava.MoveNext += new RoutedEventHandler(btnIzDrzava_MoveNext);
            this.btnIzMjesto.MoveNext += new RoutedEventHandler(btnIzMjesto_MoveNext);
            this.btnZaDrzava.MoveNext += new RoutedEventHandler(btnZaDrzava_MoveNext);
            this.btnZaMjesto.MoveNext += new RoutedEventHandler(btnZaMjesto_MoveNext);
            this.btnViaDrzava.MoveNext += new RoutedEventHandler(btnViaDrzava_MoveNext);
            this.btnViaMjesto.MoveNext += new RoutedEventHandler(btnViaMjesto_MoveNext);
            this.btnAgent.MoveNext += new RoutedEventHandler(btnAgent_MoveNext);
            this.btnBrodar.MoveNext += new RoutedEventHandler(btnBrodar_MoveNext);
            this.btnUsluga.MoveNext += new RoutedEventHandler(btnUsluga_MoveNext);
            this.btnRoba01.MoveNext += new RoutedEventHandler(btnRoba01_MoveNext);
            this.btnTicanje.MoveNext += new RoutedEventHandler(btnTicanje_MoveNext);

            this.btnIzDrzava.SelectedItemChanged += new RoutedEventHandler(btnIzDrzava_Promjena);
            this.btnZaDrzava.SelectedItemChanged += new RoutedEventHandler(btnZaDrzava_Promjena);
            this.btnViaDrzava.SelectedItemChanged += new RoutedEventHandler(btnViaDrzava_Promjena);

            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

            // Completion of the first storyboard races with completion of the worker.
            // StoryBoard_Completed and bw_RunWorkerCompleted together make the success step wait
            // for both.
            busyWindow.StoryBoard.Completed += new EventHandler(StoryBoard_Completed);
            busyWindow.StoryBoard2.Completed += new EventHandler(StoryBoard2_Completed);
            SetBusyWindowPosition();

            this.btnTicanje.SelectedItemChanged += new RoutedEventHandler(btnTicanje_Change);

            this.bw01.DoWork += new DoWorkEventHandler(bw01_DoWork);
            this.bw01.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw01_RunWorkerCompleted);

            this.txtKorisnik.SelectionChanged += new SelectionChangedEventHandler(txtKorisnik_SelectionChanged);

            if (_vrstaDisp == Main.Vrsta.Ulazne)
            {
                btnCarinskiPostupak.Visibility = System.Windows.Visibility.Hidden;
                this.txtOznakaPreth.IsEnabled = true;
                this.tbKontrolnik.Text = "Kontrolnik unosa u SZ";
            }
            else if (_vrstaDisp == Main.Vrsta.Izlazne)
            {
                btnCarinskiPostupak.Visibility = System.Windows.Visibility.Hidden;
                this.txtOznakaPreth.IsEnabled = true;
                this.tbKontrolnik.Text = "Kontrolnik iznosa u SZ";
            }
            else
            {
                btnCarinskiPostupak.Visibility = System.Windows.Visibility.Hidden;
                this.tbKontrolnik.Text = "Kontrolnik";
            }
        }

        /// <summary>
        /// Copies the chosen user's phone into txtPhone, but only when the change comes from the
        /// user (mouse capture or keyboard focus inside the combo). Setting SelectedValue in MyBind
        /// therefore keeps the stored phone. The blank row and users without a phone leave the
        /// field unchanged.
        /// </summary>
        void txtKorisnik_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!txtKorisnik.IsMouseCaptureWithin && !txtKorisnik.IsKeyboardFocusWithin)
                return;

            if (PomocniLibrary.MyExtensions.ToNullableInt01(this.txtKorisnik.SelectedValue) == null)
                return;

            Data01.vw_Korisnik item = this.korisnici.FirstOrDefault(n => n.KorisnikId == PomocniLibrary.MyExtensions.ToNullableInt01(this.txtKorisnik.SelectedValue));

            if (item == null)
                return;

            if (String.IsNullOrWhiteSpace(item.Phone))
                return;

            txtPhone.Text = item.Phone;
        }
        #endregion

        #region SetPositionBusyWindow
        /// <summary>
        /// Default position for busyWindow. btnCopy_Click moves the window over the copy button and
        /// calls this method again in its finally block to restore it.
        /// </summary>
        private void SetBusyWindowPosition()
        {
            busyWindow.Left = 250;
            busyWindow.Top = 200;
        }
        #endregion

        #region VezneDispozicije

        /// <summary>
        /// Runs on the UI thread after bw01_DoWork. A non-null Result is the error text from the
        /// worker. Otherwise the busy window is hidden, the button is re-enabled, and Objekt001
        /// opens with the gathered lists and the record's closed state.
        /// </summary>
        void bw01_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Arrow;

            if (e.Result != null)
            {
                this.Cursor = Cursors.Arrow;
                busyWindow.Visibility = System.Windows.Visibility.Hidden;

                Xceed.Wpf.Toolkit.MessageBox.Show(e.Result.ToString(), "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);
                btnVezneDispozicije.IsEnabled = true;
            }
            else
            {
                this.Cursor = Cursors.Arrow;
                busyWindow.Visibility = System.Windows.Visibility.Hidden;
                btnVezneDispozicije.IsEnabled = true;

                Objekt001 objekt001 = new Objekt001(this.objekt, this.objekt01, this.objekti001, this.dokumenti, this.Zatvorena());
                objekt001.ShowDialog();
            }
        }

        /// <summary>
        /// Builds the list of records that share this record's predmet. When Main.Vrsta01 is not
        /// Sve, records from service.GetDispozicije01 (filtered by Main.Mjesto01, document type and
        /// predmet) come first; matches from the local objekti, excluding the current record, are
        /// then added. Each record is converted to vw_MainDispozicija01 with Broj01 and Datum01 as
        /// display text, and the result is sorted and renumbered.
        /// </summary>
        void bw01_DoWork(object sender, DoWorkEventArgs e)
        {
            string error = string.Empty;

            // Starting from empty lists means each click reloads the documents and rebuilds
            // objekti001 instead of reusing earlier results.
            this.dokumenti = new List<Data01.vw_Dokument>();
            this.objekti001 = new List<Data01.vw_MainDispozicija01>();
            this.objekti01 = new List<Data01.vw_MainDispozicija>();

            try
            {
                if (this.dokumenti == null || this.dokumenti.Count == 0)
                    this.dokumenti = this.dokument_service.GetAll().ToList();

                if (this.objekti001 == null || this.objekti001.Count == 0)
                {
                    // Datum01 uses the pattern dd.MM.yyyy. with a trailing dot, so day 5 of month
                    // 3 starts with 05.03. and ends with the four-digit year and a dot.
                    if (Main.Vrsta01 != Main.Vrsta.Sve)
                    {
                        this.objekti01 = this.service.GetDispozicije01(Main.Mjesto01, this.objekt.VrstaDokumenta, this.objekt.PredmetId);

                        foreach (Data01.vw_MainDispozicija item in this.objekti01)
                        {
                            Data01.vw_MainDispozicija01 item01 = new Data01.vw_MainDispozicija01()
                            {
                                Agent = item.Agent,
                                Broj = item.Broj,
                                Broj01 = item.Broj.ToString(),
                                Datum = item.Datum,
                                Datum01 = item.Datum.ToString("dd.MM.yyyy."),
                                DispozicijaId = item.DispozicijaId,
                                DokumentOznaka = item.DokumentOznaka,
                                IMO_Klasa = item.IMO_Klasa,
                                Mjesto01 = item.Mjesto01,
                                MRN = item.MRN,
                                Narucioc = item.Narucioc,
                                NaruciteljId = item.NaruciteljId,
                                OznakaCarinskogPostupka = item.OznakaCarinskogPostupka,
                                OznakaPrethodnogCarinskogPostupka = item.OznakaPrethodnogCarinskogPostupka,
                                Platitelj = item.Platitelj,
                                PredmetBroj = item.PredmetBroj,
                                PredmetId = item.PredmetId,
                                PredmetOpis = item.PredmetOpis,
                                RedniBroj = item.RedniBroj,
                                SmjerRobe = item.SmjerRobe,
                                StatusDokumentaId = item.StatusDokumentaId,
                                VrstaDokumenta = item.VrstaDokumenta,
                                TipDokumentaOznaka = item.TipDokumentaOznaka
                            };

                            this.objekti001.Add(item01);
                        }
                    }

                    // The current record is excluded by id so that it does not list itself.
                    List<Data01.vw_MainDispozicija> item1 = this.objekti.Where(n => n.PredmetId == this.objekt.PredmetId && !(n.DispozicijaId == this.objekt.DispozicijaId)).ToList();

                    foreach (Data01.vw_MainDispozicija item in item1)
                    {
                        Data01.vw_MainDispozicija01 item01 = new Data01.vw_MainDispozicija01()
                                {
                                    Agent = item.Agent,
                                    Broj = item.Broj,
                                    Broj01 = item.Broj.ToString(),
                                    Datum = item.Datum,
                                    Datum01 = item.Datum.ToString("dd.MM.yyyy."),
                                    DispozicijaId = item.DispozicijaId,
                                    DokumentOznaka = item.DokumentOznaka,
                                    IMO_Klasa = item.IMO_Klasa,
                                    Mjesto01 = item.Mjesto01,
                                    MRN = item.MRN,
                                    Narucioc = item.Narucioc,
                                    NaruciteljId = item.NaruciteljId,
                                    OznakaCarinskogPostupka = item.OznakaCarinskogPostupka,
                                    OznakaPrethodnogCarinskogPostupka = item.OznakaPrethodnogCarinskogPostupka,
                                    Platitelj = item.Platitelj,
                                    PredmetBroj = item.PredmetBroj,
                                    PredmetId = item.PredmetId,
                                    PredmetOpis = item.PredmetOpis,
                                    RedniBroj = item.RedniBroj,
                                    SmjerRobe = item.SmjerRobe,
                                    StatusDokumentaId = item.StatusDokumentaId,
                                    VrstaDokumenta = item.VrstaDokumenta,
                                    TipDokumentaOznaka = item.TipDokumentaOznaka
                                };

                        this.objekti001.Add(item01);
                    }

                    // Rows are sorted by document mark and then by number. The loop below then
                    // overwrites RedniBroj with 1., 2., 3. in that order, replacing any RedniBroj
                    // copied from the source rows.
                    this.objekti001 = this.objekti001.OrderBy(n => n.DokumentOznaka).ThenBy(n => n.Broj).ToList();

                    int count = 1;
                    foreach (Data01.vw_MainDispozicija01 item in this.objekti001)
                    {
                        item.RedniBroj = count.ToString() + ".";
                        count++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the error text is returned. The partly filled lists stay in the fields, but
                // the completed handler does not open the dialog.
                error = PomocniLibrary.Pomocna.Error(ex, "veza na dispoziciju", "0x545");
                e.Result = error;
            }
        }

        private void btnTicanje_MoveNext(object sender, RoutedEventArgs e)
        {
            btnBrodar.Focus();
        }

        /// <summary>
        /// Picking a ticanje fills the shipowner picker and the ship name from it, when those
        /// values exist. Existing entries are kept when the ticanje has none.
        /// </summary>
        private void btnTicanje_Change(object sender, RoutedEventArgs e)
        {
            if (this.btnTicanje.SelectedItem != null)
            {
                Data01.vw_Ticanje item = kompanije001.FirstOrDefault(n => n.TicanjeId == this.btnTicanje.SelectedItem.TicanjeId);

                if (item != null)
                {
                    if (item.BrodarId.HasValue)
                        BindKompanija(item.BrodarId.Value, btnBrodar);

                    if (!String.IsNullOrEmpty(item.Brod))
                        this.txtBrod.Text = item.Brod;
                }
            }
        }
        #endregion

        #region btnDrzava_Promjena, btnDrzava_MoveNext

        /// <summary>
        /// Shared by the from, to and via pairs. Clearing the country empties the place picker;
        /// choosing a country loads its places sorted by Naziv. Empty runs before the new Source is
        /// set, so a place from the previous country cannot stay selected.
        /// </summary>
        private void DrzavaChange(myCountryButton btnCountry, myMjestoButton btnMjesto)
        {
            if (btnCountry.SelectedItem == null)
            {
                btnMjesto.Empty();
                btnMjesto.Source = null;
            }
            else
            {
                List<Data01.Mjesto> mjesta = this.mjesta.Where(p => p.DrzavaId == btnCountry.SelectedItem.DrzavaId).OrderBy(n => n.Naziv).ToList();
                btnMjesto.Empty();
                btnMjesto.Source = mjesta;
            }
        }

        private void btnIzDrzava_Promjena(object sender, RoutedEventArgs e)
        {
            DrzavaChange(btnIzDrzava, btnIzMjesto);
        }

        private void btnZaDrzava_Promjena(object sender, RoutedEventArgs e)
        {
            DrzavaChange(btnZaDrzava, btnZaMjesto);
        }

        private void btnViaDrzava_Promjena(object sender, RoutedEventArgs e)
        {
            DrzavaChange(btnViaDrzava, btnViaMjesto);
        }

        /// <summary>
        /// Shows the contract picker only when the selected payer has a contract valid today: a
        /// start date on or before today, and either no end or an end not before today's date. The
        /// end is compared without .Date, so an end at midnight of today still counts. Any change
        /// empties the contract selection first.
        /// </summary>
        private void btnPlatitelj_Promjena(object sender, RoutedEventArgs e)
        {
            if (btnPlatitelj.SelectedItem == null)
            {
                tbUgovor.Visibility = System.Windows.Visibility.Hidden;
                btnKompanija01.Visibility = System.Windows.Visibility.Hidden;
                btnKompanija01.Empty();
                btnKompanija01.Source = null;
            }
            else
            {
                var query = from n in kompanije01
                            where (n.PartnerId == btnPlatitelj.SelectedItem.PartnerId && DateTime.Now.Date >= n.DatumPocetni.Date && (!n.DatumZavrsni.HasValue || DateTime.Now.Date <= n.DatumZavrsni.Value))
                            orderby n.Broj
                            select n;

                List<Data01.Ugovor> query01 = query.ToList();

                if (query01 != null && query01.Count > 0)
                {
                    tbUgovor.Visibility = System.Windows.Visibility.Visible;
                    btnKompanija01.Visibility = System.Windows.Visibility.Visible;
                    btnKompanija01.Empty();
                    btnKompanija01.Source = query01;
                }
                else
                {
                    tbUgovor.Visibility = System.Windows.Visibility.Hidden;
                    btnKompanija01.Visibility = System.Windows.Visibility.Hidden;
                    btnKompanija01.Empty();
                    btnKompanija01.Source = null;
                }
            }
        }

        /// <summary>
        /// Nivo2 choices follow the chosen Nivo1, sorted by Naziv. Clearing Nivo1 removes them and
        /// any Nivo2 selection.
        /// </summary>
        private void btnNivo1_Promjena(object sender, RoutedEventArgs e)
        {
            if (btnNivo1.SelectedItem == null)
            {
                btnNivo2.Empty();
                btnNivo2.Source = null;
            }
            else
            {
                List<Data01.Nivo2> nivo2 = this.nivo2.Where(p => p.Nivo1Id == btnNivo1.SelectedItem.Nivo1Id).OrderBy(n => n.Naziv).ToList();
                btnNivo2.Empty();
                btnNivo2.Source = nivo2;
            }
        }
        #endregion

        #region btnDrzava_MoveNext

        /// <summary>
        /// Keyboard entry follows these focus chains: IzDrzava, IzMjesto, ZaDrzava, ZaMjesto,
        /// ViaDrzava, ViaMjesto, Usluga, Roba01, Teretnica; Nivo1, Nivo2, Narucitelj, Platitelj,
        /// Ponuda; Kompanija01, Agent, PozicijskaMapa; Ticanje, Brodar, Brod; and Predmet, then the
        /// status combo. Changing the form layout means updating these targets.
        /// </summary>
        private void btnIzDrzava_MoveNext(object sender, RoutedEventArgs e)
        {
            btnIzMjesto.Focus();
        }

        private void btnZaDrzava_MoveNext(object sender, RoutedEventArgs e)
        {
            btnZaMjesto.Focus();
        }

        private void btnViaDrzava_MoveNext(object sender, RoutedEventArgs e)
        {
            btnViaMjesto.Focus();
        }

        private void btnIzMjesto_MoveNext(object sender, RoutedEventArgs e)
        {
            btnZaDrzava.Focus();
        }

        private void btnZaMjesto_MoveNext(object sender, RoutedEventArgs e)
        {
            btnViaDrzava.Focus();
        }

        private void btnViaMjesto_MoveNext(object sender, RoutedEventArgs e)
        {
            btnUsluga.Focus();
        }

        private void btnUsluga_MoveNext(object sender, RoutedEventArgs e)
        {
            btnRoba01.Focus();
        }

        private void btnRoba01_MoveNext(object sender, RoutedEventArgs e)
        {
            txtTeretnica.Focus();
        }

        private void btnAgent_MoveNext(object sender, RoutedEventArgs e)
        {
            txtPozicijskaMapa.Focus();
        }

        private void btnBrodar_MoveNext(object sender, RoutedEventArgs e)
        {
            txtBrod.Focus();
        }

        private void btnNivo1_MoveNext(object sender, RoutedEventArgs e)
        {
            btnNivo2.Focus();
        }

        private void btnNivo2_MoveNext(object sender, RoutedEventArgs e)
        {
            btnNarucitelj.Focus();
        }

        private void btnNarucitelj_MoveNext(object sender, RoutedEventArgs e)
        {
            btnPlatitelj.Focus();
        }

        private void btnPlatitelj_MoveNext(object sender, RoutedEventArgs e)
        {
            txtPonuda.Focus();
        }

        private void btnKompanija01_MoveNext(object sender, RoutedEventArgs e)
        {
            btnAgent.Focus();
        }
        #endregion

        #region BusyWindow

        #region StoryBoard_Completed
        /// <summary>
        /// The first animation has ended. If the worker has already succeeded (canRunUspjeh), the
        /// success step starts now; otherwise bw_RunWorkerCompleted starts it when the worker ends.
        /// </summary>
        void StoryBoard_Completed(object sender, EventArgs e)
        {
            busyWindow.Storyboard1End = true;

            if (this.canRunUspjeh)
            {
                this.canRunUspjeh = false;
                busyWindow.Uspjeh();
            }
        }
        #endregion

        #region StoryBoard2_Completed
        /// <summary>
        /// Final step of every bw operation, run when StoryBoard2 completes. It hides the busy
        /// window, restores the cursor and buttons, and then applies the result of whichever flag
        /// pair is fully set. Only one branch can match, because each starter clears the other
        /// request flags.
        /// </summary>
        void StoryBoard2_Completed(object sender, EventArgs e)
        {
            busyWindow.Visibility = System.Windows.Visibility.Hidden;
            this.Cursor = Cursors.Arrow;
            btnSave.IsEnabled = true;
            btnZatvori.IsEnabled = true;

            if (delete001 && delete)
            {
                // After a delete the record leaves the shared lists, objekt becomes null and empty
                // is set, so a later BeforeChange lets the user leave without a prompt.
                objekti = objekti.Where(n => !(n.DispozicijaId == dispozicijaId)).ToList();
                objektiKnt = objektiKnt.Where(n => !(n.DispozicijaId == dispozicijaId)).ToList();
                objekt = null;
                empty = true;

                if (Delete0001 != null)
                    Delete0001(dispozicijaId, new EventArgs());
            }
            else if (save001 && save)
            {
                // The button caption is the state that btnZatvori_Click reads, so it is refreshed
                // from the saved status: a closed status offers reopening, and any other status
                // offers closing.
                Data01.StatusDokumenta item00 = this.statusi.FirstOrDefault(n => n.StatusDokumentaId == this.objekt.StatusDokumentaId);

                if (item00 != null)
                {
                    if (item00.Zatvorena)
                        this.btnZatvori.Content = "Otvori dispoziciju";
                    else
                        this.btnZatvori.Content = "Zatvori dispoziciju";
                }
                // Updates the caption of btnDispozicija on the main window's current Otpremnica001
                // view with the place, document and predmet. If the main window is not a Window1,
                // its window is not an Otpremnica001, or no predmet is selected, the exception is
                // swallowed and the save still counts as done.
                try
                {
                    ((((System.Windows.Application.Current.MainWindow as Window1).window) as Otpremnica001).btnDispozicija).Content = this.objekt.Mjesto01Opis + "\r\nDokument: " + this.objekt.DokumentOznaka + " - " + this.objekt.DokumentOpis + "\r\nPredmet: " + btnPredmet.SelectedItem.Broj + " - " + btnPredmet.SelectedItem.Opis;
                }
                catch { }
            }
            else if (open001 && open)
            {
                // The server has reopened the record, so the first status marked Otvorena goes
                // into both the combo and objekt, and the record is marked in progress for the
                // current user.
                Data01.StatusDokumenta item = this.statusi.FirstOrDefault(n => n.Otvorena);

                if (item != null)
                {
                    this.cmbStatus.SelectedValue = item.StatusDokumentaId;
                    this.objekt.StatusDokumentaId = item.StatusDokumentaId;
                }
                this.btnZatvori.Content = "Zatvori dispoziciju";

                this.service.SetURadu(this.objekt.DispozicijaId, true, Main.Korisnik.KorisnikId);
            }
            else if (copy001 && copy)
            {
                ((System.Windows.Application.Current.MainWindow as Window1)).LoadObjekt(this.objektId01, null, this.objekti, this.objektiKnt, this.predmeti, this.dokumenti, _vrstaDisp);
            }
        }
        #endregion

        #endregion

        #region MyLoad
        /// <summary>
        /// Fetches everything MyBind needs. It returns true at once when already bound, and false
        /// with the exception message in error on any failure. If the record is still null after
        /// service.Get, the dokument lookup below throws and is reported the same way. The
        /// per-record lists and the holder copies are filled only for an existing record.
        /// </summary>
        public bool MyLoad(ref string error)
        {
            if (this.Binded)
                return true;

            try
            {
                if (objekt == null)
                {
                    objekt = this.service.Get(this.dispozicijaId);

                    if (objekt != null)
                    {
                        this.dokumentId = objekt.DokumentId;
                        this.broj = objekt.Broj;
                        this.godina = objekt.Datum.Year;
                    }
                }

                // Users passing Main.IsRadnik001 mark an open, saved record as in progress for
                // themselves. SetNijeURadu clears the mark when they leave.
                if (objekt != null && objekt.DispozicijaId > 0 && Main.IsRadnik001(true) && !objekt.Zatvorena)
                    this.service.SetURadu(this.objekt.DispozicijaId, true, Main.Korisnik.KorisnikId);

                // roba001 becomes false when the record's document type, compared in upper case,
                // is not RB. A missing dokument leaves it true.
                Data01.vw_Dokument item = dokument_service.Get01(this.objekt.DokumentId);

                if (item != null)
                {
                    if (item.TipDokumenta.ToUpper() != "RB")
                        roba001 = false;
                }

                this.roba01 = this.roba_service01.GetAll().ToList();
                this.statusi = this.status_service.GetAll().ToList();
                // A blank status with id 0 and Zatvorena false goes first, so the combo can show
                // no status. Zatvorena() treats that row as open.
                this.statusi.Insert(0, new Data01.StatusDokumenta { StatusDokumentaId = 0, Opis = "", Oznaka = "", Zatvorena = false });
                this.korisnici = this.korisnik_service.GetKorisniciPoslovnogSubjekta().ToList();
                // Likewise, a blank user with id 0 and no name heads the user list.
                this.korisnici.Insert(0, new Data01.vw_Korisnik { KorisnikId = 0, prezime_ime = "" });
                this.kompanije01 = this.kompanija_service01.GetAll().ToList();
                this.kompanije001 = this.kompanija001_service.GetAll().ToList();
                this.countries = this.objekt_service.GetAll().ToList();
                this.mjesta = this.mjesto_service.GetAll().ToList();
                this.nivo1 = this.nivo1_service.GetAll().ToList();
                this.nivo2 = this.nivo2_service.GetAll().ToList();
                this.kompanije = this.kompanija_service.GetAll().ToList();
                this.pakiranja = this.pakiranja_service.GetAll().ToList();

                if (objekt != null)
                {
                    // Goods, containers, goods per container and attachments depend on an existing
                    // record id, so they load only inside this check.
                    robe = this.roba_service.Get(objekt.DispozicijaId, roba001).ToList();
                    knts = this.knt_service.Get(objekt.DispozicijaId);
                    robe01 = this.robe_service01.Get(objekt.DispozicijaId).ToList();
                    prilog01 = this.prilog_service01.Get(objekt.DispozicijaId).ToList();
                    GetCarina();
                    GetKomentar();
                    GetUsluga01();
                    GetObjekt01();
                }

                jediniceMjere = this.pakiranjeJmjService.GetAll().ToList();
                statusi_robe = this.statusRobeService.GetAll().ToList();
                stanja = this.stanje_service.GetAll().ToList();

                tipovi = this.tip_service.GetAll().ToList();
                prilog001 = this.prilog_service.GetAll().ToList();
                usluga001 = this.usluga_service.GetAll().ToList();
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }

            return true;
        }
        #endregion

        #region GetCarina, GetKomentar, GetUsluga01, GetObjekt01

        private void GetCarina()
        {
        }

        /// <summary>
        /// GetKomentar, GetUsluga01 and GetObjekt01 copy groups of objekt's fields into holder
        /// objects. The comment and extra-service holders go to their dialogs; objekt01 goes to
        /// Objekt001. All three dereference objekt, which MyLoad checks before calling them.
        /// </summary>
        private void GetKomentar()
        {
            this.komentar01.DispozicijaId = objekt.DispozicijaId;
            this.komentar01.Komentar1 = objekt.KomentarNarucitelja;
            this.komentar01.Komentar2 = objekt.KomentarLuke;
        }

        private void GetUsluga01()
        {
            this.usluga01.DispozicijaId = objekt.DispozicijaId;
            this.usluga01.DodatnaUsluga1Id = objekt.DodatnaUsluga1Id;
            this.usluga01.DodatnaUsluga2Id = objekt.DodatnaUsluga2Id;
            this.usluga01.DodatnaUsluga3Id = objekt.DodatnaUsluga3Id;
        }

        private void GetObjekt01()
        {
            this.objekt01.DispozicijaId = objekt.DispozicijaId;
            this.objekt01.VeznaDispozicija1Id = objekt.VeznaDispozicija1Id;
            this.objekt01.VeznaDispozicija1DokumentBroj = objekt.VeznaDispozicija1DokumentBroj;
            this.objekt01.VeznaDispozicija1DokumentOznaka = objekt.VeznaDispozicija1DokumentOznaka;
        }
        #endregion

        #region MyBind
        /// <summary>
        /// Copies objekt and the loaded lists into the controls, then sets Binded. Order matters:
        /// btnNivo1, btnPlatitelj and the country buttons are set before their dependants, because
        /// their change handlers supply btnNivo2's choices, the contract picker's visibility and
        /// the place lists that later selections rely on. MyLoad must have succeeded first, since
        /// objekt is dereferenced at once.
        /// </summary>
        public void MyBind()
        {
            if (this.Binded)
                return;

            #region BindObject
            // If VrstaPrometa matches none of the three constants, no radio button is checked.
            if (objekt.VrstaPrometa == Main.Pomorski)
            {
                this.rbPomorski.IsChecked = true;
            }
            else if (objekt.VrstaPrometa == Main.Cestovni)
            {
                this.rbCestovni.IsChecked = true;
            }
            else if (objekt.VrstaPrometa == Main.Zeljeznicki)
            {
                this.rbZeljeznicki.IsChecked = true;
            }

            #region Predmet
            this.btnPredmet.Source = predmeti;
            Data01.vw_Predmet item000 = predmeti.FirstOrDefault(n => n.PredmetId == objekt.PredmetId);
            if (item000 != null)
                this.btnPredmet.SelectedItem = item000;
            #endregion

            #region Status
            this.cmbStatus.ItemsSource = statusi;
            this.cmbStatus.DisplayMemberPath = "Opis";
            this.cmbStatus.SelectedValuePath = "StatusDokumentaId";
            this.cmbStatus.SelectedValue = objekt.StatusDokumentaId;
            #endregion

            #region Korisnik
            // The user combo shows prezime_ime and holds KorisnikId, so the value 0 selects the
            // blank row added in MyLoad.
            this.txtKorisnik.ItemsSource = korisnici;
            this.txtKorisnik.DisplayMemberPath = "prezime_ime";
            this.txtKorisnik.SelectedValuePath = "KorisnikId";
            this.txtKorisnik.SelectedValue = objekt.KorisnikId.ToInt();
            #endregion

            #region Kontrolnik
            this.txtKontrolnik.Text = objekt.Kontrolnik;
            this.txtKontrolnikDatum.SelectedDate = objekt.KontrolnikDatum;
            #endregion

            #region OznakaPostupka
            this.txtOznakaCarinskog.Text = objekt.OznakaCarinskogPostupka;
            this.txtOznakaPreth.Text = objekt.OznakaPrethodnogCarinskogPostupka;
            #endregion

            #region Zatvorena
            // A closed status switches the close button to its reopen caption; otherwise the
            // caption is left as it is.
            Data01.StatusDokumenta item02 = this.statusi.FirstOrDefault(m => m.StatusDokumentaId == objekt.StatusDokumentaId);
            if (item02 != null && item02.Zatvorena)
                this.btnZatvori.Content = "Otvori dispoziciju";
            #endregion Zatvorena

            #region RobaKontejneri
            if (roba001)
            {
                this.btnKontejneri.Visibility = Visibility.Hidden;
                this.btnPrint01.Visibility = Visibility.Hidden;
            }
            else
            {
                this.btnKontejneri.Visibility = Visibility.Visible;
                this.btnPrint01.Visibility = Visibility.Visible;
            }
            #endregion

            this.txtDokument.Text = objekt.VrstaDokumenta;
            this.txtDokumentBroj.Text = objekt.Broj.ToString();

            if (!String.IsNullOrEmpty(objekt.OznakaCarinskogPostupka))
                txtOznakaCarinskog.Text = objekt.OznakaCarinskogPostupka.ToString();

            // The time picker holds a DateTime, so the stored date is combined with the stored
            // hours and minutes and the seconds are dropped. A stored time of 14:35:20 shows as
            // 14:35.
            DateTime date = new DateTime(objekt.Datum.Year, objekt.Datum.Month, objekt.Datum.Day, objekt.Vrijeme.Hours, objekt.Vrijeme.Minutes, 0);
            this.dateDatum.SelectedDate = objekt.Datum;
            this.timeVrijeme.Value = date;
            this.txtPhone.Text = objekt.Phone;
            this.txtKorisnik01.Text = objekt.Korisnik01;
            this.txtPhone01.Text = objekt.Phone01;
            this.txtPozicijskaMapa.Text = objekt.PozicijskaMapa;
            this.txtBrod.Text = objekt.Brod;
            this.txtRegOznaka.Text = objekt.RegOznaka_CIM;
            this.txtExBrod.Text = objekt.ExBrod;
            this.txtTeretnica.Text = objekt.Teretnica;
            this.txtBooking.Text = objekt.Booking;
            this.txtIMOKlasa.Text = objekt.IMO_Klasa;
            this.txtTemperatura.Text = objekt.Temperatura;

            this.btnRoba01.Source = this.roba01;
            if (objekt.SmjerRobeId.HasValue)
            {
                Data01.SmjerRobe item = roba01.Where(n => n.SmjerRobeId == objekt.SmjerRobeId.Value).FirstOrDefault();
                this.btnRoba01.SelectedItem = item;
            }

            this.btnNivo1.Source = nivo1;

            if (objekt.Nivo1Id.HasValue)
            {
                Data01.Nivo1 item = nivo1.Where(n => n.Nivo1Id == objekt.Nivo1Id).FirstOrDefault();
                this.btnNivo1.SelectedItem = item;
            }

            // Nivo2 is selected only when btnNivo2 already has a Source, which btnNivo1_Promjena
            // sets from the chosen Nivo1.
            if (objekt.Nivo2Id.HasValue && this.btnNivo2.Source != null)
            {
                Data01.Nivo2 item = nivo2.Where(n => n.Nivo2Id == objekt.Nivo2Id).FirstOrDefault();
                this.btnNivo2.SelectedItem = item;
            }

            this.btnNarucitelj.Source = kompanije;
            this.btnPlatitelj.Source = kompanije;
            this.btnAgent.Source = kompanije;
            this.btnTicanje.Source = this.kompanije001;
            this.btnBrodar.Source = kompanije;

            bool _set = false;

            // The predmet's partner becomes the fixed orderer unless the record already names a
            // different orderer. For example, PredmetPartnerId 7 with NaruciteljId 0 or 7 binds
            // partner 7 and disables the picker, while NaruciteljId 9 binds partner 9 and leaves
            // the picker enabled.
            if (objekt.PredmetPartnerId.HasValue)
            {
                if (!(objekt.NaruciteljId > 0 && objekt.NaruciteljId != objekt.PredmetPartnerId.Value))
                {
                    BindKompanija(objekt.PredmetPartnerId.Value, btnNarucitelj);
                    btnNarucitelj.IsEnabled = false;
                    _set = true;
                }
            }

            if (!_set)
                BindKompanija(objekt.NaruciteljId, btnNarucitelj);

            BindKompanija(objekt.PlatiteljId, btnPlatitelj);

            this.txtPonuda.Text = objekt.Ponuda;

            // Whether the contract picker is visible was decided by btnPlatitelj_Promjena when the
            // payer was bound above. A stored UgovorId is shown only in that case.
            if (this.btnKompanija01.Visibility == System.Windows.Visibility.Visible)
            {
                if (objekt.UgovorId.HasValue)
                {
                    Data01.Ugovor item40 = kompanije01.Where(n => n.UgovorId == objekt.UgovorId).FirstOrDefault();
                    this.btnKompanija01.SelectedItem = item40;
                }
                else
                    this.btnKompanija01.Empty();
            }
            else
                this.btnKompanija01.Empty();

            if (objekt.AgentId.HasValue)
                BindKompanija(objekt.AgentId.Value, btnAgent);

            if (objekt.TicanjeId.HasValue)
            {
                Data01.vw_Ticanje item = this.kompanije001.Where(n => n.TicanjeId == objekt.TicanjeId).FirstOrDefault();
                this.btnTicanje.SelectedItem = item;
            }

            if (objekt.BrodarId.HasValue)
                BindKompanija(objekt.BrodarId.Value, btnBrodar);

            this.btnIzDrzava.Source = this.countries;
            this.btnZaDrzava.Source = this.countries;
            this.btnViaDrzava.Source = this.countries;

            // From and to places are required fields and are bound directly; the via place is
            // bound only when set.
            BindMjesto(objekt.IzMjestoId, btnIzDrzava, btnIzMjesto);
            BindMjesto(objekt.ZaMjestoId, btnZaDrzava, btnZaMjesto);
            if (objekt.ViaMjestoId.HasValue)
                BindMjesto(objekt.ViaMjestoId.Value, btnViaDrzava, btnViaMjesto);

            this.btnUsluga.Source = this.usluga001;
            Data01.Usluga item12 = this.usluga001.Where(n => n.UslugaId == objekt.OsnovnaUslugaId).FirstOrDefault();
            this.btnUsluga.SelectedItem = item12;
            #endregion

            Binded = true;
        }
        #endregion

        #region BindKompanija, BindMjesto
        /// <summary>
        /// Selects the partner with the given id, or clears the selection when no partner matches.
        /// </summary>
        private void BindKompanija(int objektId, myKompanijaButton btnKompanija)
        {
            Data01.vw_Partner item30 = this.kompanije.FirstOrDefault(n => n.PartnerId == objektId);
            btnKompanija.SelectedItem = item30;
        }

        /// <summary>
        /// Selects the place's country first, so that its change handler loads the place list, and
        /// then selects the place only if that list exists. An unknown place or country leaves both
        /// pickers unchanged.
        /// </summary>
        private void BindMjesto(int mjestoId, myCountryButton btnCountry, myMjestoButton btnMjesto)
        {
            Data01.Mjesto item = this.mjesta.Where(n => n.MjestoId == mjestoId).FirstOrDefault();

            if (item != null)
            {
                Data01.Drzava item01 = this.countries.Where(n => n.DrzavaId == item.DrzavaId).FirstOrDefault();

                if (item01 != null)
                {
                    btnCountry.SelectedItem = item01;

                    if (btnMjesto.Source != null)
                        btnMjesto.SelectedItem = item;
                }
            }
        }
        #endregion

        #region Zatvorena
        /// <summary>
        /// Uses the stored objekt.StatusDokumentaId, not the combo, so a status that is chosen but
        /// not yet saved does not count. An unknown id counts as open.
        /// </summary>
        private bool Zatvorena()
        {
            Data01.StatusDokumenta item = statusi.FirstOrDefault(m => m.StatusDokumentaId == objekt.StatusDokumentaId);

            if (item != null && item.Zatvorena)
                return true;

            return false;
        }
        #endregion

        #region IsPredmetZatvoren
        /// <summary>
        /// Returns false when the record's predmet has status Otvoren, and true for any other
        /// status. If the predmet is not in the list, the lookup yields null, the access throws,
        /// and the catch returns false, so a missing predmet is treated as open.
        /// </summary>
        private bool IsPredmetZatvoren()
        {
            try
            {
                if (this.predmeti.FirstOrDefault(m => m.PredmetId == objekt.PredmetId).Status == (int)Main.StatusPredmeta.Otvoren)
                    return false;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region Validacija
        /// <summary>
        /// Returns true only if the stored record is not closed, all required pickers and the date
        /// and time are filled, the number is a positive integer, and, for non-admins and company
        /// users, the status change neither closes nor reopens the record. Each failure shows a
        /// warning. openWindow only changes the wording of the missing-fields message.
        /// </summary>
        private bool Validacija(bool openWindow)
        {
            if (Zatvorena())
            {
                Xceed.Wpf.Toolkit.MessageBox.Show("Ne možete mijenjati zatvorenu dispoziciju", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            string txt = "Potrebno je unijeti ";

            if (openWindow)
                txt = "Potrebno je prvo unijeti ";

            string txt0 = txt;

            if (this.btnPredmet.SelectedItem == null)
                txt += "predmet, ";

            if (PomocniLibrary.MyExtensions.ToNullableInt01(this.cmbStatus.SelectedValue) == null)
                txt += "status ,";
            if (this.dateDatum.SelectedDate == null)
                txt += "datum, ";
            if (this.timeVrijeme.Value == null)
                txt += "vrijeme, ";
            if (this.btnNarucitelj.SelectedItem == null)
                txt += "naručitelja, ";
            if (this.btnPlatitelj.SelectedItem == null)
                txt += "platitelja, ";
            if (this.btnIzMjesto.SelectedItem == null)
                txt += "iz mjesta, ";
            if (this.btnZaMjesto.SelectedItem == null)
                txt += "za mjesto, ";
            if (this.btnUsluga.SelectedItem == null)
                txt += "osnovnu uslugu, ";
            if (this.btnNivo1.SelectedItem == null)
                txt += "nivo 1, ";

            // Each missing field appended its name plus a two-character separator, so the last two
            // characters are cut and a full stop is added. Missing predmet and datum gives the
            // prefix followed by "predmet, datum."
            if (txt != txt0)
            {
                txt = txt.Remove(txt.Length - 2, 2);
                Xceed.Wpf.Toolkit.MessageBox.Show(txt + ".", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Warning);

                return false;
            }

            txt = String.Empty;
            int broj = 0;

            // The number must parse as an int and be above zero: 0 or -3 is rejected as not above
            // zero, and 12a as not a number.
            if (!int.TryParse(this.txtDokumentBroj.Text, out broj))
            {
                txt = "Broj dokumenta mora biti broj.";
            }
            else
            {
                if (broj <= 0)
                {
                    txt = "Broj dokumenta mora biti veći od nule.";
                }
            }

            if (!String.IsNullOrEmpty(txt))
            {
                Xceed.Wpf.Toolkit.MessageBox.Show(txt, "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Warning);

                return false;
            }

            // For users without these rights, a change into a closed status, or away from a closed
            // one, is refused and the combo is reset to the stored status.
            if (!Main.IsAdmin || Main.IsKompanija)
            {
                // The cast is safe here, because the missing-fields check above has already
                // returned when no status is selected.
                int item1 = (int)this.cmbStatus.SelectedValue;
                Data01.StatusDokumenta item = statusi.FirstOrDefault(m => m.StatusDokumentaId == item1);

                if (objekt.StatusDokumentaId != item.StatusDokumentaId && item.Zatvorena)
                {
                    Xceed.Wpf.Toolkit.MessageBox.Show("Nemate prava na zatvaranje dispozicije.", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Warning);
                    cmbStatus.SelectedValue = objekt.StatusDokumentaId;
                    return false;
                }
                else if (objekt.StatusDokumentaId != item.StatusDokumentaId && this.statusi.FirstOrDefault(m => m.StatusDokumentaId == objekt.StatusDokumentaId).Zatvorena)
                {
                    Xceed.Wpf.Toolkit.MessageBox.Show("Nemate prava na ponovno otvaranje dispozicije.", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Warning);
                    cmbStatus.SelectedValue = objekt.StatusDokumentaId;
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region UserControl_Loaded
        /// <summary>
        /// When IsPredmetZatvoren reports the predmet as not open, this disables nearly all editing
        /// controls and the save, delete, copy and close buttons; otherwise it enables them.
        /// txtKorisnik also stays disabled for Radnik users. Several controls are assigned twice,
        /// always with the same value.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            bool value = false;

            if (IsPredmetZatvoren())
                value = false;
            else
                value = true;

            btnPlatitelj.IsEnabled = value;
            btnNivo1.IsEnabled = value;
            btnNivo2.IsEnabled = value;
            btnNarucitelj.IsEnabled = value;
            btnPlatitelj.IsEnabled = value;
            btnKompanija01.IsEnabled = value;
            btnIzDrzava.IsEnabled = value;
            btnIzMjesto.IsEnabled = value;
            btnZaDrzava.IsEnabled = value;
            btnZaMjesto.IsEnabled = value;
            btnViaDrzava.IsEnabled = value;
            btnViaMjesto.IsEnabled = value;
            btnAgent.IsEnabled = value;
            btnBrodar.IsEnabled = value;
            btnUsluga.IsEnabled = value;
            btnRoba01.IsEnabled = value;
            btnTicanje.IsEnabled = value;
            btnIzDrzava.IsEnabled = value;
            btnZaDrzava.IsEnabled = value;
            btnViaDrzava.IsEnabled = value;
            txtBrod.IsEnabled = value;
            txtDokument.IsEnabled = value;
            txtExBrod.IsEnabled = value;
            txtIMOKlasa.IsEnabled = value;
            txtKorisnik.IsEnabled = value && !Main.IsRadnik;
            txtKorisnik01.IsEnabled = value;
            txtPhone.IsEnabled = value;
            txtPhone01.IsEnabled = value;
            txtPonuda.IsEnabled = value;
            txtPozicijskaMapa.IsEnabled = value;
            txtPredmet.IsEnabled = value;
            txtRegOznaka.IsEnabled = value;
            txtTemperatura.IsEnabled = value;
            txtTeretnica.IsEnabled = value;
            txtBooking.IsEnabled = value;
            dateDatum.IsEnabled = value;
            btnDelete.IsEnabled = value;
            btnCopy.IsEnabled = value;
            btnBrodar.IsEnabled = value;
            btnAgent.IsEnabled = value;
            btnDodatneUsluge.IsEnabled = value;
            btnZatvori.IsEnabled = value;
            btnViaMjesto.IsEnabled = value;
            btnDodatneUsluge.IsEnabled = value;
            btnViaDrzava.IsEnabled = value;
            rbCestovni.IsEnabled = value;
            rbPomorski.IsEnabled = value;
            rbZeljeznicki.IsEnabled = value;
            btnSave.IsEnabled = value;
            btnDelete.IsEnabled = value;
            timeVrijeme.IsEnabled = value;
        }
        #endregion

        #region btnDodatneUsluge_Click
        /// <summary>
        /// Every child dialog uses the same guard. A never-saved record (DispozicijaId 0) is saved
        /// first with the "before opening" message wording, and the dialog opens only if that save
        /// succeeds, because the dialogs work from the record's id. Each dialog receives
        /// Zatvorena().
        /// </summary>
        private void btnDodatneUsluge_Click(object sender, RoutedEventArgs e)
        {
            if (objekt.DispozicijaId == 0 && !Save01(true))
                return;

            Usluga001 usluga001 = new Usluga001(objekt, usluga01, this.usluga001, Zatvorena());
            usluga001.ShowDialog();
        }
        #endregion

        #region btnVezneDispozicije_Click
        /// <summary>
        /// Loads related records on bw01 while the busy window is shown. bw01_RunWorkerCompleted
        /// hides the window and opens Objekt001.
        /// </summary>
        private void btnVezneDispozicije_Click(object sender, RoutedEventArgs e)
        {
            if (objekt.DispozicijaId == 0 && !Save01(true))
                return;

            busyWindow.Visibility = System.Windows.Visibility.Visible;
            busyWindow.Text = "Učitavam dispozicije...";
            busyWindow.Text01 = "Učitavanje dispozicija uspješno.";
            this.btnVezneDispozicije.IsEnabled = false;
            this.Cursor = Cursors.Wait;

            bw01.RunWorkerAsync();
            busyWindow.ShowDialog();
        }
        #endregion

        #region btnRoba_Click
        /// <summary>
        /// Goods are reloaded before the dialog opens and read back from it afterwards, together
        /// with its unit list, so later prints and dialogs reuse what the user edited.
        /// </summary>
        private void btnRoba_Click(object sender, RoutedEventArgs e)
        {
            if (objekt.DispozicijaId == 0 && !Save01(true))
                return;

            this.robe = this.roba_service.Get(this.objekt.DispozicijaId, this.roba001).ToList();

            Roba01 roba001 = new Roba01(this.objekt.DispozicijaId, this.roba001, this.robe, this.statusi_robe, this.pakiranja, this.jediniceMjere, Zatvorena());
            roba001.ShowDialog();

            this.robe = roba001.Objekti;
            jediniceMjere = roba001.jedinice_mjere;
        }
        #endregion

        #region btnKontejneri_Click
        /// <summary>
        /// Reloads goods, goods per container and containers, so the container dialog starts from
        /// the server's state.
        /// </summary>
        private void btnKontejneri_Click(object sender, RoutedEventArgs e)
        {
            if (objekt.DispozicijaId == 0 && !Save01(true))
                return;

            this.robe = this.roba_service.Get(this.objekt.DispozicijaId, this.roba001).ToList();
            this.robe01 = this.robe_service01.Get(this.objekt.DispozicijaId).ToList();
            this.knts = this.knt_service.Get(this.objekt.DispozicijaId).ToList();

            Knt01 kn001 = new Knt01(this.objekt.DispozicijaId, this.knts, this.stanja, this.tipovi, this.robe, this.robe01, Zatvorena());
            kn001.ShowDialog();
        }
        #endregion

        #region btnPrilozi_Click
        private void btnPrilozi_Click(object sender, RoutedEventArgs e)
        {
            if (objekt.DispozicijaId == 0 && !Save01(true))
                return;

            Prilog001 prilog001 = new Prilog001(this.objekt.DispozicijaId, this.objekt.VrstaDokumenta, this.prilog01, this.prilog001, Zatvorena());
            prilog001.ShowDialog();
        }
        #endregion

        #region btnCarinskiPostupak_Click
        private void btnCarinskiPostupak_Click(object sender, RoutedEventArgs e)
        {
            if (objekt.DispozicijaId == 0)
            {
                Save01(true);
                return;
            }
        }
        #endregion

        #region btnKomentari_Click
        private void btnKomentari_Click(object sender, RoutedEventArgs e)
        {
            if (objekt.DispozicijaId == 0 && !Save01(true))
                return;

            Komentar01 kom01 = new Komentar01(objekt, komentar01, Zatvorena());
            kom01.ShowDialog();
        }
        #endregion

        #region btnPrethCarinskiPostupak_Click
        private void PrethbtnCarinskiPostupak_Click(object sender, RoutedEventArgs e)
        {
        }
        #endregion

        #region RadioButton
        /// <summary>
        /// Sea traffic hides the registration field; road and rail show it under different labels.
        /// tbRegOznaka can be null if the event fires before that element exists, and the handler
        /// then does nothing.
        /// </summary>
        private void rbPomorski_Checked(object sender, RoutedEventArgs e)
        {
            if (tbRegOznaka != null)
            {
                tbRegOznaka.Visibility = Visibility.Hidden;
                this.txtRegOznaka.Visibility = Visibility.Hidden;
            }
        }

        private void rbCestovni_Checked(object sender, RoutedEventArgs e)
        {
            if (tbRegOznaka != null)
            {
                tbRegOznaka.Visibility = System.Windows.Visibility.Visible;
                this.txtRegOznaka.Visibility = System.Windows.Visibility.Visible;
                tbRegOznaka.Text = "Reg. oznaka:";
            }
        }

        private void rbZeljeznicki_Checked(object sender, RoutedEventArgs e)
        {
            if (tbRegOznaka != null)
            {
                tbRegOznaka.Visibility = Visibility.Visible;
                this.txtRegOznaka.Visibility = Visibility.Visible;
                tbRegOznaka.Text = "CIM:";
            }
        }
        #endregion

        #region btnSave_Click
        /// <summary>
        /// Saves only when Main.IsRadnik01 allows it. Exceptions from validation or from starting
        /// the save are shown in a message box rather than thrown.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(false))
                return;

            try
            {
                Save01(false);
            }
            catch (Exception ex)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region Save/Open
        /// <summary>
        /// Validates, copies the form into objekt with SaveObject, and runs Save on the worker
        /// behind the busy window. save is cleared first and set by bw_DoWork only on success, and
        /// its value is returned once ShowDialog returns. That return value is how BeforeChange,
        /// the child-dialog buttons, print and copy learn whether the save worked. objekt is
        /// changed before the server call, so after a failed save it holds the form's values.
        /// </summary>
        private bool Save01(bool openWindow)
        {
            if (!Validacija(openWindow))
                return false;

            busyWindow.Visibility = System.Windows.Visibility.Visible;
            busyWindow.Text = "Uspješno spremanje dispozicije.";
            busyWindow.Text01 = "Spremam dispoziciju...";

            SaveObject();

            btnSave.IsEnabled = false;
            this.Cursor = Cursors.Wait;

            save = false;
            save001 = true;
            open001 = false;
            delete001 = false;
            copy001 = false;

            busyWindow.Begin();
            bw.RunWorkerAsync();
            busyWindow.ShowDialog();

            return this.save;
        }

        /// <summary>
        /// Follows the same pattern as Save01 for reopening a closed record, but without validation
        /// or SaveObject. btnZatvori_Click ignores the returned flag, and StoryBoard2_Completed
        /// applies the result.
        /// </summary>
        private bool Otvori()
        {
            busyWindow.Visibility = System.Windows.Visibility.Visible;
            busyWindow.Text = "Uspješno otvaranje dispozicije.";
            busyWindow.Text01 = "Otvaram dispoziciju...";
            btnZatvori.IsEnabled = false;
            this.Cursor = Cursors.Wait;

            this.open = false;
            this.save001 = false;
            this.delete001 = false;
            this.open001 = true;
            this.copy001 = false;

            busyWindow.Begin();
            bw.RunWorkerAsync();
            busyWindow.ShowDialog();

            return open;
        }
        #endregion

        #region SaveObject
        /// <summary>
        /// Copies every control into objekt. Required fields (predmet, from and to place, orderer,
        /// service) are assigned only when selected and otherwise keep their old values; Validacija
        /// runs first and demands them. Optional pickers write null when nothing is selected.
        /// </summary>
        private void SaveObject()
        {
            if (this.btnPredmet.SelectedItem != null)
                objekt.PredmetId = this.btnPredmet.SelectedItem.PredmetId;

            objekt.KorisnikId = PomocniLibrary.MyExtensions.ToNullableInt01(this.txtKorisnik.SelectedValue);
            objekt.StatusDokumentaId = (int)this.cmbStatus.SelectedValue;

            if (this.btnAgent.SelectedItem != null)
                objekt.AgentId = this.btnAgent.SelectedItem.PartnerId;
            else
                objekt.AgentId = null;

            objekt.Phone = this.txtPhone.Text.EmptyToNull();
            objekt.Korisnik01 = this.txtKorisnik01.Text.EmptyToNull();
            objekt.Phone01 = this.txtPhone01.Text.EmptyToNull();
            objekt.Booking = this.txtBooking.Text.EmptyToNull();
            objekt.Broj = this.txtDokumentBroj.Text.ToInt01();
            objekt.OznakaPrethodnogCarinskogPostupka = this.txtOznakaPreth.Text;
            objekt.KontrolnikDatum = this.txtKontrolnikDatum.SelectedDate;
            objekt.Kontrolnik = this.txtKontrolnik.Text;
            objekt.OznakaCarinskogPostupka = this.txtOznakaCarinskog.Text;
            // Date and time are stored separately: the date part of the picker, and a TimeSpan of
            // the time picker's hours and minutes with zero seconds.
            objekt.Datum = this.dateDatum.SelectedDate.Value.Date;
            objekt.Vrijeme = new TimeSpan(this.timeVrijeme.Value.Value.Hour, this.timeVrijeme.Value.Value.Minute, 0);

            if (this.btnBrodar.SelectedItem != null)
                objekt.BrodarId = this.btnBrodar.SelectedItem.PartnerId;
            else
                objekt.BrodarId = null;

            objekt.Brod = this.txtBrod.Text.EmptyToNull();


            objekt.ExBrod = this.txtExBrod.Text.EmptyToNull();

            // RegOznaka_CIM is written only for road and rail; for sea traffic the stored value is
            // kept.
            if (rbPomorski.IsChecked.Value)
            {
                objekt.VrstaPrometa = Main.Pomorski;
            }
            else
            {
                if (rbCestovni.IsChecked.Value)
                    objekt.VrstaPrometa = Main.Cestovni;
                else
                    objekt.VrstaPrometa = Main.Zeljeznicki;

                objekt.RegOznaka_CIM = this.txtRegOznaka.Text.EmptyToNull();
            }

            objekt.IMO_Klasa = this.txtIMOKlasa.Text.EmptyToNull();

            if (this.btnRoba01.SelectedItem != null)
                objekt.SmjerRobeId = this.btnRoba01.SelectedItem.SmjerRobeId;
            else
                objekt.SmjerRobeId = null;

            if (this.btnIzMjesto.SelectedItem != null)
                objekt.IzMjestoId = this.btnIzMjesto.SelectedItem.MjestoId;

            objekt.Mjesto01 = Main.Mjesto01;

            if (btnNarucitelj.SelectedItem != null)
                objekt.NaruciteljId = btnNarucitelj.SelectedItem.PartnerId;

            // Nivo2 depends on Nivo1, so having no Nivo1 clears both.
            if (this.btnNivo1.SelectedItem != null)
            {
                objekt.Nivo1Id = this.btnNivo1.SelectedItem.Nivo1Id;

                if (this.btnNivo2.SelectedItem != null)
                    objekt.Nivo2Id = this.btnNivo2.SelectedItem.Nivo2Id;
                else
                    objekt.Nivo2Id = null;
            }
            else
            {
                objekt.Nivo1Id = null;
                objekt.Nivo2Id = null;
            }

            objekt.Ponuda = this.txtPonuda.Text.EmptyToNull();

            if (this.btnUsluga.SelectedItem != null)
                objekt.OsnovnaUslugaId = this.btnUsluga.SelectedItem.UslugaId;

            // The contract is kept only for a selected payer with a visible contract picker,
            // matching the check in IsKompanijaChanged.
            if (this.btnPlatitelj.SelectedItem != null)
            {
                objekt.PlatiteljId = this.btnPlatitelj.SelectedItem.PartnerId;

                if (this.btnKompanija01.Visibility == System.Windows.Visibility.Visible)
                {
                    if (this.btnKompanija01.SelectedItem != null)
                        objekt.UgovorId = this.btnKompanija01.SelectedItem.UgovorId;
                    else
                        objekt.UgovorId = null;
                }
                else
                    objekt.UgovorId = null;
            }
            else
                objekt.UgovorId = null;

            objekt.PozicijskaMapa = this.txtPozicijskaMapa.Text.EmptyToNull();
            objekt.Temperatura = txtTemperatura.Text.EmptyToNull();
            objekt.Teretnica = txtTeretnica.Text.EmptyToNull();

            if (this.btnViaMjesto.SelectedItem != null)
                objekt.ViaMjestoId = this.btnViaMjesto.SelectedItem.MjestoId;
            else
                objekt.ViaMjestoId = null;

            if (this.btnZaMjesto.SelectedItem != null)
                objekt.ZaMjestoId = this.btnZaMjesto.SelectedItem.MjestoId;
        }
        #endregion

        #region Save0
        /// <summary>
        /// Sends objekt to service.Update, passing godina and broj from the last load or save
        /// beside objekt, whose Broj may have changed. brojProsao false gives the duplicate-number
        /// message; otherwise an empty error gets a generic text. On success the id, number and
        /// year fields take the saved values. For example, changing number 15 to 16 sends 15 beside
        /// objekt.Broj 16, and broj then becomes 16.
        /// </summary>
        private bool Save(ref string error)
        {
            bool brojProsao = false;

            try
            {
                if (!service.Update(Main.Korisnik.KorisnikId, this.objekt, godina, this.broj, out brojProsao, ref error))
                {
                    if (!brojProsao)
                        error = "Već postoji dokument sa istim brojem.";
                    else
                        if (String.IsNullOrWhiteSpace(error))
                            error = "Pogreška prilikom spremanja dispozicije.";

                    return false;
                }
                else
                {
                    this.dispozicijaId = objekt.DispozicijaId;
                    this.broj = objekt.Broj;
                    this.godina = objekt.Datum.Year;

                    return true;
                }
            }
            catch (Exception ex)
            {
                error = PomocniLibrary.Pomocna.Error(ex, "dispozicija", "");
                return false;
            }

        }
        #endregion

        #region Open0
        /// <summary>
        /// Asks the server to reopen the record. A false result or an exception becomes error text
        /// for bw_DoWork.
        /// </summary>
        private bool Open(ref string error)
        {
            try
            {
                if (!service.Open(this.objekt.DispozicijaId, Main.Korisnik.KorisnikId))
                {
                    error = "Pogreška prilikom otvaranja dispozicije.";
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }
        #endregion

        #region bw_DoWork
        /// <summary>
        /// Runs on the worker thread and dispatches on the request flag set by the starter. Success
        /// sets the matching result flag; failure puts the error string into e.Result, which
        /// bw_RunWorkerCompleted reads as the failure signal. Save, Open, Delete and Copy each
        /// catch their own exceptions and return them as text.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            string error = string.Empty;

            if (save001)
            {
                if (!Save(ref error))
                {
                    e.Result = error;
                    return;
                }
                else
                {
                    save = true;
                }
            }
            else if (open001)
            {
                if (!Open(ref error))
                {
                    e.Result = error;
                    return;
                }
                else
                    open = true;

                return;
            }
            else if (delete001)
            {
                if (!this.Delete(ref error))
                {
                    e.Result = error;
                    return;
                }
                else
                    delete = true;

                return;
            }
            else if (copy001)
            {
                if (!this.Copy(ref error))
                {
                    e.Result = error;
                    return;
                }

                copy = true;
                return;
            }
        }
        #endregion

        #region Copy
        /// <summary>
        /// Copies the record on the server into the predmet and document chosen in btnCopy_Click,
        /// passing the closed state and the user. The new id arrives in objektId01 for
        /// StoryBoard2_Completed.
        /// </summary>
        private bool Copy(ref string error)
        {
            try
            {
                error = string.Empty;

                return this.service.Copy(Zatvorena(), Main.Korisnik.KorisnikId, this.objekt.DispozicijaId, this.dokumentId001, this.predmetId, out objektId01, ref error);
            }
            catch (Exception ex)
            {
                error = "Došlo je do pogreške prilikom kopiranja dispozicije. Greška je :\r\n" + ex.Message;
                return false;
            }
        }
        #endregion

        #region bw_RunWorkerCompleted
        /// <summary>
        /// Runs on the UI thread. With an error string, it shows the error, stops the first
        /// animation if it is still running, and re-enables the save and close buttons; the success
        /// step is not started from here. On success, it starts the success step at once if the
        /// first animation has ended, and otherwise leaves it to StoryBoard_Completed through
        /// canRunUspjeh.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Arrow;

            if (e.Result != null)
            {
                this.Cursor = Cursors.Arrow;
                busyWindow.Visibility = System.Windows.Visibility.Hidden;

                Xceed.Wpf.Toolkit.MessageBox.Show(e.Result.ToString(), "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);

                if (!busyWindow.Storyboard1End)
                    busyWindow.StoryBoard.Stop();

                btnZatvori.IsEnabled = true;
                btnSave.IsEnabled = true;
            }
            else
            {
                if (busyWindow.Storyboard1End)
                {
                    this.canRunUspjeh = false;
                    busyWindow.Uspjeh();
                }
                else
                {
                    this.canRunUspjeh = true;
                }
            }
        }
        #endregion

        #region btnPrint_Click
        /// <summary>
        /// Prints the record. Unless Main.IsReadOnly is set, the user needs Radnik rights, an open
        /// record is saved first, and printing stops if that save fails. Report data come from
        /// objekt and the current picker selections, with goods, containers and attachments
        /// reloaded from the services. btnPrint uses Print.rpt, and any other sender uses
        /// Print001.rpt.
        /// </summary>
        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!Main.IsReadOnly)
                {
                    if (!Main.IsRadnik01(false))
                        return;

                    if (!Zatvorena())
                        if (!Save01(false))
                            return;
                }
            }
            catch (Exception ex)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show(ex.Message);
                return;
            }

            try
            {
                this.Cursor = Cursors.Wait;

                Reports01.DataSet1 dataSet = new Reports01.DataSet1();
                this.GetCarina();

                dataSet.Clear();

                Reports01.DataSet1.vw_Dispozicija_ReportRow item = dataSet.vw_Dispozicija_Report.Newvw_Dispozicija_ReportRow();

                if (this.btnAgent.SelectedItem != null)
                    item.Agent = this.btnAgent.SelectedItem.Naziv;

                // The OIB labels are used when PlatiteljOIB gives text or when there is no MB.
                // Only an empty OIB with an MB present switches the labels and the value to MB.
                if (!String.IsNullOrEmpty(this.objekt.PlatiteljOIB.ToString01()) || String.IsNullOrEmpty(objekt.PlatiteljMB))
                {
                    item.OIB001 = "OIB platitelja:";
                    item.OIB01 = "OIB:";
                    item.OIB = this.objekt.PlatiteljOIB.ToString01();
                }
                else
                {
                    item.OIB001 = "MB platitelja:";
                    item.OIB01 = "Mat. broj:";
                    item.OIB = this.objekt.PlatiteljMB;
                }

                item.RegOznaka_CIM = objekt.RegOznaka_CIM;
                item.Booking = this.txtBooking.Text;

                // For sea traffic, the report's RegOznaka_CIM slot carries the ship name instead,
                // and the shipowner and ex-ship fields are filled.
                if (rbPomorski.IsChecked.Value)
                {
                    if (this.btnBrodar.SelectedItem != null)
                        item.Brodar = this.btnBrodar.SelectedItem.Naziv;

                    item.ExBrod = this.objekt.ExBrod;
                    item.RegOznaka_CIM = this.objekt.Brod;
                }

                item.Phone = this.objekt.Phone;
                item.Korisnik01 = this.objekt.Korisnik01;
                item.Phone01 = this.objekt.Phone01;
                item.Brod = this.objekt.Brod;
                item.Broj = this.objekt.Broj;

                string broj01 = string.Empty;

                // Broj01 is the first letter of Main.PoslovniSubjekt in bold tags, then the
                // number, a dash, and characters 2-3 of the year text. Subject Abc, number 42 and
                // a year ending in 24 give <b>A</b>42-24.
                if (!String.IsNullOrWhiteSpace(Main.PoslovniSubjekt))
                {
                    broj01 = "<b>" + Main.PoslovniSubjekt.Trim().Substring(0, 1) + "</b>";
                }

                item.Broj01 = broj01 + this.objekt.Broj.ToString() + "-" + this.objekt.Datum.Year.ToString().Substring(2, 2);
                item.CarinskaPrijava = objekt.CarinskaPrijava;
                item.Datum = this.objekt.Datum;
                item.DispozicijaId = objekt.DispozicijaId;

                if (this.objekt.DodatnaUsluga1Id.HasValue)
                {
                    Data01.Usluga item000 = this.usluga001.FirstOrDefault(n => n.UslugaId == objekt.DodatnaUsluga1Id);

                    if (item000 != null)
                        item.DodatnaUsluga1 = item000.Opis;
                }

                if (this.objekt.DodatnaUsluga2Id.HasValue)
                {
                    Data01.Usluga item000 = this.usluga001.FirstOrDefault(n => n.UslugaId == objekt.DodatnaUsluga2Id);

                    if (item000 != null)
                        item.DodatnaUsluga2 = item000.Opis;
                }

                if (objekt.DodatnaUsluga3Id.HasValue)
                {
                    Data01.Usluga item000 = this.usluga001.FirstOrDefault(n => n.UslugaId == objekt.DodatnaUsluga3Id);

                    if (item000 != null)
                        item.DodatnaUsluga3 = item000.Opis;
                }

                item.DokumentOpis01 = this.objekt.DokumentOznaka + " - " + this.objekt.DokumentOpis;
                item.Ime = "";
                item.Prezime = "";

                if (objekt.KorisnikId.HasValue)
                {
                    Data01.vw_Korisnik item00 = this.korisnici.FirstOrDefault(n => n.KorisnikId == objekt.KorisnikId);

                    if (item00 != null)
                    {
                        item.Ime = item00.Ime;
                        item.Prezime = item00.Prezime;
                    }
                }

                item.Phone = this.objekt.Phone;

                item.IMO_Klasa = this.objekt.IMO_Klasa;

                if (this.btnIzDrzava.SelectedItem != null && this.btnIzMjesto.SelectedItem != null)
                    item.Iz = this.btnIzMjesto.SelectedItem.Naziv + ", " + btnIzDrzava.SelectedItem.Naziv;

                if (this.btnZaDrzava.SelectedItem != null && this.btnZaMjesto.SelectedItem != null)
                    item.Za = this.btnZaMjesto.SelectedItem.Naziv + ", " + btnZaDrzava.SelectedItem.Naziv;

                if (this.btnViaDrzava.SelectedItem != null && this.btnViaMjesto.SelectedItem != null)
                    item.Via = this.btnViaMjesto.SelectedItem.Naziv + ", " + btnViaDrzava.SelectedItem.Naziv;

                item.KomentarLuke = this.objekt.KomentarLuke;
                item.KomentarNarucitelja = this.objekt.KomentarNarucitelja;
                item.MRN = this.objekt.MRN;
                item.NacinPlacanja = this.objekt.Ponuda;

                // By default the payment line is Ponuda. A selected contract replaces it with the
                // contract number, and Ponuda is kept after a semicolon when present.
                if (this.btnKompanija01.Visibility == System.Windows.Visibility.Visible)
                {
                    if (this.objekt.UgovorId != null && btnKompanija01.SelectedItem != null)
                    {
                        item.NacinPlacanja = "ugovor broj.: " + btnKompanija01.SelectedItem.Broj;

                        if (!String.IsNullOrWhiteSpace(this.objekt.Ponuda))
                            item.NacinPlacanja += "; " + this.objekt.Ponuda;
                    }
                }

                item.Narucitelj = this.btnNarucitelj.SelectedItem.Naziv;

                if (this.btnNivo1.SelectedItem != null)
                    item.Nivo1Naziv = this.btnNivo1.SelectedItem.Naziv;

                if (this.btnNivo2.SelectedItem != null)
                    item.Nivo2Naziv = this.btnNivo2.SelectedItem.Naziv;

                item.OznakaCarinskogPostupka = this.objekt.OznakaCarinskogPostupka;
                item.OznakaPrethodnogCarinskogPostupka = this.objekt.OznakaPrethodnogCarinskogPostupka;
                item.Phone = this.objekt.Phone;

                if (this.btnPlatitelj.SelectedItem != null)
                    item.Platitelj = this.btnPlatitelj.SelectedItem.Naziv;

                Service01.myKompanijaService company = new Service01.myKompanijaService();
                Data01.PoslovniSubjekt ps = company.Get();

                if (ps != null)
                {
                    item.PoslovniSubjekt = ps.Naziv;
                    item.BrojIspostave = ps.BrojIspostave;
                }

                item.Kontrolnik = this.objekt.Kontrolnik;

                if (this.objekt.KontrolnikDatum.HasValue)
                    item.KontrolnikDatum = this.objekt.KontrolnikDatum.Value;
                else
                    item.SetKontrolnikDatumNull();
                item.PozicijskaMapa = this.objekt.PozicijskaMapa;

                item.Predmet = objekt.PredmetBroj + " - " + objekt.PredmetOpis;

                if (this.btnRoba01.SelectedItem != null)
                    item.SmjerRobe = this.btnRoba01.SelectedItem.Naziv;

                item.StatusDokumenta = this.cmbStatus.Text;
                item.Temperatura = this.objekt.Temperatura;
                item.Teretnica = this.objekt.Teretnica;

                if (btnUsluga.SelectedItem != null)
                    item.Usluga = this.btnUsluga.SelectedItem.Opis;

                // The linked record is named by its id through service.Get01 when that id is set.
                // Otherwise it is built from the stored document mark and number, so mark IZ and
                // number 8 give IZ-8; if neither is available it is empty.
                if (this.objekt.VeznaDispozicija1Id.HasValue)
                {
                    item.VeznaDispozicija1 = this.service.Get01(this.objekt.VeznaDispozicija1Id.Value);
                }
                else if (!string.IsNullOrWhiteSpace(this.objekt.VeznaDispozicija1DokumentOznaka) && this.objekt.VeznaDispozicija1DokumentBroj.ToInt() > 0)
                {
                    item.VeznaDispozicija1 = this.objekt.VeznaDispozicija1DokumentOznaka + "-" + this.objekt.VeznaDispozicija1DokumentBroj.ToInt().ToString();
                }
                else
                {
                    item.VeznaDispozicija1 = string.Empty;
                }

                // Hours and minutes are not zero-padded, so 9 h 5 min prints as 9:5.
                item.Vrijeme = this.objekt.Vrijeme.Hours.ToString() + ":" + this.objekt.Vrijeme.Minutes.ToString();
                item.VrstaDokumenta = this.objekt.VrstaDokumenta;
                item.VrstaPrometa = objekt.VrstaPrometa.ToString();
                item.DokumentId = objekt.DokumentId;
                item.StatusDokumentaId = objekt.StatusDokumentaId;
                item.Mjesto01 = Main.Mjesto01;
                item.PredmetId = objekt.PredmetId;
                item.NaruciteljId = objekt.NaruciteljId;
                item.PlatiteljId = objekt.PlatiteljId;
                item.IzMjestoId = objekt.IzMjestoId;
                item.ZaMjestoId = objekt.ZaMjestoId;
                item.OsnovnaUslugaId = objekt.OsnovnaUslugaId;
                item.Zatvorena = Zatvorena();

                // Containers are read fresh here, because the Objekt flag and the container rows
                // below both depend on them.
                this.knts = this.knt_service.Get(this.objekt.DispozicijaId);

                Button btn = sender as Button;

                // btnPrint sets the Objekt flag only when the record has containers; the other
                // print button always sets it.
                if (btn.Name == btnPrint.Name)
                {
                    if (this.knts != null && this.knts.Count > 0)
                        item.Objekt = true;
                    else
                        item.Objekt = false;
                }
                else
                {
                    item.Objekt = true;
                }

                this.prilog01 = this.prilog_service01.Get(this.objekt.DispozicijaId).ToList();

                if (this.prilog01 != null && this.prilog01.Count > 0)
                    item.Prilog = true;
                else
                    item.Prilog = false;

                dataSet.vw_Dispozicija_Report.Addvw_Dispozicija_ReportRow(item);

                // Goods rows copy nullable numbers through the typed dataset's Set...Null methods,
                // so an empty value stays DBNull in the report instead of becoming 0.
                this.robe = this.roba_service.Get(this.objekt.DispozicijaId, this.roba001).ToList();

                foreach (Data01.vw_DispozicijaRoba item00 in this.robe)
                {
                    Reports01.DataSet1.vw_DispozicijaRobaRow item0 = dataSet.vw_DispozicijaRoba.Newvw_DispozicijaRobaRow();

                    item0.DispozicijaId = objekt.DispozicijaId;

                    if (item00.BrojKomadaUPakiranju.HasValue)
                        item0.BrojKomadaUPakiranju = item00.BrojKomadaUPakiranju.Value;
                    else
                        item0.SetBrojKomadaUPakiranjuNull();

                    if (item00.BrojKomada.HasValue)
                        item0.BrojKomada = item00.BrojKomada.Value;
                    else
                        item0.SetBrojKomadaNull();

                    if (item00.Brutto.HasValue)
                        item0.Brutto = item00.Brutto.Value;
                    else
                        item0.SetBruttoNull();

                    item0.Markacija = item00.Markacija;
                    item0.Naziv = item00.Naziv;

                    if (item00.Pakiranje.HasValue)
                        item0.Pakiranje = item00.Pakiranje.Value;
                    else
                        item0.SetPakiranjeNull();

                    item0.Pakiranje01 = item00.VrstaPakiranjaNaziv;
                    item0.PakiranjeJmj = item00.PakiranjeJmj;
                    item0.PrijevoznoSredstvo = item00.PrijevoznoSredstvo;
                    item0.RedniBroj01 = item00.RedniBroj.ToString() + ".";
                    item0.StatusRobe = item00.StatusRobe;

                    if (item00.Tezina.HasValue)
                        item0.Tezina = item00.Tezina.Value;
                    else
                        item0.SetTezinaNull();

                    item0.TrgovackiNaziv = item00.TrgovackiNaziv;
                    item0.VlasnikRobe = item00.VlasnikRobe;

                    if (item00.Volumen.HasValue)
                        item0.Volumen = item00.Volumen.Value;
                    else
                        item0.SetVolumenNull();

                    item0.RobaId = item00.RobaId;
                    item0.RedniBroj = item00.RedniBroj;
                    item0.StatusRobeId = item00.StatusRobeId;

                    dataSet.vw_DispozicijaRoba.Addvw_DispozicijaRobaRow(item0);
                }

                // Containers are numbered 1., 2., and so on, in the order knt_service returns
                // them. The type mark is replaced by the KNT_Tip name when one matches, and left
                // unset otherwise.
                int count = 0;
                foreach (Data01.vw_DispozicijaKNT item00 in this.knts)
                {
                    count++;
                    Reports01.DataSet1.vw_DispozicijaKNTRow item0 = dataSet.vw_DispozicijaKNT.Newvw_DispozicijaKNTRow();
                    item0.RedniBroj = count.ToString() + ".";
                    item0.DispozicijaId = objekt.DispozicijaId;
                    item0.Broj = item00.Broj;

                    if (item00.Pakiranje.HasValue)
                        item0.Pakiranje = item00.Pakiranje.Value;
                    else
                        item0.SetPakiranjeNull();

                    if (item00.Brutto.HasValue)
                        item0.Brutto = item00.Brutto.Value;
                    else
                        item0.SetBruttoNull();

                    if (item00.Netto.HasValue)
                        item0.Netto = item00.Netto.Value;
                    else
                        item0.SetNettoNull();

                    item0.VrstaPakiranjaNaziv = item00.VrstaPakiranjaNaziv;
                    item0.PakiranjeJmj = item00.PakiranjeJmj;
                    item0.Plomba = item00.Plomba;
                    item0.PrijevoznoSredstvo = item00.PrijevoznoSredstvo;
                    item0.Stanje = item00.Stanje;

                    if (item00.Tara.HasValue)
                        item0.Tara = item00.Tara.Value;
                    else
                        item0.SetTaraNull();

                    item0.Temperatura = item00.Temperatura;

                    Data01.KNT_Tip item111 = this.tipovi.FirstOrDefault(m => m.Oznaka == item00.Tip);

                    if (item111 != null)
                    {
                        item0.Tip = item111.Naziv;
                    }

                    if (item00.Volumen.HasValue)
                        item0.Volumen = item00.Volumen.Value;
                    else
                        item0.SetVolumenNull();

                    item0.KNT_Id = item00.KNT_Id;
                    item0.MRN = item00.MRN;
                    item0.TrgovackiNazivRobe = item00.TrgovackiNazivRobe;

                    dataSet.vw_DispozicijaKNT.Addvw_DispozicijaKNTRow(item0);
                }

                // Each attachment becomes a report row. A missing Iznos stays DBNull in the
                // report.
                foreach (Data01.vw_DispozicijaPrilog item00 in this.prilog01)
                {
                    Reports01.DataSet1.vw_DispozicijaPrilogRow item0 = dataSet.vw_DispozicijaPrilog.Newvw_DispozicijaPrilogRow();

                    item0.DispozicijaId = this.objekt.DispozicijaId;
                    item0.Datum = item00.Datum;

                    if (item00.Iznos.HasValue)
                        item0.Iznos = item00.Iznos.Value;
                    else
                        item0.SetIznosNull();

                    item0.Naziv = item00.Naziv;
                    item0.Opis = item00.Opis;
                    item0.Oznaka = item00.Oznaka;
                    item0.Valuta = item00.Valuta;
                    item0.PrilogId = item00.PrilogId;
                    item0.DispozicijaPrilogId = item00.DispozicijaPrilogId;

                    dataSet.vw_DispozicijaPrilog.Addvw_DispozicijaPrilogRow(item0);
                }

                if (dataSet.DispozicijaPrethodniCarinski.Count > 0)
                    item.ImaPrehodnih = true;
                else
                    item.ImaPrehodnih = false;

                using (var myPrint = new Reports01.Form1())
                {
                    if (btn.Name == btnPrint.Name)
                        myPrint.LoadReport(dataSet, "Print.rpt");
                    else
                        myPrint.LoadReport(dataSet, "Print001.rpt");

                    myPrint.ShowDialog();
                    myPrint.Dispose();
                }

                PomocniLibrary.Pomocna.Garbage();
            }
            catch (Exception ex)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show("Došlo je do pogreške. Greška je:\r\n" + ex.Message + "\r\n" + ex.StackTrace + "\r\n" + ex.TargetSite + "\rqn" + ex.InnerException, "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
            }
        }
        #endregion

        #region btnDelete_Click
        /// <summary>
        /// Deletes the record after the rights check, the open-state check and a confirmation,
        /// where No and Cancel both abort. All eight flags are reset before the worker starts with
        /// only delete001 set.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(false))
                return;

            if (this.Zatvorena())
            {
                Xceed.Wpf.Toolkit.MessageBox.Show("Ne možete brisati zatvorenu dispoziciju", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            if (Xceed.Wpf.Toolkit.MessageBox.Show("Jeste li sigurni da hoćete izbrisati dispoziciju.", "Dispozicija", MessageBoxButton.YesNoCancel, MessageBoxImage.Question) != MessageBoxResult.Yes)
                return;

            busyWindow.Visibility = System.Windows.Visibility.Visible;
            busyWindow.Text = "Brisanje dispozicije uspješno.";
            busyWindow.Text01 = "Brišem dispoziciju...";

            btnDelete.IsEnabled = false;
            this.Cursor = Cursors.Wait;

            this.save = false;
            this.delete = false;
            this.open = false;
            this.copy = false;
            this.open001 = false;
            this.save001 = false;
            this.delete001 = true;
            this.copy001 = false;

            busyWindow.Begin();
            bw.RunWorkerAsync();
            busyWindow.ShowDialog();
        }
        #endregion

        #region Delete0
        /// <summary>
        /// A record without a server id needs no server delete. If it was never saved
        /// (dispozicijaId 0), only its document number goes to DokumentBrojService.Delete, and the
        /// result is success. A saved record returns whatever service.Delete reports. Exceptions
        /// from either service become text through Pomocna.Error.
        /// </summary>
        private bool Delete(ref string error)
        {
            try
            {
                if (objekt == null)
                {
                    if (dispozicijaId == 0)
                        this.service01.Delete(this.dokumentId, godina, broj);

                    return true;
                }
                else
                {
                    if (objekt.DispozicijaId <= 0)
                    {
                        if (dispozicijaId == 0)
                            this.service01.Delete(this.dokumentId, godina, broj);

                        return true;
                    }

                    if (service.Delete(objekt.DispozicijaId))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                error = PomocniLibrary.Pomocna.Error(ex, "dispozicija", "");
                return false;
            }
        }
        #endregion

        #region btnZatvori_Click
        /// <summary>
        /// An admin-only toggle driven by the button caption. Closing selects the first closed
        /// status and runs Save01, so validation and rights checks apply. Reopening first checks
        /// the predmet on the server through PredmetService and refuses while it is Zatvoren; it
        /// then selects the first open status and runs Otvori, which reopens the record without
        /// saving other edits.
        /// </summary>
        private void btnZatvori_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsAdmin01())
                return;

            Data01.StatusDokumenta item = this.statusi.FirstOrDefault(m => m.StatusDokumentaId == objekt.StatusDokumentaId);

            if (this.btnZatvori.Content.ToString() == "Zatvori dispoziciju")
            {
                Data01.StatusDokumenta item00 = this.statusi.FirstOrDefault(n => n.Zatvorena);

                if (item00 != null)
                    this.cmbStatus.SelectedValue = item00.StatusDokumentaId;

                this.Save01(false);
            }
            else
            {
                Service01.PredmetService predmetService = new Service01.PredmetService();
                Data01.vw_Predmet predmet = predmetService.GetByID(objekt.PredmetId);

                if (predmet.Status == (int)Main.StatusPredmeta.Zatvoren)
                {
                    Xceed.Wpf.Toolkit.MessageBox.Show("Nije moguće otvoriti dispoziciju jer je predmet zatvoren!", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                Data01.StatusDokumenta item000 = this.statusi.FirstOrDefault(n => n.Otvorena);

                if (item000 != null)
                    this.cmbStatus.SelectedValue = item000.StatusDokumentaId;

                this.Otvori();
            }
        }
        #endregion

        #region btnCopy_Click
        /// <summary>
        /// Saves an open record first, asks Predmet001 for a target predmet and document, and then
        /// copies on the worker. A cancelled dialog (result null or false) ends here. The finally
        /// block re-enables the button and restores the busy window position on every path.
        /// </summary>
        private void btnCopy_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(false))
                return;

            try
            {
                if (!Zatvorena())
                    if (!Save01(false))
                        return;
            }
            catch (Exception ex)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show(ex.Message);
                return;
            }

            try
            {
                btnCopy.IsEnabled = false;

                bool? result = false;
                Predmet001 pred001 = new Predmet001(this.objekt.PredmetId, this.predmeti, this.objekt.DokumentId, this.dokumenti);
                result = pred001.ShowDialog();

                if (!result.HasValue || !result.Value)
                    return;

                this.predmetId = pred001.PredmetId;
                this.dokumentId001 = pred001.DokumentId;

                busyWindow.Visibility = System.Windows.Visibility.Visible;
                busyWindow.Text = "Kopiranje dispozicije uspješno.";
                busyWindow.Text01 = "Kopiram dispoziciju...";

                // Centres the busy window over the copy button, taking the window as 355 wide. A
                // button at x 600 with width 115 gives Left 600 + (115 - 355) / 2 = 480.
                Point pos = this.btnCopy.TranslatePoint(new Point(0, 0), this);
                busyWindow.Left = pos.X + (this.btnCopy.ActualWidth - 355) / 2;
                busyWindow.Top = 200;

                btnCopy.IsEnabled = false;
                this.Cursor = Cursors.Wait;

                this.copy = false;
                this.open001 = false;
                this.save001 = false;
                this.delete001 = false;
                this.copy001 = true;

                busyWindow.Begin();
                bw.RunWorkerAsync();
                busyWindow.ShowDialog();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Arrow;
                btnCopy.IsEnabled = true;

                Xceed.Wpf.Toolkit.MessageBox.Show("Došlo je do pogreške. Greška je:\r\n" + ex.Message, "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
                btnCopy.IsEnabled = true;
                SetBusyWindowPosition();
            }
        }
        #endregion
    }
}
