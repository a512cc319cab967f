/*
 * Lists vw_Ticanje records in grid001 and edits the selected one in the gridNaziv panel. Inserts,
 * updates and deletes go through TicanjeService on a BackgroundWorker while a modal BusyWindow
 * plays its two storyboards. The caller runs MyLoad to fetch the records and partners, then MyBind
 * to attach them once. The flags save001 and delete001 tell bw_DoWork which operation to run, and
 * save and delete record its success for StoryBoard2_Completed and Save01. Grid clicks, grid keys,
 * New and Closing all pass through BeforeChange, which compares the edit fields with objekt and
 * offers to save any difference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.ComponentModel;

using Service01;
using Data01;
using PomocniLibrary;
using Xceed.Wpf.Toolkit;
using MessageBox = Xceed.Wpf.Toolkit.MessageBox;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for Ticanje01.xaml
    /// </summary>
    public partial class Ticanje01 : UserControl, IWindow
    {
        TicanjeService service = new TicanjeService();
        KompanijaService kompanija_service = new KompanijaService();
        BackgroundWorker bw = new BackgroundWorker();
        BusyWindow busyWindow = new BusyWindow(false, false);
        /// <summary>
        /// True when no record is selected and no new one is being entered; with objekt null,
        /// BeforeChange lets the action through without a prompt only while this is true.
        /// </summary>
        private bool empty = true;
        List<vw_Ticanje> objekti = new List<vw_Ticanje>();
        List<vw_Partner> kompanije = new List<vw_Partner>();
        /// <summary>
        /// Record shown in the edit panel. It is null while a new record is being entered after
        /// New.
        /// </summary>
        vw_Ticanje objekt;
        /// <summary>
        /// Field copy taken by SaveObject before an edit, so that Save's catch can restore objekt.
        /// </summary>
        vw_Ticanje stari;
        /// <summary>
        /// Set by bw_DoWork only after a successful save or delete; StoryBoard2_Completed and
        /// Save01 read them.
        /// </summary>
        bool save;
        bool delete;
        /// <summary>
        /// Button states captured by GetEnabled before an operation and restored by SetEnabled when
        /// it fails or ends with neither flag set.
        /// </summary>
        bool save01;
        bool delete01;
        bool insert;
        /// <summary>
        /// Set when the worker succeeds before the first storyboard has finished, so
        /// StoryBoard_Completed starts Uspjeh later.
        /// </summary>
        bool canRunUspjeh;
        /// <summary>
        /// Selects the operation bw_DoWork performs; exactly one is set by btnDelete_Click or
        /// Save01.
        /// </summary>
        bool save001;
        bool delete001;

        /// <summary>
        /// Property za provjeravanje da li je učitano sučelje i tabla, za brže učitavanje
        /// </summary>
        public bool Binded { get; set; }

        /// <summary>
        /// Metoda koja pri zatvaranju pita korisnika da li želi spremiti nespremljene promjene
        /// </summary>
        /// <returns></returns>
        public bool Closing()
        {
            // When Main.IsRadnik001(true) returns false, closing goes ahead with no check for
            // unsaved edits.
            if (!Main.IsRadnik001(true)) { return true; }

            bool canContinue = false;
            // canContinue comes back true if nothing changed, the user answered No, or the save
            // succeeded.
            BeforeChange(false, null, ref canContinue);
            
            return canContinue;
        }

        public Ticanje01()
        {
            InitializeComponent();

            grid001.EqualWidth = true;
            btnBrodar.textBox.MinWidth = 100;

            // Preview handlers run before the grid moves its selection, so setting e.Handled there
            // keeps the current row when the user cancels.
            grid001.SelectionChanged += new SelectionChangedEventHandler(grid_SelectionChanged);
            grid001.PreviewKeyDown +=new KeyEventHandler(grid001_PreviewKeyDown);
            grid001.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(grid001_PreviewMouseLeftButtonDown);
            
            // All three stay disabled until a row is selected or New is pressed.
            btnPregled.IsEnabled = false;
            btnSave.IsEnabled = false;
            btnDelete.IsEnabled = false;

            gridNaziv.Visibility = System.Windows.Visibility.Hidden;

            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

            busyWindow.StoryBoard.Completed += new EventHandler(StoryBoard_Completed);
            busyWindow.StoryBoard2.Completed += new EventHandler(StoryBoard2_Completed);

            busyWindow.Left = 185;
            busyWindow.Top = 175;
        }

        void StoryBoard_Completed(object sender, EventArgs e)
        {
            // Records that the first animation has ended. Uspjeh is then started by whichever of
            // this handler and bw_RunWorkerCompleted runs last.
            busyWindow.Storyboard1End = true;

            if (canRunUspjeh)
            {
                canRunUspjeh = false;
                busyWindow.Uspjeh();
            }
        }

        void StoryBoard2_Completed(object sender, EventArgs e)
        {
            // Final step of an operation: it hides the busy window and updates the grid according
            // to the flag bw_DoWork set.
            busyWindow.Visibility = System.Windows.Visibility.Hidden;
            this.Cursor = Cursors.Arrow;
            empty = false;
            if (save) 
            {
                EnableButtons();
                // objekti is a plain List with no change notification, so a record that Save
                // placed at index 0 is only shown after rebinding ItemsSource.
                if (insert)
                {
                    grid001.ItemsSource = null;
                    grid001.ItemsSource = objekti;
                    grid001.Items.Refresh();
                    grid001.SelectedItem = objekt;
                    grid001.ScrollIntoView(objekt);
                }
                else
                {
                    grid001.Items.Refresh();
                }
            }
            else if (delete) 
            {
                // After a delete, nothing is selected, so empty is set back to true and the panel
                // is hidden.
                empty = true;
                objekti.Remove(objekt);
                grid001.Items.Refresh();
                DisableButtons();
                gridNaziv.Visibility = System.Windows.Visibility.Hidden;
            }
            else { SetEnabled(); }
        }

        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
            // A non-null Result holds the error text from bw_DoWork. An empty string also counts
            // as failure, as when Insert or Delete returns false without throwing.
            if (e.Result != null)
            {
                this.Cursor = Cursors.Arrow;
                busyWindow.Visibility = System.Windows.Visibility.Hidden;
                MessageBox.Show(e.Result.ToString(), "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);
                // Stops the first animation if it is still running, so StoryBoard_Completed does
                // not start Uspjeh after an error.
                if (!busyWindow.Storyboard1End) { busyWindow.StoryBoard.Stop(); }
                SetEnabled();
            }
            else
            {
                // On success, Uspjeh starts now if the first animation is done; otherwise
                // canRunUspjeh defers it to StoryBoard_Completed.
                if (busyWindow.Storyboard1End)
                {
                    canRunUspjeh = false;
                    busyWindow.Uspjeh();
                }
                else { canRunUspjeh = true; }
            }
        }

        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            String error = String.Empty;
            // Runs on the worker thread; Save and Delete use only objekt, objekti and the service,
            // not the controls.
            if (save001) { if (!Save(ref error)) { e.Result = error; return; } save = true; }
            else if (delete001) { if (!Delete(ref error)) { e.Result = error; return; } delete = true; }
        }

        private void grid001_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (!Main.IsRadnik001(true)) { return; }

            // Key events are not MouseEventArgs, so BeforeChange does not look up a row for them
            // and goes straight to the change check.
            bool canContinue = true;
            BeforeChange(true, e, ref canContinue);
            e.Handled = !canContinue;
        }

        private void grid001_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!Main.IsRadnik001(true)) { return; }

            // Walks up the visual tree from the clicked element. Clicks that reach neither a cell
            // nor a column header, such as on the scrollbar, return without a check.
            DependencyObject depObj = (DependencyObject)e.OriginalSource;
            while (depObj != null &&
                !(depObj is DataGridCell) &&
                !(depObj is System.Windows.Controls.Primitives.DataGridColumnHeader))
            {
                depObj = VisualTreeHelper.GetParent(depObj);
            }

            if (depObj == null) { return; }
            // Header clicks, for example for sorting, pass through without a prompt.
            if (depObj is System.Windows.Controls.Primitives.DataGridColumnHeader) { e.Handled = false; return; }

            bool canContinue = true;
            BeforeChange(true, e, ref canContinue);
            e.Handled = !canContinue;
        }

        private void grid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing the selection, as New does, leaves the panel fields as they are.
            if (grid001.SelectedItem == null) { return; }

            objekt = grid001.SelectedItem as vw_Ticanje;

            EnableButtons();

            gridNaziv.Visibility = System.Windows.Visibility.Visible;

            txtBroj.Text = objekt.Broj;

            if (objekt.BrodarId.HasValue)
            {
                // The partner is looked up in kompanije by PartnerId; an id with no matching
                // partner clears the selector.
                vw_Partner partner = kompanije.FirstOrDefault(n => n.PartnerId == objekt.BrodarId.Value);
                if (partner != null) { btnBrodar.SelectedItem = partner; }
                else { btnBrodar.Empty(); }
            }
            else { btnBrodar.Empty(); }

            txtBrod.Text = objekt.Brod;

            dateDatumDolaska.SelectedDate = objekt.DatumDolaska;
            dateDatumOdlaska.SelectedDate = objekt.DatumOdlaska;

            // BindDate receives both the date and the time, so the time control shows the time
            // against its date.
            timeVrijemeDolaska.BindDate(objekt.DatumDolaska, objekt.VrijemeDolaska);
            timeVrijemeOdlaska.BindDate(objekt.DatumOdlaska, objekt.VrijemeOdlaska);
        }

        /// <summary>
        /// Pita korisnika da li je spreman spremiti promjene ako ju ima
        /// </summary>
        /// <param name="gridChange"></param>
        /// <param name="e"></param>
        /// <param name="canContinue"></param>
        public void BeforeChange(bool gridChange, EventArgs e, ref bool canContinue)
        {
            try
            {
                canContinue = false;
                int selectedIndex = -1;

                if (gridChange)
                {
                    // For mouse clicks, finds the index of the row under the pointer so that a
                    // click on the current row can be let through.
                    if ((e as MouseEventArgs) != null)
                    {
                        MouseEventArgs me = e as MouseEventArgs;
                        if (me.OriginalSource != null && me.OriginalSource is Border)
                        {
                            // Assumes the Border's child is a ContentPresenter whose content is
                            // either a nested ContentPresenter or a TextBlock, each with the
                            // DataGridCell as Parent.
                            object content = ((ContentPresenter)((Border)me.OriginalSource).Child).Content;
                            if (content is ContentPresenter)
                            {
                                selectedIndex = grid001.GetRowIndex((DataGridCell)((ContentPresenter)content).Parent);
                            }
                            else
                            {
                                selectedIndex = grid001.GetRowIndex((DataGridCell)((TextBlock)content).Parent);
                            }
                        }
                        else if (me.OriginalSource != null && me.OriginalSource is DataGridCell) { selectedIndex = grid001.GetRowIndex(me.OriginalSource as DataGridCell); }
                        else { selectedIndex = grid001.GetRowIndex((DataGridCell)((FrameworkElement)me.OriginalSource).Parent); }
                    }

                    // Clicking the row that is already selected needs no prompt.
                    if ((e as MouseEventArgs) != null && selectedIndex == grid001.SelectedIndex)
                    {
                        canContinue = true;
                        return;
                    }
                }

                if (objekt == null)
                {
                    // With objekt null and empty false, a new record is being entered, so the code
                    // falls through to the prompt with no field comparison.
                    if (empty) { canContinue = true; return; }
                }
                else
                {
                    if (!IsKompanijaChanged()) { canContinue = true; return; }
                }

                string sMessageBoxText = string.Empty;
                if (objekt == null)
                { sMessageBoxText = "Novo ticanje nije spremljeno. Hoćete li spremiti novo ticanje?"; }
                else { sMessageBoxText = "Ticanje je promijenjeno. Hoćete li spremiti promjene?"; }
                
                MessageBoxResult result = MessageBox.Show(sMessageBoxText, "Dispozicija", MessageBoxButton.YesNoCancel, MessageBoxImage.Warning);

                if (result == MessageBoxResult.No)
                {
                    canContinue = true;
                    // On No, the edits are dropped, and for a mouse click the clicked row is
                    // selected directly.
                    if (gridChange && selectedIndex >= 0) { grid001.SelectedIndex = selectedIndex; }
                }
                else if (result == MessageBoxResult.Cancel) { canContinue = false; }
                else { canContinue = Save01(); }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private bool IsKompanijaChanged()
        {
            // Compares each panel field with objekt and returns true at the first difference.
            if (objekt == null) { return true; }

            if (!Pomocna.AreEqual(objekt.Broj, txtBroj.Text)) { return true; }
            if (!Pomocna.AreEqual(objekt.Brod, txtBrod.Text)) { return true; }

            // With no partner selected, any stored BrodarId counts as a change.
            if (btnBrodar.SelectedItem != null) { if (objekt.BrodarId.ToInt() != btnBrodar.SelectedItem.PartnerId) { return true; } }
            else { if (objekt.BrodarId.HasValue) { return true; } }

            // These are nullable comparisons: two nulls are equal, while null against a date is a
            // change.
            if (objekt.DatumDolaska != dateDatumDolaska.SelectedDate) { return true; }
            if (objekt.DatumOdlaska != dateDatumOdlaska.SelectedDate) { return true; }

            if (!Pomocna.AreEqual(objekt.VrijemeDolaska, timeVrijemeDolaska.Value)) { return true; }
            if (!Pomocna.AreEqual(objekt.VrijemeOdlaska, timeVrijemeOdlaska.Value)) { return true; }


            return false;
        }

        /// <summary>
        /// State after a delete: only New is available.
        /// </summary>
        private void DisableButtons()
        {
            btnNew.IsEnabled = true;
            btnDelete.IsEnabled = false;
            btnSave.IsEnabled = false;
        }

        /// <summary>
        /// Metoda koja se prva izvodi pri pozivu sučelja. Dohvaća podatke iz baze podataka
        /// </summary>
        /// <param name="error">Poruka o potencijalnoj grešici</param>
        public bool MyLoad(ref string error)
        {
            // Once Binded is set, later calls skip the database, so data is fetched once per
            // control instance.
            if (Binded) { return true; }

            try
            {
                // If either call throws, the message is returned in error and the lists keep their
                // previous contents.
                objekti = service.GetAll().ToList();
                kompanije = kompanija_service.GetAll().ToList();
            }
            catch (Exception ex) { error = ex.Message; return false; }

            return true;
        }

        /// <summary>
        /// Metoda koja se izvodi nakon učitavanja metode MyLoad(). Služi za povezivanje itemsourca za datagrid
        /// </summary>
        public void MyBind()
        {
            if (Binded) { return; }

            // Binds the same list instances that Save and StoryBoard2_Completed change, so
            // refreshing the grid shows those changes.
            grid001.ItemsSource = objekti;
            btnBrodar.Source = kompanije;

            Binded = true;
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true)) { return; }

            // Only Yes proceeds; No and Cancel both abort.
            if (MessageBox.Show("Jeste li sigurni da hoćete izbrisati ticanje " + objekt.Broj + ".",
                "Dispozicija", MessageBoxButton.YesNoCancel, MessageBoxImage.Question) != MessageBoxResult.Yes) { return; }

            busyWindow.Visibility = System.Windows.Visibility.Visible;
            busyWindow.Text = "Brisanje ticanja uspješno.";
            busyWindow.Text01 = "Brišem ticanje...";
            // Button states are captured before Delete is disabled, so a failure restores them as
            // they were.
            GetEnabled();
            btnDelete.IsEnabled = false;
            this.Cursor = Cursors.Wait;
            // Clears the results of any earlier operation before the worker sets them again.
            save = false;
            delete = false;
            empty = false;
            save001 = false;
            delete001 = true;

            // ShowDialog blocks the UI thread until the busy window closes, while the worker runs
            // in the background.
            busyWindow.Begin();
            bw.RunWorkerAsync();
            busyWindow.ShowDialog();
        }

        private bool Delete(ref string error)
        {
            try
            {
                // A false result from the service is returned as failure; an exception is turned
                // into a message by Pomocna.Error.
                if (service.Delete(objekt.TicanjeId))
                {
                    return true;
                }
                return false;

            }
            catch (Exception ex) { error = Pomocna.Error(ex, "ticanje", String.Empty); return false; }
        }

        private void GetEnabled()
        {
            delete01 = btnDelete.IsEnabled;
            save01 = btnSave.IsEnabled;
        }

        private void SetEnabled()
        {
            btnDelete.IsEnabled = delete01;
            btnSave.IsEnabled = save01;
        }
        
        private bool Validacija()
        {
            // Builds the list of missing required fields; only broj is checked here.
            string message = "Potrebno je unijeti ";

            if (string.IsNullOrWhiteSpace(txtBroj.Text)) { message += "broj, "; }


            if (message != "Potrebno je unijeti ")
            {
                // Removes the trailing ", " before the closing "." is appended, giving "Potrebno
                // je unijeti broj.".
                message = message.Remove(message.Length - 2, 2);
                MessageBox.Show(message + ".", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            else
            {
                // Departure is compared with arrival only when all four date and time values are
                // present, with seconds dropped. For example, arrival at 14:30 and departure on
                // the same day at 14:00 is rejected, while equal times pass.
                if (dateDatumDolaska.SelectedDate != null)
                {
                    if (timeVrijemeDolaska.Value != null)
                    {
                        if (dateDatumOdlaska.SelectedDate != null)
                        {
                            if (timeVrijemeOdlaska.Value != null)
                            {
                                DateTime vrijemeDolaska = dateDatumDolaska.SelectedDate.Value;
                                TimeSpan timeDolaska = timeVrijemeDolaska.GetTimeSpan().Value;
                                DateTime vrDolaska = new DateTime(vrijemeDolaska.Year, vrijemeDolaska.Month, vrijemeDolaska.Day,
                                    timeDolaska.Hours, timeDolaska.Minutes, 0);

                                DateTime datVrOdlaska = dateDatumOdlaska.SelectedDate.Value;
                                TimeSpan vrijemeOdlaska = timeVrijemeOdlaska.GetTimeSpan().Value;
                                DateTime vrijOdlaska = new DateTime(datVrOdlaska.Year, datVrOdlaska.Month, datVrOdlaska.Day,
                                    vrijemeOdlaska.Hours, vrijemeOdlaska.Minutes, 0);
                                if (vrijOdlaska < vrDolaska)
                                {
                                    MessageBox.Show("Datum i vrijeme odlaska moraju biti veći od vremena dolaska.",
                                        "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Warning);
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        private bool Save(ref string error)
        {
            try
            {
                // On a successful insert, the new id is stored and the record goes to the top of
                // objekti. If Insert returns false, objekt is reset to null so that the next save
                // inserts again.
                if (insert)
                {
                    int id = 0;
                    if (service.Insert(objekt, out id)) 
                    { objekt.TicanjeId = id; objekti.Insert(0, objekt);  }
                    else { objekt = null; return false; }
                }
                else { service.Update(objekt); }
                

                return true;
            }
            catch (Exception ex) { if (insert) { objekt = null; } else { Prepisi(stari, objekt); } error = Pomocna.Error(ex, "ticanje", String.Empty); return false; }
        }

        private void AfterSave()
        {
            // Applies the same rebind, select and scroll that StoryBoard2_Completed applies after
            // an insert.
            if (insert)
            {
                grid001.ItemsSource = null;
                grid001.ItemsSource = objekti;
                grid001.Items.Refresh();
                grid001.SelectedItem = objekt;
                grid001.ScrollIntoView(objekt);
            }
        }
        
        /// <summary>
        /// Metoda za spremanje novog ili editiranog postojećeg ticanja
        /// </summary>
        private void SaveObject()
        {
            // A null objekt means a new call; a selected one is edited in place, and a failed
            // update puts back the values kept in stari.
            if (objekt == null)
            {
                // insert is read later by Save on the worker thread and by StoryBoard2_Completed.
                insert = true;
                objekt = new vw_Ticanje();
            }
            else { insert = false; stari = new vw_Ticanje(); Prepisi(objekt, stari); }

            objekt.Broj = txtBroj.Text;
            // An empty ship text is stored as null.
            objekt.Brod = txtBrod.Text.EmptyToNull();

            if (btnBrodar.SelectedItem != null)
            {
                objekt.BrodarId = btnBrodar.SelectedItem.PartnerId;
                // The partner name is copied as well, so the grid row shows it without a reload.
                objekt.Naziv = btnBrodar.SelectedItem.Naziv;
            }
            else { objekt.BrodarId = null; objekt.Naziv = null; }



            objekt.DatumDolaska = dateDatumDolaska.SelectedDate;
            objekt.DatumOdlaska = dateDatumOdlaska.SelectedDate;

            // A time is kept only when its date is set; without a date, the stored time is cleared
            // even if the control holds one.
            if (objekt.DatumDolaska.HasValue) { objekt.VrijemeDolaska = timeVrijemeDolaska.GetTimeSpan(); }
            else { objekt.VrijemeDolaska = null; }

            if (objekt.DatumOdlaska.HasValue) { objekt.VrijemeOdlaska = timeVrijemeOdlaska.GetTimeSpan(); }
            else { objekt.VrijemeOdlaska = null; }
        }

        private void Prepisi(vw_Ticanje iz, vw_Ticanje u)
        {
            // Copies only the editable fields; TicanjeId is left as it was.
            u.Broj = iz.Broj;
            u.Brod = iz.Brod;
            u.BrodarId = iz.BrodarId;
            u.Naziv = iz.Naziv;
            u.DatumDolaska = iz.DatumDolaska;
            u.DatumOdlaska = iz.DatumOdlaska;
            u.VrijemeDolaska = iz.VrijemeDolaska;
            u.VrijemeOdlaska = iz.VrijemeOdlaska;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true)) { return; }

            Save01();
        }

        private bool Save01()
        {
            // A validation failure returns before objekt or any flag is changed.
            if (!this.Validacija()) { return false; }

            busyWindow.Visibility = System.Windows.Visibility.Visible;
            busyWindow.Text = "Uspješno spremanje ticanja.";
            busyWindow.Text01 = "Spremam ticanje...";

            // objekt is filled on the UI thread before the worker starts, because Save reads only
            // objekt.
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

            // Tells BeforeChange whether the pending action may continue.
            return save;
        }

        private void EnableButtons()
        {
            btnNew.IsEnabled = true;
            btnSave.IsEnabled = true;
            btnDelete.IsEnabled = true;
            // Edit mode label; New switches it back to the insert label.
            btnSave.Content = "Spremi promjene";
        }

        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true)) { return; }

            bool canContinue = false;
            BeforeChange(false, null, ref canContinue);
            if (canContinue)
            {
                empty = false;
                New();
            }
        }

        private void New()
        {
            try
            {
                // A null objekt marks new record mode for SaveObject and BeforeChange.
                objekt = null;
                btnNew.IsEnabled = false;
                btnSave.IsEnabled = true;
                btnDelete.IsEnabled = false;
                btnSave.Content = "Spremi";

                ClearTextBoxes();

                // The resulting SelectionChanged returns early because SelectedItem is null, so
                // the cleared fields stay empty.
                grid001.SelectedItem = null;
                gridNaziv.Visibility = System.Windows.Visibility.Visible;
                txtBroj.Focus();
            }
            catch (Exception e)
            {
                MessageBox.Show("Došlo je do pogreške. Greška je:\r\n" + e.Message, "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void ClearTextBoxes()
        {
            txtBroj.Text = string.Empty;
            txtBrod.Text = string.Empty;
            // Clears the partner selector, so IsKompanijaChanged sees no BrodarId.
            btnBrodar.Empty();

            dateDatumDolaska.SelectedDate = null;
            dateDatumOdlaska.SelectedDate = null;
            // Clears both times as well as the dates.
            timeVrijemeDolaska.Value = null;
            timeVrijemeOdlaska.Value = null;
        }
    }
}
