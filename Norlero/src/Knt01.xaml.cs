/*
 * Edits the containers of one dispozicija in a WPF window. A grid lists vw_DispozicijaKNT rows
 * followed by a computed totals row, and selecting a row copies its values into the edit fields,
 * while Bind01 fills the item fields from the linked vw_DispozicijaRobaKNT rows in one of three
 * layouts chosen by how many are linked. Before the selection moves, the window closes or a new
 * record starts, BeforeChange compares the fields with the stored record and may offer to save.
 * Saving and deleting run on a BackgroundWorker while a modal BusyWindow plays its storyboards.
 * save001 and delete001 pick the worker's job; save and delete record its outcome, which
 * StoryBoard2_Completed then applies to the grid, the totals and the buttons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Data01;
using Service01;
using System.ComponentModel;
using Xceed.Wpf.Toolkit;
using PomocniLibrary;
using ControlLibrary;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for Knt01.xaml
    /// </summary>
    public partial class Knt01
    {
        /// <summary>
        /// True while the current record has two or more linked rows in myRobe; Bind01 sets it and
        /// New clears it. It decides whether GetBrutto reads txtNetto01 or txtNetto, whether
        /// IsKompanijaChanged compares the item fields, and whether Save sends a single linked row
        /// to the service.
        /// </summary>
        private bool vise_roba = false;
        /// <summary>
        /// Comes from the constructor. It is stamped on every row BindRobe01 builds and on new
        /// records in Save, and it is used to reload myRobe after a successful save.
        /// </summary>
        private int dispozicijaId = 0;
        /// <summary>
        /// MyBind sets this after its first run so later Loaded events don't bind again; it is
        /// public, so a caller can read or reset it.
        /// </summary>
        public bool Binded { get; set; }
        /// <summary>
        /// When true, BeforeChange lets every change through without prompting, while Validacija
        /// and btnDelete_Click refuse edits with a warning.
        /// </summary>
        private bool close = false;
        /// <summary>
        /// The record being edited; null stands for a new, unsaved container. New sets it to null,
        /// SaveObject creates it, and Save and Delete read it on the worker thread.
        /// </summary>
        vw_DispozicijaKNT objekt = null;
        /// <summary>
        /// The single linked row in use: set when exactly one row is linked or one is picked in
        /// cmbRoba, and null when none or several are linked.
        /// </summary>
        vw_DispozicijaRobaKNT roba = null;
        /// <summary>
        /// RobaId of the single linked row as it was when the record was bound. Save passes it to
        /// Update next to the possibly changed row, and SaveObject uses HasValue to decide whether
        /// the old links must be cleared first.
        /// </summary>
        int? robaId01 = null;

        /// <summary>
        /// Multiplies the whole number in txtPakiranje by the decimal in txtBrojKomadaUPakiranju
        /// and writes the product to txtBrojKomada; for example 4 and 12.5 give 50. If either box
        /// doesn't parse, the result box is cleared instead of being computed from one value.
        /// </summary>
        private void GetBrojKomada()
        {
            int? pak = MyExtensions.ToNullableInt01(txtPakiranje.Text);
            decimal? brk_u_pak = MyExtensions.ToNullableDecimal01(txtBrojKomadaUPakiranju.Text);
            if (!brk_u_pak.HasValue || !pak.HasValue)
            {
                txtBrojKomada.Text = String.Empty;
                return;
            }
            decimal val = (decimal)(brk_u_pak.Value * pak.Value);
            txtBrojKomada.Text = val.ToString001();
        }

        /// <summary>
        /// Recalculates only when the change comes from the user, meaning focus or mouse capture is
        /// inside the box. Programmatic Text assignments in Bind01, New and grid_SelectionChanged
        /// therefore don't overwrite the stored count.
        /// </summary>
        private void txtPakiranje_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (txtPakiranje.IsKeyboardFocusWithin || txtPakiranje.IsMouseCaptureWithin)
            {
                GetBrojKomada();
            }
        }

        /// <summary>
        /// Same user-only guard as txtPakiranje_TextChanged, so binding a record doesn't recompute
        /// its count.
        /// </summary>
        private void txtBrojKomadaUPakiranju_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (txtBrojKomadaUPakiranju.IsKeyboardFocusWithin || txtBrojKomadaUPakiranju.IsMouseCaptureWithin)
            {
                GetBrojKomada();
            }
        }

        /// <summary>
        /// Receives the insert, update and delete calls that Save and Delete make on the worker
        /// thread.
        /// </summary>
        KntService service = new KntService();

        /// <summary>
        /// DoWork picks its job from save001 and delete001. On failure it leaves an error string in
        /// Result, which bw_RunWorkerCompleted treats as the failure signal.
        /// </summary>
        BackgroundWorker bw = new BackgroundWorker();
        /// <summary>
        /// Modal progress window. Its StoryBoard and StoryBoard2 completions are handled below, and
        /// Uspjeh is called only once both the first storyboard and the worker have finished.
        /// </summary>
        BusyWindow busyWindow = new BusyWindow(false, false);

        /// <summary>
        /// True when no record is selected and no new one is pending, so BeforeChange lets changes
        /// through without asking. The start of New, a save or a delete sets it false, and a
        /// successful delete sets it true again.
        /// </summary>
        bool empty = true;

        /// <summary>
        /// Source for cmbRoba. BindRobe01 rebuilds it with one unsaved row per entry in robe, and
        /// Bind01 then swaps in the saved myRobe row for the current record wherever the RobaId
        /// matches.
        /// </summary>
        List<vw_DispozicijaRobaKNT> myRobe01 = new List<vw_DispozicijaRobaKNT>();
        /// <summary>
        /// All saved links for the dispozicija. It is replaced with a fresh list from
        /// robe_service01 after each successful save and after the Roba0001 dialog is accepted.
        /// </summary>
        List<vw_DispozicijaRobaKNT> myRobe = new List<vw_DispozicijaRobaKNT>();

        /// <summary>
        /// Source rows that BindRobe01 copies from; nothing here modifies them.
        /// </summary>
        List<vw_DispozicijaRoba> robe = new List<vw_DispozicijaRoba>();
        /// <summary>
        /// Grid source that always ends with a totals row whose KNT_Id is -1. BindUkupno replaces
        /// this list with a new one, so the grid's ItemsSource has to be reassigned after each
        /// call, as StoryBoard2_Completed does.
        /// </summary>
        private List<vw_DispozicijaKNT> objekti = new List<vw_DispozicijaKNT>();
        private List<KNT_Stanje> stanja = new List<KNT_Stanje>();
        private List<KNT_Tip> tipovi = new List<KNT_Tip>();

        /// <summary>
        /// Reloads myRobe for a dispozicija id after saves and after the Roba0001 dialog.
        /// </summary>
        RobaKntService robe_service01 = new RobaKntService();

        /// <summary>
        /// Wires the event handlers and keeps the passed lists by reference. BindUkupno and Save
        /// later replace objekti and myRobe with new lists, so the caller's lists don't see those
        /// later changes. Save and Delete start disabled and gridNaziv hidden until a row is
        /// selected or New is pressed, and binding waits for Loaded.
        /// </summary>
        public Knt01(int dispozicijaId, List<vw_DispozicijaKNT> objekti, List<KNT_Stanje> stanja,
            List<KNT_Tip> tipovi, List<vw_DispozicijaRoba> robe, List<vw_DispozicijaRobaKNT> myRobe, bool close)
        {
            this.InitializeComponent();

            this.close = close;

            // Closing goes through BeforeChange, so unsaved edits raise a prompt before the window
            // goes away.
            this.Closing += Knt01_Closing;
            this.txtTara.TextChanged += txtTara_TextChanged;
            this.txtNetto.TextChanged += txtNetto_TextChanged;
            this.grid001.EqualWidth = false;
            // The preview handlers run before the grid moves its selection, which lets
            // BeforeChange cancel the move by marking the event handled.
            this.grid001.SelectionChanged += new SelectionChangedEventHandler(grid_SelectionChanged);
            this.grid001.PreviewKeyDown += new KeyEventHandler(grid001_PreviewKeyDown);
            this.grid001.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(grid001_PreviewMouseLeftButtonDown);
            this.btnSave.IsEnabled = false;
            this.btnDelete.IsEnabled = false;
            this.gridNaziv.Visibility = Visibility.Hidden;

            // The worker's completion and the two storyboard completions all feed one sequence,
            // described at their handlers.
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

            busyWindow.StoryBoard.Completed += StoryBoard_Completed;
            busyWindow.StoryBoard2.Completed += StoryBoard2_Completed;

            this.dispozicijaId = dispozicijaId;
            this.objekti = objekti;
            this.stanja = stanja;
            this.tipovi = tipovi;
            this.robe = robe;
            this.myRobe = myRobe;

            // Binding is deferred to Loaded so that MyBind runs against a laid-out window.
            this.Loaded += Knt01_Loaded;
        }

        private void btnPakiranja_MoveNext(object sender, RoutedEventArgs e)
        {
            this.txtPakiranje.Focus();
        }

        /// <summary>
        /// When Main.IsRadnik001(false) returns false, the close proceeds without checks.
        /// Otherwise, answering Cancel, or a failed or invalid save after Yes, sets e.Cancel and
        /// keeps the window open.
        /// </summary>
        private void Knt01_Closing(object sender, CancelEventArgs e)
        {
            if (!Main.IsRadnik001(false)) return;

            SetBusyWindowPosition();

            bool canContinue = true;

            BeforeChange(false, e, ref canContinue);

            e.Cancel = !canContinue;
        }

        /// <summary>
        /// Recomputes brutto only for user edits, for the same reason as the TextChanged handlers
        /// above.
        /// </summary>
        void txtTara_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (this.txtTara.IsMouseCaptureWithin || txtTara.IsKeyboardFocusWithin)
            {
                GetBrutto();
            }
        }

        /// <summary>
        /// User-only guard again; binding values into txtNetto must not recompute brutto.
        /// </summary>
        private void txtNetto_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (this.txtNetto.IsMouseCaptureWithin || txtNetto.IsKeyboardFocusWithin)
            {
                GetBrutto();
            }
        }

        /// <summary>
        /// Reads Tara, then netto from whichever box the current layout shows: txtNetto01 for
        /// several linked rows, txtNetto otherwise. When Tara doesn't parse, brutto is cleared, so
        /// a netto on its own never produces brutto through this path.
        /// </summary>
        private void GetBrutto()
        {
            decimal? tara = MyExtensions.ToNullableDecimal(this.txtTara.Text);
            if (!tara.HasValue)
            {
                txtBrutto.Text = String.Empty;
                return;
            }
            decimal? netto = null;
            if (vise_roba)
            {
                netto = MyExtensions.ToNullableDecimal(txtNetto01.Text);
            }
            else
            {
                netto = MyExtensions.ToNullableDecimal(this.txtNetto.Text);
            }

            GetBrutto(tara, netto);
        }

        /// <summary>
        /// Treats a missing side as zero when the other is present. For example, tara 2200 and
        /// netto null give 2200, and tara 2000 with netto 1500 gives 3500. Both missing clears the
        /// box.
        /// </summary>
        private void GetBrutto(decimal? tara, decimal? netto)
        {
            if (!netto.HasValue && !tara.HasValue)
            {
                txtBrutto.Text = String.Empty;
                return;
            }
            if (!netto.HasValue) netto = 0;
            if (!tara.HasValue) tara = 0;
            decimal value = netto.Value + tara.Value;
            txtBrutto.Text = value.ToString001();
        }

        /// <summary>
        /// The busy window gets a fixed position before binding; SetBusyWindowPosition moves it
        /// again before each save, delete or close prompt.
        /// </summary>
        void Knt01_Loaded(object sender, RoutedEventArgs e)
        {
            this.busyWindow.Left = 185;
            this.busyWindow.Top = 175;

            this.MyBind();
        }

        /// <summary>
        /// Places busyWindow 100 units right of and 100 below this window's top-left corner, so it
        /// opens over the form wherever the form has been moved.
        /// </summary>
        public void SetBusyWindowPosition()
        {
            this.busyWindow.Left = this.Left + 100;
            this.busyWindow.Top = this.Top + 100;
        }

        /// <summary>
        /// Set when the worker finishes successfully before the first storyboard has ended.
        /// StoryBoard_Completed then calls Uspjeh, so success is shown only after both have
        /// finished, whichever ends last.
        /// </summary>
        bool canRunUspjeh = false;
        /// <summary>
        /// Records that the first storyboard has ended for bw_RunWorkerCompleted, and runs the
        /// deferred Uspjeh if the worker already succeeded.
        /// </summary>
        void StoryBoard_Completed(object sender, EventArgs e)
        {
            busyWindow.Storyboard1End = true;

            if (canRunUspjeh)
            {
                canRunUspjeh = false;
                busyWindow.Uspjeh();
            }
        }

        /// <summary>
        /// Applies the outcome the worker recorded. After a save, it rebuilds the totals, rebinds
        /// the grid because BindUkupno replaced objekti, and reselects the saved record, which
        /// raises grid_SelectionChanged and refreshes the fields. After a delete, it removes the
        /// record and resets the form to empty. With neither flag set, it restores the button
        /// states captured by GetEnabled.
        /// </summary>
        void StoryBoard2_Completed(object sender, EventArgs e)
        {
            this.busyWindow.Visibility = Visibility.Collapsed;
            this.Cursor = Cursors.Arrow;

            empty = false;

            if (save)
            {
                EnableButtons();

                BindUkupno();

                this.grid001.ItemsSource = null;
                this.grid001.ItemsSource = objekti;
                this.grid001.Items.Refresh();

                grid001.SelectedItem = objekt;
                this.grid001.ScrollIntoView(objekt);
            }
            else if (delete)
            {
                empty = true;
                // Remove must come before BindUkupno so the deleted record is excluded from the
                // recomputed totals.
                objekti.Remove(objekt);
                objekt = null;
                BindUkupno();

                this.grid001.ItemsSource = null;
                this.grid001.ItemsSource = objekti;
                this.grid001.Items.Refresh();

                DisableButtons();

                gridNaziv.Visibility = Visibility.Hidden;
            }
            else
            {
                this.SetEnabled();
            }
        }

        /// <summary>
        /// A non-null Result means Save or Delete failed. In that case the busy window is hidden,
        /// the error is shown, the first storyboard is stopped if still running, and the buttons
        /// are restored. On success, Uspjeh runs now if the first storyboard has ended, or later
        /// from StoryBoard_Completed.
        /// </summary>
        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Arrow;

            if (e.Result != null)
            {
                this.Cursor = Cursors.Arrow;
                busyWindow.Visibility = Visibility.Collapsed;
                Xceed.Wpf.Toolkit.MessageBox.Show(e.Result.ToString(), "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);

                if (!busyWindow.Storyboard1End)
                {
                    busyWindow.StoryBoard.Stop();
                }

                this.SetEnabled();
                return;
            }

            if (busyWindow.Storyboard1End)
            {
                this.canRunUspjeh = false;

                this.busyWindow.Uspjeh();
            }
            else
            {
                this.canRunUspjeh = true;
            }
        }

        /// <summary>
        /// The job selectors, set on the UI thread before RunWorkerAsync; at most one of them is
        /// true for a run.
        /// </summary>
        bool save001 = false, delete001 = false;
        /// <summary>
        /// Runs on the worker thread and touches no controls. save or delete is set only on
        /// success, so StoryBoard2_Completed acts only on completed work, and success leaves Result
        /// null.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            string error = String.Empty;
            if (save001)
            {
                if (Save(ref error))
                {
                    this.save = true;
                }
                else
                {
                    e.Result = error;
                    return;
                }
            }
            else if (delete001)
            {
                if (!Delete(ref error))
                {
                    e.Result = error;
                    return;
                }

                this.delete = true;
            }
        }

        /// <summary>
        /// Any key pressed in the grid goes through BeforeChange and is swallowed when the user
        /// cancels or the save fails. Because the event is not a MouseEventArgs, the row number
        /// stays -1, so answering No clears the grid selection.
        /// </summary>
        void grid001_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (!Main.IsRadnik001(false)) return;

            bool canContinue = true;

            this.BeforeChange(true, e, ref canContinue);

            e.Handled = !canContinue;
        }

        /// <summary>
        /// When Main.IsRadnik001(false) returns false the click passes unchecked. Otherwise it
        /// walks up the visual tree from the clicked element to a cell or a column header. Clicks
        /// outside any cell pass silently, header clicks are left unhandled, and only cell clicks
        /// go through BeforeChange.
        /// </summary>
        void grid001_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!Main.IsRadnik001(false)) return;

            DependencyObject dep = (DependencyObject)e.OriginalSource;

            while ((dep != null) && !(dep is DataGridCell) && !(dep is DataGridColumnHeader))
                dep = VisualTreeHelper.GetParent(dep);

            if (dep == null)
                return;

            if (dep is DataGridColumnHeader)
            {
                e.Handled = false;
                return;
            }

            bool canContinue = true;

            BeforeChange(true, e, ref canContinue);

            e.Handled = !canContinue;
        }

        /// <summary>
        /// A null selection, as after an ItemsSource reset or New, is ignored so the fields keep
        /// their values. Bind01(true) lays out the item fields without changing objekt, and the
        /// container fields are then copied in. The copy of Netto and Brutto from objekt overrides
        /// whatever Bind01 put in those boxes.
        /// </summary>
        void grid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.grid001.SelectedItem == null)
            {
                return;
            }

            objekt = this.grid001.SelectedItem as vw_DispozicijaKNT;
            Bind01(true);
            EnableButtons();

            this.gridNaziv.Visibility = Visibility.Visible;

            this.txtNetto01.Text = objekt.Netto.ToString001();
            this.txtBrutto.Text = objekt.Brutto.ToString001();
            this.txtBroj.Text = objekt.Broj;
            this.txtPlomba.Text = objekt.Plomba;
            this.txtPrijevoz.Text = objekt.PrijevoznoSredstvo;
            this.cmbStanje.Text = objekt.Stanje;
            this.txtTara.Text = objekt.Tara.ToString001();
            this.txtTemperatura.Text = objekt.Temperatura;
            this.cmbTip.Text = objekt.Tip;
            this.txtMRN.Text = objekt.MRN;
        }

        /// <summary>
        /// Chooses one of three layouts by how many myRobe rows are linked to objekt.KNT_Id. With
        /// none, it shows an empty single-item editor; with one, it shows that row in the editor;
        /// with two or more, it shows read-only sums. With grid_change false (after Roba0001), the
        /// derived values are also written back into objekt; in the multi-row branch the sums are
        /// written to objekt either way.
        /// </summary>
        private void Bind01(bool grid_change)
        {
            // Rebuilds the combo list, then replaces each entry with the saved row for this
            // container that has the same RobaId. For example, when objekt.KNT_Id is 15, the
            // unsaved RobaId 7 row becomes the saved row with RobaId 7 and KNT_Id 15, carrying its
            // stored quantities.
            this.BindRobe01();

            if (myRobe01 != null && myRobe01.Count > 0)
            {
                for (int i = 0; i < myRobe01.Count; i++)
                {
                    vw_DispozicijaRobaKNT k = myRobe01[i];
                    vw_DispozicijaRobaKNT nk = myRobe.Where(n => n.RobaId == k.RobaId && n.KNT_Id == objekt.KNT_Id).FirstOrDefault();
                    if (nk != null)
                    {
                        myRobe01[i] = nk;
                    }
                }
            }

            // The list was replaced, so the combo must be rebound to see it.
            this.cmbRoba.ItemsSource = null;
            this.cmbRoba.ItemsSource = myRobe01;

            // The links that belong to the current container decide the layout below.
            List<vw_DispozicijaRobaKNT> robe01 = myRobe.Where(n => n.KNT_Id == objekt.KNT_Id).ToList();

            if (robe01 == null || robe01.Count == 0)
            {
                this.cmbRoba.Visibility = Visibility.Visible;
                this.txtRoba01.Visibility = Visibility.Collapsed;
                this.txtNetto.Visibility = Visibility.Visible;
                this.txtNetto01.Visibility = Visibility.Collapsed;
                this.txtPakiranje.Visibility = Visibility.Visible;
                this.txtPakiranje01.Visibility = Visibility.Collapsed;
                this.tbBrojKomada.Visibility = Visibility.Visible;
                this.txtBrojKomada.Visibility = Visibility.Visible;
                this.tbVrstaPakiranja.Visibility = Visibility.Visible;
                this.txtVrstaPakiranja.Visibility = Visibility.Visible;
                this.tbPakiranjeJmj.Visibility = Visibility.Visible;
                this.txtPakiranjeJmj.Visibility = Visibility.Visible;
                this.tbBrojKomadaUPakiranju.Visibility = Visibility.Visible;
                this.txtBrojKomadaUPakiranju.Visibility = Visibility.Visible;
                this.txtVolumen.Visibility = Visibility.Visible;
                this.txtVolumen01.Visibility = Visibility.Collapsed;
                // vise_roba must be false before any later GetBrutto call so that txtNetto is
                // read.
                vise_roba = false;

                // Clears the single-item state and boxes. Because the boxes don't have focus,
                // these assignments trigger no recalculation.
                roba = null;
                robaId01 = null;
                this.cmbRoba.SelectedIndex = -1;
                this.txtNetto.Text = "";
                this.txtBrutto.Text = "";
                this.txtVrstaPakiranja.Text = "";
                this.txtPakiranje.Text = "";
                this.txtPakiranjeJmj.Text = "";
                this.txtBrojKomadaUPakiranju.Text = "";
                this.txtBrojKomada.Text = "";
                this.txtVolumen.Text = "";
                this.txtVolumen01.Text = "";

                // Only after Roba0001 changed the links are objekt's item fields cleared, since no
                // linked row remains to supply them.
                if (!grid_change)
                {
                    objekt.Netto = null;
                    objekt.Pakiranje = null;
                    objekt.Brutto = null;
                    objekt.Volumen = null;
                    objekt.PakiranjeJmj = null;
                    objekt.BrojKomadaUPakiranju = null;
                    objekt.BrojKomada = null;
                    objekt.VrstaPakiranjaNaziv = null;
                    objekt.TrgovackiNazivRobe = null;
                }
            }
            else if (robe01.Count == 1)
            {
                this.txtRoba01.Visibility = Visibility.Collapsed;
                this.txtNetto.Visibility = Visibility.Visible;
                this.txtPakiranje.Visibility = Visibility.Visible;
                this.cmbRoba.Visibility = Visibility.Visible;
                this.txtNetto01.Visibility = Visibility.Collapsed;
                this.txtPakiranje01.Visibility = Visibility.Collapsed;
                this.txtBrojKomada.Visibility = Visibility.Visible;
                this.tbBrojKomada.Visibility = Visibility.Visible;
                this.tbVrstaPakiranja.Visibility = Visibility.Visible;
                this.txtVrstaPakiranja.Visibility = Visibility.Visible;
                this.tbPakiranjeJmj.Visibility = Visibility.Visible;
                this.txtPakiranjeJmj.Visibility = Visibility.Visible;
                this.tbBrojKomadaUPakiranju.Visibility = Visibility.Visible;
                this.txtBrojKomadaUPakiranju.Visibility = Visibility.Visible;
                this.txtVolumen.Visibility = Visibility.Visible;
                this.txtVolumen01.Visibility = Visibility.Collapsed;
                vise_roba = false;

                // robaId01 captures the bound RobaId so that a later Update can be given it even
                // if cmbRoba picks another row.
                roba = robe01[0];
                robaId01 = roba.RobaId;
                this.cmbRoba.SelectedValue = roba.RobaId;
                this.txtNetto.Text = roba.Netto.ToString001();
                this.txtBrutto.Text = objekt.Brutto.ToString001();
                this.txtVrstaPakiranja.Text = roba.VrstaPakiranjaNaziv;
                this.txtPakiranje.Text = roba.Pakiranje.ToString01();
                this.txtPakiranjeJmj.Text = roba.PakiranjeJmj;
                this.txtBrojKomadaUPakiranju.Text = roba.BrojKomadaUPakiranju.ToString001();
                this.txtBrojKomada.Text = roba.BrojKomada.ToString001();
                this.txtVolumen.Text = roba.Volumen.ToString001();

                // Copies the linked row into objekt. If Netto changed, GetBrutto reruns on the new
                // txtNetto text plus Tara; for example, Tara 2000 and Netto 1500 give Brutto 3500.
                // If Tara is empty, the box is cleared and objekt.Brutto becomes null.
                if (!grid_change)
                {
                    if (objekt.Netto != roba.Netto)
                    {
                        objekt.Netto = roba.Netto;
                        GetBrutto();
                    }
                    else
                    {
                        objekt.Netto = roba.Netto;
                    }
                    objekt.Pakiranje = roba.Pakiranje;
                    objekt.Brutto = MyExtensions.ToNullableDecimal(this.txtBrutto.Text);
                    objekt.PakiranjeJmj = roba.PakiranjeJmj;
                    objekt.BrojKomadaUPakiranju = roba.BrojKomadaUPakiranju;
                    objekt.BrojKomada = roba.BrojKomada;
                    objekt.VrstaPakiranjaNaziv = roba.VrstaPakiranjaNaziv;
                    objekt.TrgovackiNazivRobe = roba.TrgovackiNaziv;
                    objekt.Volumen = roba.Volumen;
                }
            }
            else
            {
                this.cmbRoba.Visibility = Visibility.Collapsed;
                this.txtRoba01.Visibility = Visibility.Visible;
                this.txtNetto.Visibility = Visibility.Collapsed;
                this.txtNetto01.Visibility = Visibility.Visible;
                this.txtPakiranje.Visibility = Visibility.Collapsed;
                this.txtPakiranje01.Visibility = Visibility.Visible;
                this.txtBrojKomada.Visibility = Visibility.Collapsed;
                this.tbBrojKomada.Visibility = Visibility.Collapsed;
                this.tbVrstaPakiranja.Visibility = Visibility.Collapsed;
                this.txtVrstaPakiranja.Visibility = Visibility.Collapsed;
                this.tbPakiranjeJmj.Visibility = Visibility.Collapsed;
                this.txtPakiranjeJmj.Visibility = Visibility.Collapsed;
                this.tbBrojKomadaUPakiranju.Visibility = Visibility.Collapsed;
                this.txtBrojKomadaUPakiranju.Visibility = Visibility.Collapsed;
                this.txtVolumen.Visibility = Visibility.Collapsed;
                this.txtVolumen01.Visibility = Visibility.Visible;
                // Several rows are linked, so the single-row reference and the combo selection are
                // dropped.
                vise_roba = true;

                roba = null;
                robaId01 = null;
                this.cmbRoba.SelectedIndex = -1;

                // Nullable sums stay null until the first row with a value, so a field where every
                // row is empty shows blank instead of 0. For example, Pakiranje values 3, null and
                // 5 sum to 8. Text fields are joined with ", ", and Netto is summed only when
                // grid_change is false.
                string pakJmj = string.Empty;
                string vrsta_pak = string.Empty;
                string roba_naziv = string.Empty;
                int? pak = null;
                decimal? brk_u_pak = null;
                decimal? brk = null;
                decimal? vol = null;
                decimal? netto = null;
                foreach (vw_DispozicijaRobaKNT k in robe01)
                {
                    if (!String.IsNullOrWhiteSpace(k.PakiranjeJmj))
                    {
                        pakJmj += k.PakiranjeJmj + ", ";
                    }
                    if (!String.IsNullOrWhiteSpace(k.VrstaPakiranjaNaziv))
                    {
                        vrsta_pak += k.VrstaPakiranjaNaziv + ", ";
                    }
                    if (!String.IsNullOrWhiteSpace(k.TrgovackiNaziv))
                    {
                        roba_naziv += k.TrgovackiNaziv + ", ";
                    }
                    if (k.Pakiranje.HasValue)
                    {
                        if (!pak.HasValue) pak = 0;
                        pak += k.Pakiranje.Value;
                    }
                    if (k.BrojKomadaUPakiranju.HasValue)
                    {
                        if (!brk_u_pak.HasValue) brk_u_pak = 0;
                        brk_u_pak += k.BrojKomadaUPakiranju.Value;
                    }
                    if (k.BrojKomada.HasValue)
                    {
                        if (!brk.HasValue) brk = 0;
                        brk += k.BrojKomada.Value;
                    }
                    if (k.Volumen.HasValue)
                    {
                        if (!vol.HasValue) vol = 0;
                        vol += k.Volumen.Value;
                    }
                    if (!grid_change)
                    {
                        if (k.Netto.HasValue)
                        {
                            if (!netto.HasValue) netto = 0;
                            netto += k.Netto.Value;
                        }
                    }
                }
                // Strips the trailing separator, so "A, B, " becomes "A, B" and a single "A, "
                // becomes "A".
                if (roba_naziv.Length > 2)
                {
                    roba_naziv = roba_naziv.Substring(0, roba_naziv.Length - 2);
                }
                if (!String.IsNullOrWhiteSpace(pakJmj) && pakJmj.Length > 2)
                {
                    pakJmj = pakJmj.Substring(0, pakJmj.Length - 2);
                }
                if (!String.IsNullOrWhiteSpace(vrsta_pak) && vrsta_pak.Length > 2)
                {
                    vrsta_pak = vrsta_pak.Substring(0, vrsta_pak.Length - 2);
                }

                this.txtRoba01.Text = "Više roba...";
                this.txtVrstaPakiranja.Text = vrsta_pak;
                this.txtPakiranje01.Text = pak.ToString01();
                this.txtVolumen01.Text = vol.ToString001();
                // The summed values are written to objekt even on a plain grid selection, because
                // in this layout IsKompanijaChanged doesn't compare them.
                objekt.PakiranjeJmj = pakJmj;
                objekt.BrojKomadaUPakiranju = brk_u_pak;
                objekt.BrojKomada = brk;
                objekt.VrstaPakiranjaNaziv = vrsta_pak;
                objekt.Pakiranje = pak;
                objekt.TrgovackiNazivRobe = roba_naziv;
                objekt.Volumen = vol;
                this.txtPakiranje01.Text = pak.ToString01();
                // GetBrutto now reads txtNetto01, so that box is filled before it is called. When
                // Netto changes, brutto is recomputed from it plus Tara; otherwise objekt.Brutto
                // takes the current box value.
                if (!grid_change)
                {
                    if (objekt.Netto != netto)
                    {
                        objekt.Netto = netto;
                        this.txtNetto01.Text = netto.ToString001();
                        GetBrutto();
                        objekt.Brutto = MyExtensions.ToNullableDecimal(this.txtBrutto.Text);
                    }
                    else
                    {
                        objekt.Netto = netto;
                        this.txtNetto01.Text = netto.ToString001();
                        objekt.Brutto = MyExtensions.ToNullableDecimal(this.txtBrutto.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether a pending action (grid move, close or New) may go ahead, returning the
        /// answer through canContinue. Nothing needs saving when there is no record and the form is
        /// empty, or when the record matches the fields. Otherwise the user is asked: Yes saves and
        /// passes on the result, No proceeds without saving, and Cancel blocks. An exception is
        /// reported and leaves canContinue false.
        /// </summary>
        public void BeforeChange(bool gridChange, EventArgs e, ref bool canContinue)
        {
            try
            {
                // A closed dispozicija can't be edited, so nothing here can be pending.
                if (close)
                {
                    canContinue = true;
                    return;
                }

                canContinue = false;

                int rowNumber = -1;

                // For mouse input, finds the clicked row from the original source. That source can
                // be a Border around a ContentPresenter (holding either a nested presenter or a
                // TextBlock), a DataGridCell, or another element whose parent is the cell. The
                // cell found is passed to grid001.GetRowIndex.
                if (gridChange)
                {
                    if (e is MouseEventArgs)
                    {
                        MouseEventArgs m = e as MouseEventArgs;

                        if (m.OriginalSource != null && m.OriginalSource is Border)
                        {
                            object content = ((ContentPresenter)((Border)m.OriginalSource).Child).Content;

                            if (content is ContentPresenter)
                            {
                                rowNumber = this.grid001.GetRowIndex((DataGridCell)((ContentPresenter)content).Parent);
                            }
                            else
                            {
                                rowNumber = this.grid001.GetRowIndex((DataGridCell)((TextBlock)content).Parent);
                            }
                        }
                        else if (m.OriginalSource != null && m.OriginalSource is DataGridCell)
                        {
                            rowNumber = this.grid001.GetRowIndex(m.OriginalSource as DataGridCell);
                        }
                        else
                        {
                            rowNumber = this.grid001.GetRowIndex((DataGridCell)((FrameworkElement)m.OriginalSource).Parent);
                        }
                    }

                    // Clicking the row that is already selected moves nothing, so no prompt is
                    // needed.
                    if (e is MouseEventArgs && rowNumber == this.grid001.SelectedIndex)
                    {
                        canContinue = true;
                        return;
                    }
                }

                // With no record, a prompt is needed only when a new one has been started, which
                // means empty was cleared by New.
                if (this.objekt == null)
                {
                    if (this.empty)
                    {
                        canContinue = true;
                        return;
                    }
                }
                else if (!IsKompanijaChanged())
                {
                    canContinue = true;
                    return;
                }

                string message = string.Empty;

                if (objekt == null)
                {
                    message = "Novi kontejner nije spremljen. Hoćete li spremiti novi kontejner?";
                }
                else
                {
                    message = "Kontejner je promijenjen. Hoćete li spremiti promjene?";
                }

                MessageBoxResult result = Xceed.Wpf.Toolkit.MessageBox.Show(message, "Dispozicija",
                    MessageBoxButton.YesNoCancel, MessageBoxImage.Warning);

                // No moves the grid straight to the clicked row; for keyboard input rowNumber is
                // still -1, so the selection is cleared.
                if (result == MessageBoxResult.No)
                {
                    canContinue = true;
                    if (gridChange)
                    {
                        this.grid001.SelectedIndex = rowNumber;
                    }
                    return;
                }
                else if (result == MessageBoxResult.Cancel)
                {
                    canContinue = false;
                    return;
                }

                // Save01 blocks on the modal busy window and returns whether the worker recorded a
                // successful save.
                canContinue = Save01();
                return;
            }
            catch (Exception ex)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Compares each stored field with its control, and any difference counts as an unsaved
        /// edit; a null objekt also counts as changed. Numbers are compared after parsing the box
        /// text, and strings through Pomocna.AreEqual. Item fields are checked only in the
        /// single-item layout, since the multi-row layout shows sums.
        /// </summary>
        private bool IsKompanijaChanged()
        {
            if (this.objekt == null) return true;

            if (!Pomocna.AreEqual(objekt.Broj, this.txtBroj.Text)) return true;
            if (objekt.Brutto != MyExtensions.ToNullableDecimal(this.txtBrutto.Text)) return true;
            if (!Pomocna.AreEqual(objekt.Plomba, txtPlomba.Text)) return true;
            if (!Pomocna.AreEqual(objekt.PrijevoznoSredstvo, this.txtPrijevoz.Text)) return true;
            if (!Pomocna.AreEqual(objekt.Stanje, this.cmbStanje.Text)) return true;
            if (objekt.Tara != MyExtensions.ToNullableDecimal(this.txtTara.Text)) return true;
            if (!Pomocna.AreEqual(objekt.Temperatura, this.txtTemperatura.Text)) return true;
            if (!Pomocna.AreEqual(objekt.Tip, this.cmbTip.Text)) return true;
            if (!Pomocna.AreEqual(objekt.MRN, this.txtMRN.Text)) return true;

            if (!vise_roba)
            {
                if (objekt.Volumen != MyExtensions.ToNullableDecimal(txtVolumen.Text)) return true;
                if (objekt.Netto != MyExtensions.ToNullableDecimal(txtNetto.Text)) return true;
                if (!Pomocna.AreEqual(objekt.TrgovackiNazivRobe, cmbRoba.Text)) return true;
                if (objekt.Pakiranje != MyExtensions.ToNullableInt(txtPakiranje.Text)) return true;
                if (!Pomocna.AreEqual(objekt.PakiranjeJmj, txtPakiranjeJmj.Text)) return true;
                if (objekt.BrojKomadaUPakiranju != MyExtensions.ToNullableDecimal(txtBrojKomadaUPakiranju.Text)) return true;
                if (objekt.BrojKomada != MyExtensions.ToNullableDecimal(txtBrojKomada.Text)) return true;
            }

            return false;
        }

        /// <summary>
        /// After a delete, only New stays enabled until another row is selected.
        /// </summary>
        private void DisableButtons()
        {
            this.btnNew.IsEnabled = true;
            this.btnDelete.IsEnabled = false;
            this.btnSave.IsEnabled = false;
        }

        public bool MyLoad(ref string error)
        {
            return true;
        }

        /// <summary>
        /// Runs once, guarded by Binded. BindUkupno runs before the grid is bound so the totals row
        /// is already in the source. The combos show and return Oznaka for Tip and Stanje, and
        /// cmbRoba shows TrgovackiNaziv while returning RobaId.
        /// </summary>
        public void MyBind()
        {
            if (Binded) return;

            this.BindUkupno();

            this.grid001.ItemsSource = objekti;
            this.cmbTip.ItemsSource = tipovi;
            this.cmbTip.DisplayMemberPath = "Oznaka";
            this.cmbTip.SelectedValuePath = "Oznaka";

            this.cmbStanje.ItemsSource = stanja;
            this.cmbStanje.DisplayMemberPath = "Oznaka";
            this.cmbStanje.SelectedValuePath = "Oznaka";

            BindRobe01();

            this.cmbRoba.ItemsSource = myRobe01;
            this.cmbRoba.DisplayMemberPath = "TrgovackiNaziv";
            this.cmbRoba.SelectedValuePath = "RobaId";
            Binded = true;
        }

        /// <summary>
        /// Builds one unsaved link row per entry in robe, with KNT_Id and the quantities null, and
        /// sorts the rows by TrgovackiNaziv. The list object is replaced, so cmbRoba has to be
        /// rebound afterwards, as Bind01 and New do.
        /// </summary>
        private void BindRobe01()
        {
            myRobe01 = new List<vw_DispozicijaRobaKNT>();
            foreach (vw_DispozicijaRoba r in robe)
            {
                myRobe01.Add(new vw_DispozicijaRobaKNT
                {
                    BrojKomada = null,
                    BrojKomadaUPakiranju = r.BrojKomadaUPakiranju,
                    DispozicijaId = dispozicijaId,
                    IsChecked = false,
                    KNT_Id = null,
                    Naziv = r.Naziv,
                    Netto = null,
                    Pakiranje = null,
                    PakiranjeJmj = r.PakiranjeJmj,
                    RobaId = r.RobaId,
                    TrgovackiNaziv = r.TrgovackiNaziv,
                    VrstaPakiranjaNaziv = r.VrstaPakiranjaNaziv,
                    Volumen = null
                });
            }
            myRobe01 = myRobe01.OrderBy(n => n.TrgovackiNaziv).ToList();
        }

        /// <summary>
        /// When Main.IsRadnik01(false) returns false the click does nothing. The dialog reads
        /// objekt.Broj, and the button is enabled only by EnableButtons or by SetEnabled restoring
        /// an earlier state. Only Yes proceeds. The worker is started before ShowDialog because
        /// ShowDialog blocks until the busy window closes.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(false)) return;

            if (this.close)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show("Ne možete mijenjati zatvorenu dispoziciju", "Dispozicija",
                    MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            this.SetBusyWindowPosition();

            MessageBoxResult result = Xceed.Wpf.Toolkit.MessageBox.Show("Jeste li sigurni da želite izbrisati kontejner " +
                this.objekt.Broj + ".", "Dispozicija", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

            if (result != MessageBoxResult.Yes) return;

            busyWindow.Visibility = Visibility.Visible;
            // Text is set in advance for the success state and Text01 for the working state.
            busyWindow.Text = "Brisanje kontejnera uspješno.";
            busyWindow.Text01 = "Brišem kontejner...";

            // Captures the button states first, so a failed delete can restore them.
            this.GetEnabled();

            this.btnDelete.IsEnabled = false;

            this.Cursor = Cursors.Wait;

            // Resets the outcome flags from any earlier run, so StoryBoard2_Completed sees only
            // this run's result.
            this.save = false;
            this.delete = false;
            this.empty = false;

            this.save001 = false;
            this.delete001 = true;

            busyWindow.Begin();
            bw.RunWorkerAsync();
            busyWindow.ShowDialog();
        }

        /// <summary>
        /// Runs on the worker thread. A false result from the service is passed on as it is, and an
        /// exception becomes an error text through Pomocna.Error.
        /// </summary>
        private bool Delete(ref string error)
        {
            try
            {
                if (this.service.Delete(this.objekt.KNT_Id, ref error, Main.Korisnik.KorisnikId)) return true;

                return false;
            }
            catch (Exception ex)
            {
                error = Pomocna.Error(ex, "kontejner", "");

                return false;
            }
        }

        /// <summary>
        /// Snapshots the button states before they are disabled during work; SetEnabled puts them
        /// back after a failure, or when the run recorded neither outcome.
        /// </summary>
        private void GetEnabled()
        {
            this.delete01 = this.btnDelete.IsEnabled;
            this.save01 = this.btnSave.IsEnabled;
        }

        private void SetEnabled()
        {
            this.btnDelete.IsEnabled = this.delete01;
            this.btnSave.IsEnabled = this.save01;
        }

        /// <summary>
        /// Collects every missing required field into one message, for example "Potrebno je unijeti
        /// stanje, broj kontejnera." The trailing ", " is removed, and any addition to the prefix
        /// means the check fails.
        /// </summary>
        private bool Validacija()
        {
            if (this.close)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show("Ne možete mijenjati zatvorenu dispoziciju", "Dispozicija",
                    MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            string error = "Potrebno je unijeti ";

            if (String.IsNullOrWhiteSpace(this.cmbStanje.Text))
            {
                error += "stanje, ";
            }
            if (String.IsNullOrWhiteSpace(this.cmbTip.Text))
            {
                error += "tip, ";
            }
            if (String.IsNullOrWhiteSpace(this.txtBroj.Text))
            {
                error += "broj kontejnera, ";
            }

            if (error != "Potrebno je unijeti ")
            {
                error = error.Remove(error.Length - 2, 2);
                Xceed.Wpf.Toolkit.MessageBox.Show(error + ".", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Set by SaveObject on the UI thread and read by Save on the worker thread; true means
        /// objekt has no stored row yet.
        /// </summary>
        bool insert = false;

        /// <summary>
        /// Runs on the worker thread without touching controls. With exactly one linked row, that
        /// row goes to Insert or Update as a DispozicijaRobaKNT; otherwise only the container goes
        /// to Insert01 or Update01. A successful insert gives the new id to objekt and roba and
        /// appends objekt to objekti, where BindUkupno later moves the totals row back to the end.
        /// Any success reloads myRobe.
        /// </summary>
        private bool Save(ref string error)
        {
            try
            {
                bool ret = false;
                if (insert)
                {
                    int KNT_Id = 0;
                    objekt.DispozicijaId = dispozicijaId;

                    if (!vise_roba)
                    {
                        if (roba == null)
                        {
                            ret = service.Insert01(objekt, out KNT_Id, Main.Korisnik.KorisnikId);
                        }
                        else
                        {
                            DispozicijaRobaKNT r = new DispozicijaRobaKNT
                            {
                                KNT_Id = 0,
                                RobaId = roba.RobaId,
                                Netto = roba.Netto,
                                Pakiranje = roba.Pakiranje,
                                BrojKomada = roba.BrojKomada,
                                Volumen = roba.Volumen
                            };

                            ret = service.Insert(objekt, r, out KNT_Id, ref error, Main.Korisnik.KorisnikId);
                        }
                    }
                    else
                    {
                        ret = service.Insert01(objekt, out KNT_Id, Main.Korisnik.KorisnikId);
                    }

                    if (ret)
                    {
                        objekt.KNT_Id = KNT_Id;
                        objekti.Add(objekt);
                        if (!vise_roba && roba != null)
                        {
                            roba.KNT_Id = KNT_Id;
                        }
                    }
                    else
                    {
                        // A failed insert drops the new object, so the form still counts as an
                        // unsaved new record.
                        objekt = null;
                    }
                }
                else
                {
                    if (!vise_roba)
                    {
                        if (roba == null)
                        {
                            ret = service.Update01(objekt, Main.Korisnik.KorisnikId);
                        }
                        else
                        {
                            DispozicijaRobaKNT r = new DispozicijaRobaKNT
                            {
                                KNT_Id = MyExtensions.ToInt(roba.KNT_Id),
                                RobaId = roba.RobaId,
                                Netto = roba.Netto,
                                Pakiranje = roba.Pakiranje,
                                BrojKomada = roba.BrojKomada,
                                Volumen = roba.Volumen
                            };

                            // robaId01 is the RobaId bound with the record, sent alongside the
                            // possibly different current row.
                            ret = service.Update(objekt, r, robaId01, ref error, Main.Korisnik.KorisnikId);
                        }
                    }
                    else
                    {
                        ret = service.Update01(objekt, Main.Korisnik.KorisnikId);
                    }
                }

                if (ret)
                {
                    this.myRobe = robe_service01.Get(dispozicijaId).ToList();
                }

                return ret;
            }
            catch (Exception e)
            {
                // The same reset as a failed insert, so an exception doesn't leave half-created
                // state in objekt.
                if (insert)
                {
                    objekt = null;
                }
                error = PomocniLibrary.Pomocna.Error(e, "kontejner", "");
                return false;
            }
        }

        private void AfterSave()
        {
            if (insert)
            {
                this.grid001.ItemsSource = null;
                this.grid001.ItemsSource = objekti;
                this.grid001.Items.Refresh();
                grid001.SelectedItem = objekt;
                this.grid001.ScrollIntoView(objekt);
            }
        }

        /// <summary>
        /// Copies the form into objekt on the UI thread before the worker starts. A new record gets
        /// a fresh object, and its single chosen row takes the quantities from the boxes. For an
        /// existing record that had a link, every saved link of this container in myRobe and every
        /// combo row is cleared first, then roba is refilled. That order matters because roba is
        /// one of those cleared rows.
        /// </summary>
        private void SaveObject()
        {
            if (this.objekt == null)
            {
                this.insert = true;
                objekt = new vw_DispozicijaKNT();

                if (!vise_roba && roba != null)
                {
                    roba.Netto = MyExtensions.ToNullableDecimal(txtNetto.Text);
                    roba.Pakiranje = MyExtensions.ToNullableInt(txtPakiranje.Text);
                    roba.BrojKomada = MyExtensions.ToNullableDecimal(txtBrojKomada.Text);
                    roba.Volumen = MyExtensions.ToNullableDecimal(txtVolumen.Text);
                    roba.IsChecked = true;
                }
                else
                {
                    roba = null;
                }
            }
            else
            {
                this.insert = false;

                if (!vise_roba && roba != null)
                {
                    if (robaId01.HasValue)
                    {
                        List<vw_DispozicijaRobaKNT> robe01 = myRobe.Where(n => n.KNT_Id == objekt.KNT_Id).ToList();
                        if (robe01 != null)
                        {
                            foreach (vw_DispozicijaRobaKNT k in robe01)
                            {
                                k.KNT_Id = null;
                                k.Netto = null;
                                k.Pakiranje = null;
                                k.BrojKomada = null;
                                k.Volumen = null;
                                k.IsChecked = false;
                            }
                        }

                        foreach (vw_DispozicijaRobaKNT k in myRobe01)
                        {
                            k.KNT_Id = null;
                            k.Netto = null;
                            k.Pakiranje = null;
                            k.BrojKomada = null;
                            k.Volumen = null;
                            k.IsChecked = false;
                        }
                    }

                    roba.KNT_Id = objekt.KNT_Id;
                    // RobaId follows the current combo selection, which may differ from robaId01.
                    roba.RobaId = MyExtensions.ToInt(MyExtensions.ToNullableInt(cmbRoba.SelectedValue));
                    roba.Netto = MyExtensions.ToNullableDecimal(txtNetto.Text);
                    roba.Pakiranje = MyExtensions.ToNullableInt(txtPakiranje.Text);
                    roba.BrojKomada = MyExtensions.ToNullableDecimal(txtBrojKomada.Text);
                    roba.Volumen = MyExtensions.ToNullableDecimal(txtVolumen.Text);
                    roba.IsChecked = true;
                }
                else
                {
                    roba = null;
                }
            }

            // Optional texts pass through EmptyToNull, and the combos store SelectedValue instead
            // of their display text.
            this.objekt.Broj = this.txtBroj.Text;
            this.objekt.Tara = MyExtensions.ToNullableDecimal(this.txtTara.Text);
            this.objekt.Brutto = MyExtensions.ToNullableDecimal(this.txtBrutto.Text);
            this.objekt.Plomba = MyExtensions.EmptyToNull(this.txtPlomba.Text);
            this.objekt.PrijevoznoSredstvo = MyExtensions.EmptyToNull(this.txtPrijevoz.Text);
            this.objekt.Stanje = MyExtensions.ToNullableString(cmbStanje.SelectedValue);
            this.objekt.Temperatura = MyExtensions.EmptyToNull(this.txtTemperatura.Text);
            this.objekt.Tip = MyExtensions.ToNullableString(cmbTip.SelectedValue);
            this.objekt.MRN = MyExtensions.EmptyToNull(this.txtMRN.Text);

            // In the single-item layout, the chosen row's values are copied onto objekt so the
            // grid row shows them after the save.
            if (!vise_roba)
            {
                if (roba != null)
                {
                    objekt.TrgovackiNazivRobe = roba.TrgovackiNaziv;
                    objekt.Netto = roba.Netto;
                    objekt.Pakiranje = roba.Pakiranje;

                    objekt.PakiranjeJmj = roba.PakiranjeJmj;
                    objekt.BrojKomadaUPakiranju = roba.BrojKomadaUPakiranju;
                    objekt.BrojKomada = roba.BrojKomada;
                    objekt.VrstaPakiranjaNaziv = roba.VrstaPakiranjaNaziv;
                    objekt.Volumen = roba.Volumen;
                }
            }
        }

        /// <summary>
        /// When Main.IsRadnik01(false) returns false the click does nothing; otherwise it saves
        /// without a prompt.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(false)) return;

            SetBusyWindowPosition();
            Save01();
        }

        /// <summary>
        /// Outcome flags set by bw_DoWork only on success and read by StoryBoard2_Completed and
        /// Save01; they are reset before each run.
        /// </summary>
        private bool save = false;
        private bool delete = false;

        /// <summary>
        /// Button states captured by GetEnabled and restored by SetEnabled.
        /// </summary>
        private bool delete01;
        private bool save01;

        /// <summary>
        /// Validates, copies the form into objekt, disables Save and runs the worker behind the
        /// modal busy window. It returns save as it stands when ShowDialog returns, and
        /// BeforeChange uses that value to allow or block the pending action. A failed validation
        /// returns false without touching objekt.
        /// </summary>
        private bool Save01()
        {
            if (!this.Validacija()) return false;

            busyWindow.Visibility = Visibility.Visible;
            busyWindow.Text = "Uspješno spremanje podataka o kontejneru.";
            busyWindow.Text01 = "Spremam podatke o kontejneru...";

            this.SaveObject();

            this.GetEnabled();

            this.btnSave.IsEnabled = false;

            this.Cursor = Cursors.Wait;

            this.save = false;
            this.delete = false;
            this.empty = false;

            this.save001 = true;

            this.delete001 = false;

            busyWindow.Begin();
            bw.RunWorkerAsync();
            busyWindow.ShowDialog();

            return save;
        }

        /// <summary>
        /// Used once a stored record is shown, so the Save button is relabelled for changes instead
        /// of a first save.
        /// </summary>
        private void EnableButtons()
        {
            this.btnNew.IsEnabled = true;
            this.btnSave.IsEnabled = true;
            this.btnDelete.IsEnabled = true;

            btnSave.Content = "Spremi promjene";
        }

        /// <summary>
        /// canContinue starts false. BeforeChange gets no event args, which is fine because with
        /// gridChange false they are never read.
        /// </summary>
        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(false)) return;

            bool canContinue = false;
            BeforeChange(false, null, ref canContinue);

            if (canContinue)
            {
                this.empty = false;

                New();
            }
        }

        /// <summary>
        /// Starts a blank record. It rebuilds and rebinds the combo list, drops objekt and roba,
        /// restores the single-item layout, and leaves only Save enabled. It then clears the boxes,
        /// deselects the grid (which grid_SelectionChanged ignores) and shows the editor.
        /// </summary>
        private void New()
        {
            try
            {
                this.BindRobe01();

                this.cmbRoba.ItemsSource = null;
                this.cmbRoba.ItemsSource = myRobe01;

                this.objekt = null;
                this.roba = null;

                this.vise_roba = false;
                this.cmbRoba.Visibility = Visibility.Visible;
                this.txtRoba01.Visibility = Visibility.Collapsed;
                this.txtNetto.Visibility = Visibility.Visible;
                this.txtNetto01.Visibility = Visibility.Collapsed;
                this.txtPakiranje.Visibility = Visibility.Visible;
                this.txtPakiranje01.Visibility = Visibility.Collapsed;
                this.txtBrojKomada.Visibility = Visibility.Visible;
                this.tbBrojKomada.Visibility = Visibility.Visible;
                this.tbVrstaPakiranja.Visibility = Visibility.Visible;
                this.txtVrstaPakiranja.Visibility = Visibility.Visible;
                this.tbPakiranjeJmj.Visibility = Visibility.Visible;
                this.txtPakiranjeJmj.Visibility = Visibility.Visible;
                this.tbBrojKomadaUPakiranju.Visibility = Visibility.Visible;
                this.txtBrojKomadaUPakiranju.Visibility = Visibility.Visible;
                this.txtVolumen.Visibility = Visibility.Visible;
                this.txtVolumen01.Visibility = Visibility.Collapsed;

                this.btnNew.IsEnabled = false;
                this.btnSave.IsEnabled = true;
                this.btnDelete.IsEnabled = false;

                btnSave.Content = "Spremi";

                this.ClearTextBoxes();

                this.grid001.SelectedItem = null;
                this.gridNaziv.Visibility = Visibility.Visible;

                this.cmbStanje.Focus();
            }
            catch (Exception e)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show("Došlo je do pogreške. Greška je:\r\n" + e.Message, "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Clears the boxes of both layouts. None of them has focus during this, so no
        /// recalculation handler fires.
        /// </summary>
        private void ClearTextBoxes()
        {
            this.txtMRN.Text = string.Empty;
            this.cmbRoba.Text = string.Empty;
            this.txtBroj.Text = string.Empty;
            this.txtTara.Text = string.Empty;
            this.txtNetto.Text = string.Empty;
            this.txtBrutto.Text = string.Empty;
            this.txtPlomba.Text = string.Empty;
            this.txtPrijevoz.Text = string.Empty;
            this.cmbStanje.Text = string.Empty;
            this.txtTemperatura.Text = string.Empty;
            this.cmbTip.Text = string.Empty;
            this.txtVolumen.Text = string.Empty;
            this.txtPakiranje.Text = string.Empty;
            this.txtPakiranjeJmj.Text = string.Empty;
            this.txtBrojKomadaUPakiranju.Text = string.Empty;
            this.txtBrojKomada.Text = string.Empty;
            this.txtVrstaPakiranja.Text = string.Empty;
            this.txtRoba01.Text = string.Empty;
            this.txtNetto01.Text = string.Empty;
            this.txtPakiranje01.Text = string.Empty;
        }

        /// <summary>
        /// Drops the previous totals row (KNT_Id -1), sums the numeric columns of the remaining
        /// rows into a new row, passes each sum through MyExtensions.NulaToNull, and appends it.
        /// For example, Netto 1500 and 2000 give 3500. objekti becomes a new list.
        /// </summary>
        private void BindUkupno()
        {
            if (objekti != null)
            {
                objekti = (from n in objekti where n.KNT_Id != -1 select n).ToList();
            }

            vw_DispozicijaKNT u = new vw_DispozicijaKNT();
            u.KNT_Id = -1;
            u.Stanje = "Ukupno:";
            u.BrojKomada = 0;
            u.Brutto = 0;
            u.Tara = 0;
            u.Netto = 0;
            u.Pakiranje = 0;
            u.Volumen = 0;

            foreach (vw_DispozicijaKNT k in objekti)
            {
                u.KNT_Id = -1;
                u.BrojKomada += MyExtensions.ToDecimal(k.BrojKomada);
                u.Tara += MyExtensions.ToDecimal(k.Tara);
                u.Brutto += MyExtensions.ToDecimal(k.Brutto);
                u.Netto += MyExtensions.ToDecimal(k.Netto);
                u.Pakiranje += MyExtensions.ToInt(k.Pakiranje);
                u.Volumen += MyExtensions.ToDecimal(k.Volumen);
            }

            u.BrojKomada = MyExtensions.NulaToNull(u.BrojKomada);
            u.Brutto = MyExtensions.NulaToNull(u.Brutto);
            u.Tara = MyExtensions.NulaToNull(u.Tara);
            u.Netto = MyExtensions.NulaToNull(u.Netto);
            u.Pakiranje = MyExtensions.NulaToNull(u.Pakiranje);
            u.Volumen = MyExtensions.NulaToNull(u.Volumen);

            objekti.Add(u);
        }

        /// <summary>
        /// Needs a saved record, because Roba0001 is given its KNT_Id. On OK, its Objekti becomes
        /// the combo list, myRobe is reloaded, and Bind01(false) writes the derived values into
        /// objekt. The grid is then rebound to show them.
        /// </summary>
        private void btnViseRoba_Click(object sender, RoutedEventArgs e)
        {
            if (this.objekt == null)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show("Prvo morate spremiti kontejner.", "Dispozicija",
                    MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            Roba0001 r = new Roba0001(myRobe01, objekt.KNT_Id);
            var result = r.ShowDialog();

            if (result != null && result.Value)
            {
                myRobe01 = r.Objekti;
                this.myRobe = robe_service01.Get(objekt.DispozicijaId).ToList();
                Bind01(false);
                this.grid001.ItemsSource = null;
                this.grid001.ItemsSource = objekti;
                this.grid001.Items.Refresh();
            }
        }

        /// <summary>
        /// User picks only. Finds the chosen row by RobaId, unlinks every other combo row, and
        /// marks the chosen one. Its values go into the boxes, whose assignments don't trigger
        /// recalculation because they don't have focus.
        /// </summary>
        private void txtRoba_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.cmbRoba.IsMouseCaptureWithin || cmbRoba.IsKeyboardFocusWithin)
            {
                roba = myRobe01.Where(n => n.RobaId == (int)this.cmbRoba.SelectedValue).FirstOrDefault();
                foreach (vw_DispozicijaRobaKNT k in myRobe01)
                {
                    if (k.RobaId != roba.RobaId)
                    {
                        k.KNT_Id = null;
                        k.Netto = null;
                        k.Pakiranje = null;
                        k.BrojKomada = null;
                        k.IsChecked = false;
                        k.IsChecked = false;
                    }
                }
                roba.IsChecked = true;
                this.cmbRoba.SelectedValue = roba.RobaId;
                this.txtNetto.Text = roba.Netto.ToString001();
                this.txtVrstaPakiranja.Text = roba.VrstaPakiranjaNaziv;
                this.txtPakiranje.Text = roba.Pakiranje.ToString01();
                this.txtPakiranjeJmj.Text = roba.PakiranjeJmj;
                this.txtBrojKomadaUPakiranju.Text = roba.BrojKomadaUPakiranju.ToString001();
                this.txtBrojKomada.Text = roba.BrojKomada.ToString001();
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The totals row, marked by KNT_Id -1, is coloured and disabled so it stands apart from
        /// the container rows and can't be edited.
        /// </summary>
        private void grid001_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            vw_DispozicijaKNT kntUkupno = e.Row.DataContext as vw_DispozicijaKNT;

            if (kntUkupno != null && kntUkupno.KNT_Id == -1)
            {
                e.Row.Background = "#FF00FF8B".ToBoja01();

                e.Row.IsEnabled = false;
            }
        }
    }
}
