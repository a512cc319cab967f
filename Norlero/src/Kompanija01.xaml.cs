/*
 * Provides a WPF view for browsing, creating, editing and deleting partner records: a grid lists
 * every partner, and a form shows the selected one. MyLoad fills five lists from the services, and
 * MyBind then attaches them to the grid and pickers. Selecting a row copies the partner into the
 * form. Before the selection moves, a new partner starts or the view closes, BeforeChange compares
 * the form with the partner and can ask to save. Save and delete run on a BackgroundWorker while a
 * modal busy window plays two storyboards, and the storyboard and worker handlers share flags to
 * decide how the grid and buttons end up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Xceed.Wpf.Toolkit;
using Data01;
using Service01;
using ControlLibrary;
using PomocniLibrary;
using MessageBox = Xceed.Wpf.Toolkit.MessageBox;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for Kompanija01.xaml
    /// </summary>
    public partial class Kompanija01 : UserControl, IWindow
    {
        private KompanijaService service = new KompanijaService();
        private R12Service r12_service = new R12Service();
        private GrupaPartneraService grupa_service = new GrupaPartneraService();
        private DrzavaService country_service = new DrzavaService();
        private MjestoService mjesto_service = new MjestoService();

        /// <summary>
        /// Partner shown in the form; null while a new, not yet saved partner is being entered.
        /// Save and Delete work on this object, and on insert it is the instance added to objekti.
        /// </summary>
        private vw_Partner kompanija;
        private BackgroundWorker bw = new BackgroundWorker();
        BusyWindow busyWindow = new BusyWindow(false, false);

        /// <summary>
        /// Set by bw_DoWork only when the save or delete succeeds. Save01 returns save, and
        /// StoryBoard2_Completed uses both flags to choose how to update the grid.
        /// </summary>
        private bool save, delete;
        /// <summary>
        /// Snapshot of the buttons' IsEnabled taken by GetEnabled before a background run, so
        /// SetEnabled can restore them if the run fails.
        /// </summary>
        private bool save01, delete01;
        /// <summary>
        /// True when there is nothing unsaved to ask about: at start and after a delete. New and
        /// the save/delete paths clear it, so BeforeChange prompts for an unsaved new partner.
        /// </summary>
        private bool empty = true;
        private bool view01;
        /// <summary>
        /// Chosen by SaveObject: true when kompanija was null and a new object was created, which
        /// makes Save call Insert instead of Update.
        /// </summary>
        private bool insert;
        /// <summary>
        /// Set when the worker succeeds before the first busy storyboard has finished, so
        /// StoryBoard_Completed calls Uspjeh once the storyboard ends.
        /// </summary>
        private bool canRunUspjeh = false;

        private List<vw_Partner> objekti = new List<vw_Partner>();
        private List<VrstaPartnera> r12 = new List<VrstaPartnera>();
        private List<GrupaPartnera> grupa01 = new List<GrupaPartnera>();
        private List<Drzava> countries = new List<Drzava>();
        private List<Mjesto> mjesta = new List<Mjesto>();

        /// <summary>
        /// Choose which operation bw_DoWork runs. Save01 and btnDelete_Click set exactly one of
        /// them before starting the worker.
        /// </summary>
        private bool save001, delete001;
        /// <summary>
        /// Set by MyBind. It makes a second MyLoad or MyBind call do nothing, so the blank picker
        /// entries are not inserted twice.
        /// </summary>
        public bool Binded { get; set; }

        /// <summary>
        /// Returns whether the view may close. When Main.IsRadnik001(true) is false it closes with
        /// no check; otherwise BeforeChange decides, and may prompt and save.
        /// </summary>
        public bool Closing()
        {
            if (!Main.IsRadnik001(true))
            {
                return true;
            }

            bool canContinue = false;
            BeforeChange(false, null, ref canContinue);
            return canContinue;
        }

        public Kompanija01()
        {
            this.InitializeComponent();
            
            this.txtOznaka.TextChanged += txtOznaka_TextChanged;
            this.btnCountry.SelectedItemChanged += btnCountry_Change;
            this.btnCountry.MoveNext += btnCountry_MoveNext;
            this.btnMjesto.MoveNext += btnMjesto_MoveNext;

            // Event wiring happens once here. The grid's preview handlers let BeforeChange veto a
            // row change before the DataGrid acts on the click or key.
            this.grid001.EqualWidth = false;
            this.grid001.SelectionChanged += grid_SelectionChanged;
            this.grid001.PreviewKeyDown += grid001_PreviewKeyDown;
            this.grid001.PreviewMouseLeftButtonDown += grid001_PreviewMouseLeftButtonDown;

            // Nothing is selected yet, so every action except New starts disabled and the form is
            // hidden.
            this.btnPregled.IsEnabled = false;
            this.btnSave.IsEnabled = false;
            this.btnDelete.IsEnabled = false;
            this.btnView.IsEnabled = false;
            this.gridNaziv.Visibility = Visibility.Hidden;

            bw.DoWork += bw_DoWork;
            bw.RunWorkerCompleted += bw_RunWorkerCompleted;

            busyWindow.StoryBoard.Completed += new EventHandler(StoryBoard_Completed);
            busyWindow.StoryBoard2.Completed += new EventHandler(StoryBoard2_Completed);

            SetBusyWindowPosition();
        }

        public void SetBusyWindowPosition()
        {
            busyWindow.Left = 182;
            busyWindow.Top = 175;
        }

        private void btnCountry_MoveNext(object sender, RoutedEventArgs e)
        {
            btnMjesto.Focus();
        }


        private void btnMjesto_MoveNext(object sender, RoutedEventArgs e)
        {
            txtAdresa.Focus();
        }

        /// <summary>
        /// Copies the value into the OIB box when it reaches 11 characters, the OIB box is still
        /// blank, and Pomocna.CheckOIB accepts it. The empty catch means any failure here leaves
        /// both boxes as they are.
        /// </summary>
        private void txtOznaka_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (txtOznaka.Text.Length == 11 && string.IsNullOrWhiteSpace(txtOIB.Text))
                {
                    string msg = string.Empty;
                    if (Pomocna.CheckOIB(txtOznaka.Text, ref msg))
                    {
                        txtOIB.Text = txtOznaka.Text;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Limits the place picker to places of the chosen country, sorted by name. With no country
        /// it clears the picker and removes its source entirely.
        /// </summary>
        private void btnCountry_Change(object sender, RoutedEventArgs e)
        {
            if (btnCountry.SelectedItem == null)
            {
                btnMjesto.Empty();
                btnMjesto.Source = null;
                return;
            }
            List<Mjesto> x = mjesta.Where(p => p.DrzavaId == btnCountry.SelectedItem.DrzavaId).OrderBy(n => n.Naziv).ToList();

            btnMjesto.Empty();
            btnMjesto.Source = x;
        }

        /// <summary>
        /// Marks the first busy storyboard as finished. If the worker already succeeded
        /// (canRunUspjeh), it starts the success display now; otherwise bw_RunWorkerCompleted
        /// starts it when it completes.
        /// </summary>
        private void StoryBoard_Completed(object sender, EventArgs e)
        {
            busyWindow.Storyboard1End = true;
            if (canRunUspjeh)
            {
                canRunUspjeh = false;
                busyWindow.Uspjeh();
            }
        }

        /// <summary>
        /// Runs when the second busy storyboard ends: it hides the busy window and applies the
        /// outcome. For a successful insert the grid's ItemsSource is reset, because objekti is a
        /// plain List, which raises no change notifications for the new item at index 0. An update
        /// only needs a refresh. A delete removes the partner from the list and returns the form to
        /// its empty state.
        /// </summary>
        private void StoryBoard2_Completed(object sender, EventArgs e)
        {
            busyWindow.Visibility = Visibility.Hidden;
            this.Cursor = Cursors.Arrow;

            empty = false;

            if (save)
            {
                EnableButtons();
                if (insert)
                {
                    grid001.ItemsSource = null;
                    grid001.ItemsSource = objekti;
                    grid001.Items.Refresh();
                    grid001.SelectedItem = kompanija;
                    grid001.ScrollIntoView(kompanija);
                }
                else
                {
                    grid001.Items.Refresh();
                }
            }
            else if (delete)
            {
                empty = true;
                objekti.Remove(kompanija);
                grid001.Items.Refresh();
                DisableButtons();
                gridNaziv.Visibility = Visibility.Hidden;
            }
            else
            {
                // Neither operation succeeded, so the buttons go back to the states GetEnabled
                // captured.
                SetEnabled();
            }
        }

        /// <summary>
        /// Back on the UI thread. A non-null Result holds the error text set by bw_DoWork: the busy
        /// window is hidden, the message is shown, and the buttons are restored. On success the two
        /// storyboards can finish in either order: if the first one is done Uspjeh runs now,
        /// otherwise canRunUspjeh defers it to StoryBoard_Completed.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = System.Windows.Input.Cursors.Arrow;

            if (e.Result != null)
            {
                this.Cursor = System.Windows.Input.Cursors.Arrow;
                busyWindow.Visibility = Visibility.Hidden;

                MessageBox.Show(e.Result.ToString(), "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);

                if (!busyWindow.Storyboard1End)
                {
                    busyWindow.StoryBoard.Stop();
                }

                SetEnabled();
            }
            else
            {
                if (busyWindow.Storyboard1End)
                {
                    canRunUspjeh = false;
                    busyWindow.Uspjeh();
                }
                else
                {
                    canRunUspjeh = true;
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread. It reports failure only through e.Result, because the
        /// UI-thread handlers read save/delete and e.Result afterwards. When neither save001 nor
        /// delete001 is set it does nothing, and Result stays null.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            string error = string.Empty;

            if (save001)
            {
                if (!Save(ref error))
                {
                    e.Result = error;
                }
                else
                {
                    save = true;
                }
            }
            else if (delete001)
            {
                if (!Delete(ref error))
                {
                    e.Result = error;
                }
                else
                {
                    delete = true;
                }
            }
        }

        /// <summary>
        /// Every key pressed in the grid goes through BeforeChange. A keyboard event never yields a
        /// row index, so unsaved changes always prompt, and marking the event handled stops the
        /// grid from moving when the user cancels or the save fails.
        /// </summary>
        private void grid001_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (!Main.IsRadnik001(true))
            {
                return;
            }

            bool canContinue = true;
            BeforeChange(true, e, ref canContinue);

            e.Handled = !canContinue;
        }

        /// <summary>
        /// Climbs the visual tree from the clicked element to a cell or column header. Clicks
        /// outside any cell are left alone, and header clicks pass through untouched so sorting
        /// still works. Only cell clicks are checked by BeforeChange.
        /// </summary>
        private void grid001_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!Main.IsRadnik001(true))
            {
                return;
            }
            DependencyObject dep = (DependencyObject)e.OriginalSource;

            while ((dep != null) && !(dep is DataGridCell) && !(dep is DataGridColumnHeader))
            {
                dep = VisualTreeHelper.GetParent(dep);
            }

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
        /// Clearing the selection (New sets it to null) returns early, so the blank form is not
        /// overwritten. Otherwise every field of the selected partner is copied into the form, and
        /// GetMjesto selects its country and place.
        /// </summary>
        private void grid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (grid001.SelectedItem == null)
            {
                return;
            }

            kompanija = grid001.SelectedItem as vw_Partner;

            EnableButtons();

            gridNaziv.Visibility = Visibility.Visible;
            txtMaticniBroj.Text = kompanija.MaticniBroj;
            txtOznaka.Text = kompanija.Oznaka;
            txtNaziv.Text = kompanija.Naziv;
            cmbR12.Text = kompanija.VrstaPartnera;
            txtOIB.Text = kompanija.OIB.ToString();
            cmbGrupa.SelectedValue = kompanija.GrupaPartneraId.ToInt();
            GetMjesto();
            txtAdresa.Text = kompanija.Adresa;
            txtEORI.Text = kompanija.EORI;
            txtIBAN.Text = kompanija.IBAN;
            txtSWIFT.Text = kompanija.SWIFT;
            txtKontaktOsoba.Text = kompanija.KontaktOsoba;
            txtPhone.Text = kompanija.Phone;
        }

        /// <summary>
        /// Resolves MjestoId to a place in mjesta and then to its country in countries. The pickers
        /// are set only when both are found; otherwise both are cleared. The country is assigned
        /// before the place because btnCountry_Change, if raised by that assignment, empties
        /// btnMjesto and replaces its source.
        /// </summary>
        private void GetMjesto()
        {
            bool mjestoFound = false;
            if (kompanija.MjestoId != null)
            {
                Mjesto mjesto = mjesta.Where(n => n.MjestoId == kompanija.MjestoId.Value).FirstOrDefault();
                if (mjesto != null)
                {
                    Drzava drzava = countries.Where(n => n.DrzavaId == mjesto.DrzavaId).FirstOrDefault();

                    if (drzava != null)
                    {
                        mjestoFound = true;

                        btnCountry.SelectedItem = drzava;
                        btnMjesto.SelectedItem = mjesto;
                    }
                }
            }

            if (!mjestoFound)
            {
                btnCountry.Empty();
                btnMjesto.Empty();
            }
        }

        /// <summary>
        /// Decides whether the pending action may go ahead, with the result in canContinue, which
        /// starts false so an exception also blocks the action. For a mouse click it works out the
        /// clicked row from the original source; clicking the row already selected passes with no
        /// check. Otherwise it passes when there is nothing to save. If not, it asks Yes/No/Cancel:
        /// No discards the edits, Cancel blocks, and Yes passes only if Save01 succeeds.
        /// </summary>
        public void BeforeChange(bool gridChange, EventArgs e, ref bool canContinue)
        {
            try
            {
                canContinue = false;
                int rowIndex = -1;
                if (gridChange)
                {
                    if (e is MouseEventArgs)
                    {
                        MouseEventArgs mouseE = e as MouseEventArgs;
                        // The clicked element may be a cell's Border, the text or presenter inside
                        // it, or the cell itself. Each branch walks to the DataGridCell to get its
                        // row index.
                        if (mouseE.OriginalSource != null && mouseE.OriginalSource is Border)
                        {
                            object o = ((ContentPresenter)((Border)mouseE.OriginalSource).Child).Content;
                            if (o is ContentPresenter)
                            {
                                rowIndex = grid001.GetRowIndex((DataGridCell)((ContentPresenter)o).Parent);
                            }
                            else
                            {
                                rowIndex = grid001.GetRowIndex((DataGridCell)((TextBlock)o).Parent);
                            }
                        }
                        else if (mouseE.OriginalSource != null && mouseE.OriginalSource is DataGridCell)
                        {
                            rowIndex = grid001.GetRowIndex(mouseE.OriginalSource as DataGridCell);
                        }
                        else
                        {
                            rowIndex = grid001.GetRowIndex((DataGridCell)((FrameworkElement)mouseE.OriginalSource).Parent);
                        }
                    }

                    if (e is MouseEventArgs && rowIndex == grid001.SelectedIndex)
                    {
                        canContinue = true;
                        return;
                    }
                }
                // Nothing to save: either no partner and the form is empty, or a partner whose
                // form values still match it.
                if (this.kompanija == null)
                {
                    if (empty)
                    {
                        canContinue = true;
                        return;
                    }
                }
                else
                {
                    if (!IsKompanijaChanged())
                    {
                        canContinue = true;
                        return;
                    }
                }

                string message = string.Empty;
                if (this.kompanija == null)
                {
                    message = "Novi partner nije spremljen. Hoćete li spremiti novog partnera?";
                }
                else
                {
                    message = "Partner je promijenjen. Hoćete li spremiti promjene?";
                }

                MessageBoxResult result = MessageBox.Show(message, "Dispozicija", MessageBoxButton.YesNoCancel, MessageBoxImage.Warning);
                if (result == MessageBoxResult.No)
                {
                    canContinue = true;

                    // On No, the clicked row is selected here, so the discarded edits are replaced
                    // by that row's values through grid_SelectionChanged.
                    if (gridChange && rowIndex >= 0)
                    {
                        grid001.SelectedIndex = rowIndex;
                    }
                    return;
                }
                else if (result == MessageBoxResult.Cancel)
                {
                    canContinue = false;
                    return;
                }

                canContinue = Save01();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Returns true at the first form value that differs from kompanija, and true for a null
        /// partner. Text fields go through Pomocna.AreEqual. The place is compared by id, and no
        /// place counts as a change only if the partner has one. OIB and group are converted from
        /// the form before the comparison.
        /// </summary>
        private bool IsKompanijaChanged()
        {
            if (kompanija == null)
            {
                return true;
            }
            if (!Pomocna.AreEqual(kompanija.Naziv, txtNaziv.Text))
            {
                return true;
            }
            if (btnMjesto.SelectedItem != null)
            {
                if (btnMjesto.SelectedItem.MjestoId.NulaToNull() != kompanija.MjestoId)
                    return true;
            }
            else
            {
                if (kompanija.MjestoId != null)
                    return true;
            }

            if (!Pomocna.AreEqual(kompanija.MaticniBroj, txtMaticniBroj.Text))
            {
                return true;
            }
            if (!Pomocna.AreEqual(kompanija.Oznaka, txtOznaka.Text))
            {
                return true;
            }
            if (!Pomocna.AreEqual(kompanija.VrstaPartnera, cmbR12.Text))
            {
                return true;
            }
            if (kompanija.OIB != txtOIB.Text.ToNullableDecimal())
                return true;
            if (kompanija.GrupaPartneraId != cmbGrupa.SelectedValue.ToNullableInt01())
                return true;
            if (!Pomocna.AreEqual(kompanija.Adresa, txtAdresa.Text))
            {
                return true;
            }
            if (!Pomocna.AreEqual(kompanija.EORI, txtEORI.Text))
            {
                return true;
            }
            if (!Pomocna.AreEqual(kompanija.IBAN, txtIBAN.Text))
            {
                return true;
            }
            if (!Pomocna.AreEqual(kompanija.SWIFT, txtSWIFT.Text))
            {
                return true;
            }
            if (!Pomocna.AreEqual(kompanija.KontaktOsoba, txtKontaktOsoba.Text))
            {
                return true;
            }
            if (!Pomocna.AreEqual(kompanija.Phone, txtPhone.Text))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Used after a delete: only New stays available, since no partner is selected.
        /// </summary>
        private void DisableButtons()
        {
            btnNew.IsEnabled = true;
            btnDelete.IsEnabled = false;
            btnSave.IsEnabled = false;
            btnView.IsEnabled = false;
        }

        /// <summary>
        /// Loads all lists from the services, and must run before MyBind, which binds those lists.
        /// If any call throws, it returns false with the message in error, and the lists loaded
        /// before the failing call keep their new contents.
        /// </summary>
        public bool MyLoad(ref string error)
        {
            if(Binded)
            {
                return true;
            }

            try
            {
                objekti = service.GetAll().ToList();
                r12 = r12_service.GetAll().ToList();
                grupa01 = grupa_service.GetAll().ToList();
                countries = country_service.GetAll().ToList();
                mjesta = mjesto_service.GetAll().ToList();
            }
            catch (Exception e)
            {
                error = e.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each picker gets a blank first entry so it can show "no value". ClearTextBoxes relies on
        /// group id 0 selecting the blank group. cmbR12 uses Naziv as its value, so the partner
        /// type is stored and compared as text.
        /// </summary>
        public void MyBind()
        {
            if (Binded == true)
            {
                return;
            }

            grid001.ItemsSource = objekti;

            r12.Insert(0, new VrstaPartnera() { Naziv = "" });
            cmbR12.ItemsSource = r12;
            cmbR12.DisplayMemberPath = "Naziv";
            cmbR12.SelectedValuePath = "Naziv";

            grupa01.Insert(0, new GrupaPartnera() { GrupaPartneraId = 0, Naziv = "", Oznaka = "" });
            cmbGrupa.ItemsSource = grupa01;
            cmbGrupa.DisplayMemberPath = "Naziv";
            cmbGrupa.SelectedValuePath = "GrupaPartneraId";
            btnCountry.Source = countries;
            btnMjesto.Source = mjesta;

            Binded = true;
        }

        /// <summary>
        /// Only Yes deletes; No and Cancel both leave the partner alone. The button states are
        /// captured before the worker starts, so a failure can restore them.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true))
            {
                return;
            }


            if (MessageBox.Show("Jeste li sigurni da hoćete izbrisati partnera " + kompanija.Naziv + "?", "Dispozicija", MessageBoxButton.YesNoCancel, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                busyWindow.Visibility = Visibility.Visible;
                busyWindow.Text = "Brisanje partnera uspješno.";
                busyWindow.Text01 = "Brišem partnera...";
                GetEnabled();
                btnDelete.IsEnabled = false;
                this.Cursor = Cursors.Wait;

                save = false;
                delete = false;
                empty = false;

                save001 = false;
                delete001 = true;

                busyWindow.Begin();
                bw.RunWorkerAsync();
                // The modal busy window keeps the user out of the form while the worker deletes.
                busyWindow.ShowDialog();
            }
        }

        /// <summary>
        /// Returns false with error left unchanged when the service reports failure without
        /// throwing. A thrown exception is turned into text by Pomocna.Error.
        /// </summary>
        private bool Delete(ref string error)
        {
            try
            {
                if (!service.Delete(kompanija.PartnerId))
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                error = Pomocna.Error(ex, "partner", "");
                return false;
            }
        }

        /// <summary>
        /// GetEnabled and SetEnabled must pair up: SetEnabled restores whatever was captured at the
        /// last GetEnabled call.
        /// </summary>
        private void GetEnabled()
        {
            delete01 = btnDelete.IsEnabled;
            save01 = btnSave.IsEnabled;
            view01 = btnView.IsEnabled;
        }

        private void SetEnabled()
        {
            btnDelete.IsEnabled = delete01;
            btnSave.IsEnabled = save01;
            btnView.IsEnabled = view01;
        }

        /// <summary>
        /// Collects every missing required field in one message. For example, with no type and no
        /// name, s becomes "Potrebno je unijeti vrstu, naziv, ", and the last two characters are
        /// replaced by a period. OIB is checked only when it is filled in. Comparing s with its
        /// starting text tells whether anything was added.
        /// </summary>
        private bool Validacija()
        {
            string s = "Potrebno je unijeti ";
            if (string.IsNullOrWhiteSpace(cmbR12.Text))
            {
                s += "vrstu, ";
            }
            if (string.IsNullOrWhiteSpace(txtOznaka.Text))
            {
                s += "oznaku, ";
            }
            if (string.IsNullOrWhiteSpace(txtNaziv.Text))
            {
                s += "naziv, ";
            }
            if (s != "Potrebno je unijeti ")
            {
                s = s.Remove(s.Length - 2, 2) + ".";
                MessageBox.Show(s, "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            string message = string.Empty;
            if (!string.IsNullOrWhiteSpace(txtOIB.Text))
            {
                if (!Pomocna.CheckOIB(txtOIB.Text, ref message))
                {
                    MessageBox.Show(message, "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Runs on the worker thread with the values SaveObject has already written into kompanija.
        /// A successful insert takes the new id from the service and puts the partner first in
        /// objekti. A failed insert sets kompanija back to null, so the form again holds an unsaved
        /// new partner.
        /// </summary>
        private bool Save(ref string error)
        {
            try
            {
                if (insert)
                {
                    int partnerId = 0;
                    if (service.Insert(kompanija, out partnerId))
                    {
                        kompanija.PartnerId = partnerId;
                        objekti.Insert(0, kompanija);
                    }
                    else
                    {
                        kompanija = null;
                        error = "Partner nije spremljen.";
                        return false;
                    }
                }
                else
                {
                    service.Update(kompanija);
                }

                return true;
            }
            catch (Exception ex)
            {
                if (insert)
                { 
                    kompanija = null;
                }
                error = Pomocna.Error(ex, "partner", "");
                return false;
            }
        }

        private void AfterSave()
        {
            if (insert)
            {
                grid001.ItemsSource = null;
                grid001.ItemsSource = objekti;
                grid001.Items.Refresh();
                grid001.SelectedItem = kompanija;
                grid001.ScrollIntoView(kompanija);
            }
        }

        /// <summary>
        /// Writes the form into kompanija, creating a new object and setting insert when there is
        /// none. Blank optional text becomes null through EmptyToNull. The display fields Grupa,
        /// Country and Mjesto are filled for the grid, and Country is set only when a place is also
        /// chosen.
        /// </summary>
        private void SaveObject()
        {
            if (this.kompanija == null)
            {
                this.insert = true;
                this.kompanija = new vw_Partner();
            }
            else
            {
                this.insert = false;
            }

            if (!string.IsNullOrWhiteSpace(txtOIB.Text))
            {
                // Validacija has already passed the text through Pomocna.CheckOIB, so the
                // conversion runs on text that check accepted.
                this.kompanija.OIB = Convert.ToDecimal(txtOIB.Text);
            }
            else
                this.kompanija.OIB = null;
            this.kompanija.MaticniBroj = txtMaticniBroj.Text.EmptyToNull();
            this.kompanija.Oznaka = txtOznaka.Text;
            this.kompanija.Naziv = txtNaziv.Text;
            this.kompanija.VrstaPartnera = cmbR12.Text;
            this.kompanija.GrupaPartneraId = cmbGrupa.SelectedValue.ToNullableInt01();
            this.kompanija.MjestoId = btnMjesto.SelectedItem == null ? null : (int?)btnMjesto.SelectedItem.MjestoId;
            this.kompanija.Adresa = txtAdresa.Text.EmptyToNull();
            this.kompanija.EORI = txtEORI.Text.EmptyToNull();
            this.kompanija.IBAN = txtIBAN.Text.EmptyToNull();
            this.kompanija.SWIFT = txtSWIFT.Text.EmptyToNull();
            this.kompanija.KontaktOsoba = txtKontaktOsoba.Text.EmptyToNull();
            this.kompanija.Phone = txtPhone.Text.EmptyToNull();
            this.kompanija.Grupa = cmbGrupa.Text;
            this.kompanija.Country = btnMjesto.SelectedItem != null && btnCountry.SelectedItem != null ? btnCountry.SelectedItem.Naziv : string.Empty;
            this.kompanija.Mjesto = btnMjesto.SelectedItem != null ? btnMjesto.SelectedItem.Naziv : string.Empty;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true))
            {
                return;
            }

            Save01();
        }

        /// <summary>
        /// Validates, then keeps a copy of an existing partner before SaveObject overwrites it. The
        /// save runs in the background behind the modal busy window. Code after ShowDialog runs
        /// once that window is dismissed, so save holds the worker's outcome by then. If an update
        /// failed, the copy is written back so the grid does not show values that were never
        /// stored. The result is what BeforeChange uses for the Yes answer.
        /// </summary>
        private bool Save01()
        {
            if (!Validacija())
            {
                return false;
            }

            busyWindow.Visibility = Visibility.Visible;
            busyWindow.Text = "Uspješno spremanje partnera.";
            busyWindow.Text01 = "Spremam partnera...";
            vw_Partner original = null;
            if (this.kompanija != null)
            {
                original = new vw_Partner();
                CopyPartner(this.kompanija, original);
            }
            SaveObject();
            GetEnabled();
            btnSave.IsEnabled = false;
            this.Cursor = Cursors.Wait;

            save = false;
            delete = false;
            empty = false;

            save001 = true;
            delete001 = false;

            busyWindow.Begin();
            bw.RunWorkerAsync();
            busyWindow.ShowDialog();

            if (!save && original != null && this.kompanija != null)
            {
                CopyPartner(original, this.kompanija);
                grid001.Items.Refresh();
            }

            return save;
        }

        /// <summary>
        /// Copies every editable and display field, but not PartnerId, so the copy can restore a
        /// partner in place without changing its identity.
        /// </summary>
        private static void CopyPartner(vw_Partner from, vw_Partner to)
        {
            to.OIB = from.OIB;
            to.MaticniBroj = from.MaticniBroj;
            to.Oznaka = from.Oznaka;
            to.Naziv = from.Naziv;
            to.VrstaPartnera = from.VrstaPartnera;
            to.GrupaPartneraId = from.GrupaPartneraId;
            to.MjestoId = from.MjestoId;
            to.Adresa = from.Adresa;
            to.EORI = from.EORI;
            to.IBAN = from.IBAN;
            to.SWIFT = from.SWIFT;
            to.KontaktOsoba = from.KontaktOsoba;
            to.Phone = from.Phone;
            to.Grupa = from.Grupa;
            to.Country = from.Country;
            to.Mjesto = from.Mjesto;
        }

        private void EnableButtons()
        {
            btnNew.IsEnabled = true;
            btnSave.IsEnabled = true;
            btnDelete.IsEnabled = true;
            btnView.IsEnabled = true;
            btnSave.Content = "Spremi promjene";
        }

        /// <summary>
        /// Unsaved changes are settled before the form is cleared. The empty flag is cleared so
        /// that leaving the new blank partner later prompts to save it.
        /// </summary>
        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true))
            {
                return;
            }

            bool canContinue = false;
            BeforeChange(false, null, ref canContinue);
            if (canContinue)
            {
                empty = false;
                New();
            }
        }

        /// <summary>
        /// Sets kompanija to null, which makes the next save an insert. The selection is cleared
        /// after the boxes are emptied, and grid_SelectionChanged ignores a null selection, so the
        /// form stays blank.
        /// </summary>
        private void New()
        {
            try
            {
                kompanija = null;
                btnNew.IsEnabled = false;
                btnSave.IsEnabled = true;
                btnDelete.IsEnabled = false;
                btnView.IsEnabled = false;
                btnSave.Content = "Spremi";
               
                ClearTextBoxes();
                grid001.SelectedItem = null;
                gridNaziv.Visibility = Visibility.Visible;
                cmbR12.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Došlo je do pogreške. Greška je:\r\n" + ex.Message, "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void ClearTextBoxes()
        {
            txtMaticniBroj.Text = string.Empty;
            txtOznaka.Text = string.Empty;
            txtNaziv.Text = string.Empty;
            cmbR12.Text = string.Empty;
            txtOIB.Text = string.Empty;
            cmbGrupa.SelectedValue = 0;
            btnCountry.SelectedItem = null;
            btnMjesto.SelectedItem = null;
            txtAdresa.Text = string.Empty;
            txtEORI.Text = string.Empty;
            txtIBAN.Text = string.Empty;
            txtSWIFT.Text = string.Empty;
            txtKontaktOsoba.Text = string.Empty;
            txtPhone.Text = string.Empty;
        }

        /// <summary>
        /// Opens the detail dialog for the current partner's id. The button is enabled only by
        /// EnableButtons, which runs when a partner is selected or saved.
        /// </summary>
        private void btnView_Click(object sender, RoutedEventArgs e)
        {
            Kompanija001 myPopUp = new Kompanija001(kompanija.PartnerId);
            myPopUp.ShowDialog();
        }
    }
}
