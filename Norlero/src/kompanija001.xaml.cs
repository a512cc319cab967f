/*
 * A WPF window that lists the contracts (Ugovor) of one company, shows the selected contract in an
 * edit panel, and saves a new or changed contract or deletes one through KompanijaService01. Data
 * is loaded in the constructor and bound to grid001 on Loaded. Save and delete run in bw while
 * busyWindow is shown modally. The flags Storyboard1End and canRunUspjeh let Uspjeh run once,
 * whichever finishes first: the worker or the first animation. StoryBoard2_Completed then updates
 * the grid from the save and delete flags. BeforeChange guards grid clicks, grid keys, New and
 * closing against losing unsaved edits.
 */
using System;
using Data01;
using Xceed.Wpf.Toolkit;
using System.Windows;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using ControlLibrary;
using PomocniLibrary;
using System.ComponentModel;
using Service01;
using MessageBox = Xceed.Wpf.Toolkit.MessageBox;

namespace Norlero
{
    public partial class Kompanija001 : Window
    {
        /// <summary>
        /// Company key passed to service.Get and written to PartnerId on every insert.
        /// </summary>
        private int kompanijaId;
        /// <summary>
        /// Once true, MyLoad and MyBind both return at once; set by MyBind.
        /// </summary>
        public bool Binded { get; set; }
        private KompanijaService01 service = new KompanijaService01();
        private BackgroundWorker bw = new BackgroundWorker();
        private BusyWindow busyWindow = new BusyWindow(false,false);
        /// <summary>
        /// The contract being edited; null while a new contract is being entered, in which case
        /// SaveObject creates it.
        /// </summary>
        private Ugovor objekt;
        /// <summary>
        /// Values captured by SaveObject before it overwrites an existing contract, so Save can put
        /// them back if the update throws.
        /// </summary>
        private string stariBroj;
        private string stariOpis;
        private DateTime stariDatumPocetni;
        private DateTime? stariDatumZavrsni;
        /// <summary>
        /// True when nothing is selected or being entered; lets BeforeChange pass with no prompt
        /// while objekt is null.
        /// </summary>
        private bool empty = true;
        /// <summary>
        /// Set by bw_DoWork when the operation succeeds; read by StoryBoard2_Completed and returned
        /// by Save01.
        /// </summary>
        private bool save;
        private bool delete;
        /// <summary>
        /// Button states saved by GetEnabled before an operation and restored by SetEnabled
        /// afterwards.
        /// </summary>
        private bool save01;
        private bool delete01;
        /// <summary>
        /// Set by SaveObject: true when objekt was created for an insert, false when an existing
        /// contract is updated.
        /// </summary>
        private bool insert;
        /// <summary>
        /// Set when the worker succeeds before the first storyboard ends, so StoryBoard_Completed
        /// calls Uspjeh instead.
        /// </summary>
        private bool canRunUspjeh;
        private List<Ugovor> objekti = new List<Ugovor>();
        /// <summary>
        /// Choose which operation bw_DoWork runs; exactly one is set true before each
        /// RunWorkerAsync.
        /// </summary>
        private bool save001;
        private bool delete001;

        public Kompanija001(int kompanijaId)
        {
            InitializeComponent();

            grid001.EqualWidth = false;

            // Preview events reach BeforeChange before the grid acts, so setting Handled can stop
            // the selection from moving.
            grid001.SelectionChanged += grid001_SelectionChanged;
            grid001.PreviewKeyDown += grid001_PreviewKeyDown;
            grid001.PreviewMouseLeftButtonDown += grid001_PreviewMouseLeftButtonDown;

            // Nothing is selected yet, so only New is usable and the edit panel stays hidden.
            btnPregled.IsEnabled = false;
            btnSave.IsEnabled = false;
            btnDelete.IsEnabled = false;
            gridNaziv.Visibility = Visibility.Hidden;

            bw.DoWork += bw_DoWork;
            bw.RunWorkerCompleted += bw01_RunWorkerCompleted;

            busyWindow.StoryBoard.Completed += StoryBoard_Completed;
            busyWindow.StoryBoard2.Completed += StoryBoard2_Completed;
            
            SetBusyWindowPosition();

            this.kompanijaId = kompanijaId;

            string error = string.Empty;
            // On failure the window closes inside the constructor and returns before the Loaded
            // and Closing handlers are attached.
            if (!MyLoad(ref error))
            {
                MessageBox.Show("Neuspješno učitavanje ugovora. Greška je:\r\n" + error, "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return;
            }

            this.Loaded += Kompanija001_Loaded;
            this.Closing += Kompanija001_Closing;

        }

        /// <summary>
        /// Cancels the close when BeforeChange reports that the user chose Cancel or that the save
        /// failed; skipped when Main.IsRadnik001(true) is false.
        /// </summary>
        void Kompanija001_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!Main.IsRadnik001(true))
                return;

            SetBusyWindowPosition();

            bool canContinue = true;
            BeforeChange(false, e, ref canContinue);
            e.Cancel = !canContinue;
        }

        void Kompanija001_Loaded(object sender, RoutedEventArgs e)
        {
            MyBind();
        }

        /// <summary>
        /// Fixed offsets from the window's top-left corner; called before each operation so the
        /// busy window follows a moved window.
        /// </summary>
        public void SetBusyWindowPosition()
        {
            busyWindow.Left = this.Left + 38;
            busyWindow.Top = this.Top + 100;
        }

        /// <summary>
        /// If the worker already succeeded (canRunUspjeh), Uspjeh runs here; otherwise
        /// bw01_RunWorkerCompleted sees Storyboard1End and calls it itself.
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
        /// Runs after the busy window's second animation and applies the result of the finished
        /// operation to the grid and buttons.
        /// </summary>
        void StoryBoard2_Completed(object sender, EventArgs e)
        {
            busyWindow.Visibility = Visibility.Collapsed; this.Cursor = Cursors.Arrow;
            empty = false;

            if (save)
            {
                EnableButtons();

                // Save inserted the new contract at index 0 of objekti, so the source is
                // reassigned before the new row is selected and scrolled into view.
                if (insert)
                {
                    grid001.ItemsSource = null;
                    grid001.ItemsSource = objekti;
                    grid001.Items.Refresh();
                    grid001.SelectedItem = objekt;
                    grid001.ScrollIntoView(objekt);
                }
                else
                    grid001.Items.Refresh();
            }
            else if (delete)
            {
                // After a delete nothing is selected, so the item is dropped from the local list
                // and the panel is hidden.
                empty = true;
                objekti.Remove(objekt);
                grid001.Items.Refresh();
                DisableButtons();
                gridNaziv.Visibility = Visibility.Hidden;
            }
            else
                SetEnabled();
        }

        /// <summary>
        /// Runs on the UI thread; a non-null Result is the error text that bw_DoWork stored.
        /// </summary>
        void bw01_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Arrow;

            if (e.Result != null)
            {
                this.Cursor = Cursors.Arrow;

                busyWindow.Visibility = Visibility.Collapsed;
                MessageBox.Show(e.Result.ToString(), "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);

                // Stops the first animation if it is still running, then restores the buttons that
                // GetEnabled saved.
                if (!busyWindow.Storyboard1End)
                    busyWindow.StoryBoard.Stop();
                SetEnabled();
            }
            else
            {
                // Success: call Uspjeh now if the first animation has ended, otherwise leave it to
                // StoryBoard_Completed.
                if (busyWindow.Storyboard1End)
                {
                    canRunUspjeh = false;
                    busyWindow.Uspjeh();
                }
                else
                    canRunUspjeh = true;
            }
        }

        /// <summary>
        /// Runs on a worker thread. Save and Delete use objekt and objekti only; SaveObject copied
        /// the control values into objekt on the UI thread beforehand.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            string error = string.Empty;
            if (save001)
            {
                if (!Save(ref error))
                {
                    e.Result = error;
                    return;
                }
                save = true;
            }
            else if (delete001)
            {
                if (!Delete(ref error))
                {
                    e.Result = error;
                    return;
                }
                delete = true;
            }
        }

        /// <summary>
        /// Every key pressed in the grid passes through BeforeChange; Handled = true swallows the
        /// key.
        /// </summary>
        void grid001_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (!Main.IsRadnik001(true))
                return;

            bool canContinue = true;
            BeforeChange(true, e, ref canContinue);
            e.Handled = !canContinue;
        }

        void grid001_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!Main.IsRadnik001(true))
                return;

            // Walks up the visual tree from the clicked element until it reaches a cell or column
            // header.
            DependencyObject dep = (DependencyObject)e.OriginalSource;
            while ((dep != null) && !(dep is DataGridCell) && !(dep is System.Windows.Controls.Primitives.DataGridColumnHeader))
            {
                dep = System.Windows.Media.VisualTreeHelper.GetParent(dep);
            }
            // Clicks that land on neither a cell nor a header pass with no check, and header
            // clicks pass as well.
            if (dep == null)
                return;
            if (dep is System.Windows.Controls.Primitives.DataGridColumnHeader)
            {
                e.Handled = false;
                return;
            }

            bool canContinue = true;
            BeforeChange(true, e, ref canContinue);
            e.Handled = !canContinue;
        }

        /// <summary>
        /// Copies the selected contract into the edit fields; these values become the baseline that
        /// IsKompanijaChanged compares against.
        /// </summary>
        void grid001_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            if (grid001.SelectedItem == null)
                return;

            this.objekt = grid001.SelectedItem as Ugovor;

            EnableButtons();

            gridNaziv.Visibility = Visibility.Visible;

            txtBroj.Text = objekt.Broj;
            txtOpis.Text = objekt.Opis;
            dateDatumOd.SelectedDate = objekt.DatumPocetni;
            dateDatumDo.SelectedDate = objekt.DatumZavrsni;
        }

        /// <summary>
        /// Decides whether an action may go ahead given unsaved edits and sets canContinue. It
        /// starts false, so a caught exception blocks the action.
        /// </summary>
        public void BeforeChange(bool gridChange, EventArgs e, ref bool canContinue)
        {
            try
            {
                canContinue = false;

                int index = -1;

                if (gridChange)
                {
                    // Finds the clicked row index from OriginalSource, which may be a cell Border
                    // (its ContentPresenter holds a presenter or a TextBlock), a DataGridCell, or
                    // an element whose parent is a cell.
                    if (e is MouseEventArgs)
                    {
                        MouseEventArgs ee = e as MouseEventArgs;
                        if (ee.OriginalSource != null && ee.OriginalSource is System.Windows.Controls.Border)
                        {
                            object content = ((ContentPresenter)((System.Windows.Controls.Border)ee.OriginalSource).Child).Content;
                            if (content is ContentPresenter)
                                index = grid001.GetRowIndex((DataGridCell)((ContentPresenter)content).Parent);
                            else
                                index = grid001.GetRowIndex((DataGridCell)((TextBlock)content).Parent);
                        }
                        else if (ee.OriginalSource != null && ee.OriginalSource is DataGridCell)
                        {
                            index = grid001.GetRowIndex(ee.OriginalSource as DataGridCell);
                        }
                        else
                        {
                            index = grid001.GetRowIndex((DataGridCell)((FrameworkElement)ee.OriginalSource).Parent);
                        }
                    }

                    // Clicking the row that is already selected goes ahead with no prompt.
                    if (e is MouseEventArgs && index == grid001.SelectedIndex)
                    {
                        canContinue = true;
                        return;
                    }
                }

                // A null objekt with empty false means a new entry is open, so the prompt appears
                // even if its fields are blank.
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
                    return;
                }

                string text = string.Empty;
                if (objekt == null)
                    text = "Novi ugovor nije spremljen. Hoćete li spremiti novi ugovor?";
                else
                    text = "Ugovor je promijenjen. Hoćete li spremiti promjene?";

                // No discards the edits and, for a grid change, selects the clicked row directly;
                // Cancel blocks the action; Yes falls through to save.
                MessageBoxResult result = MessageBox.Show(text, "Dispozicija", MessageBoxButton.YesNoCancel, MessageBoxImage.Exclamation);
                if (result == MessageBoxResult.No)
                {
                    canContinue = true;
                    if (gridChange && index >= 0)
                        grid001.SelectedIndex = index;
                    return;
                }
                else if (result == MessageBoxResult.Cancel)
                {
                    canContinue = false;
                    return;
                }


                // Save01 returns save, so the action goes ahead only if validation passed and the
                // worker reported success.
                canContinue = Save01();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Compares the edit fields with objekt. A blank start date counts as a change, and the
        /// start date is compared as a full DateTime value.
        /// </summary>
        private bool IsKompanijaChanged()
        {
            if (objekt == null)
                return true;
            if (!Pomocna.AreEqual(objekt.Broj, txtBroj.Text))
                return true;
            if (!Pomocna.AreEqual(objekt.Opis, txtOpis.Text))
                return true;
            if (dateDatumOd.SelectedDate == null)
                return true;
            if (dateDatumOd.SelectedDate.Value != objekt.DatumPocetni)
                return true;
            if (dateDatumDo.SelectedDate != objekt.DatumZavrsni)
                return true;

            return false;
        }

        /// <summary>
        /// Button state when no contract is selected: only New is usable.
        /// </summary>
        private void DisableButtons()
        {
            btnNew.IsEnabled = true;
            btnDelete.IsEnabled = false;
            btnSave.IsEnabled = false;
        }

        /// <summary>
        /// Replaces objekti with the service result for kompanijaId. On an exception it returns
        /// false with its message in error.
        /// </summary>
        public bool MyLoad(ref string error)
        {
            if (Binded)
                return true;

            try
            {
                objekti = service.Get(kompanijaId).ToList();
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }

            return true;
        }

        public void MyBind()
        {
            if (Binded)
                return;

            grid001.ItemsSource = objekti;

            Binded = true;
        }

        /// <summary>
        /// Only Yes proceeds. The buttons are saved, the delete flags are set, the worker is
        /// started and then the modal busy window opens.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true))
                return;

            SetBusyWindowPosition();

            MessageBoxResult result = MessageBox.Show("Jeste li sigurni da hoćete izbrisati ugovor " + objekt.Broj + "?", "Dispozicija", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
            if (result != MessageBoxResult.Yes)
                return;

            busyWindow.Visibility = Visibility.Visible;
            busyWindow.Text = "Brisanje ugovora uspješno.";
            busyWindow.Text01 = "Brišem ugovor...";

            GetEnabled();
            btnDelete.IsEnabled = false; this.Cursor = Cursors.Wait;

            save = false;
            delete = false;
            empty = false;

            save001 = false;
            delete001 = true;

            busyWindow.Begin();
            // The worker starts before ShowDialog because ShowDialog does not return until the
            // busy window closes.
            bw.RunWorkerAsync();
            busyWindow.ShowDialog();
        }

        /// <summary>
        /// Returns the service's result; an exception becomes false with text built by
        /// Pomocna.Error.
        /// </summary>
        private bool Delete(ref string error)
        {
            try
            {

                if (service.Delete(objekt.UgovorId))
                    return true;
                else
                   return false;

            }
            catch (Exception ex)
            {
                error = Pomocna.Error(ex, "ugovor", string.Empty);
                return false;
            }

        }

        /// <summary>
        /// Same steps as Delete, on objekt.UgovorId.
        /// </summary>
        private bool Delete01(ref string error)
        {
            try
            {

                     if (service.Delete(objekt.UgovorId))
                         return true;
                     else
                         return false;

            }
            catch (Exception ex)
            {
                error = Pomocna.Error(ex, "ugovor", string.Empty);
                return false;
            }

        }

        private void GetEnabled()
        {
            this.delete01 = btnDelete.IsEnabled;
            this.save01 = btnSave.IsEnabled;
        }

        private void SetEnabled()
        {
            btnDelete.IsEnabled = delete01;
            btnSave.IsEnabled = save01;
        }

        /// <summary>
        /// Lists each missing required field. Example: blank Broj and Opis give "Potrebno je
        /// unijeti broj, opis, "; the last ", " is cut off and a period is added.
        /// </summary>
        private bool Validacija()
        {
            string text = "Potrebno je unijeti ";

            if (string.IsNullOrWhiteSpace(txtBroj.Text))
                text += "broj, ";
            if (string.IsNullOrWhiteSpace(txtOpis.Text))
                text += "opis, ";
            if (dateDatumOd.SelectedDate == null)
                text += "vrijedi od datuma, ";

            if (text != "Potrebno je unijeti ")
            {
                text = text.Remove(text.Length - 2, 2);
                MessageBox.Show(text + ".", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }


            // Only the date parts are compared, so an end date equal to the start date is
            // accepted.
            if (dateDatumDo.SelectedDate != null)
            {
                if (dateDatumDo.SelectedDate.Value.Date < dateDatumOd.SelectedDate.Value.Date)
                {
                    MessageBox.Show("Datum vrijedi do mora biti veći od datuma vrijedi od.", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Insert sets PartnerId, takes the new id from the service and puts the contract first in
        /// objekti. Clearing objekt on failure makes the next attempt insert again.
        /// </summary>
        private bool Save(ref string error)
        {
            try
            {
                if (insert)
                {
                    int id = 0;

                    objekt.PartnerId = kompanijaId;

                    if (service.Insert(objekt, out id))
                    {
                        objekt.UgovorId = id;
                        objekti.Insert(0, objekt);
                    }
                    else
                    {
                        this.objekt = null;
                        return false;
                    }

                }
                else
                     service.Update(objekt);


                return true;
            }
            catch (Exception ex)
            {
                // After an exception, a failed insert drops the new object and a failed update
                // restores the captured values.
                if (insert)
                    this.objekt = null;
                else
                {
                    objekt.Broj = stariBroj;
                    objekt.Opis = stariOpis;
                    objekt.DatumPocetni = stariDatumPocetni;
                    objekt.DatumZavrsni = stariDatumZavrsni;
                }
                error = Pomocna.Error(ex, "ugovor", string.Empty);
                return false;
            }
        }

        /// <summary>
        /// Requires Validacija to have passed, since the start date's Value is read without a null
        /// check.
        /// </summary>
        private void SaveObject()
        {
            if (objekt == null)
            {
                insert = true;
                objekt = new Ugovor();
            }
            else
            {
                insert = false;
                stariBroj = objekt.Broj;
                stariOpis = objekt.Opis;
                stariDatumPocetni = objekt.DatumPocetni;
                stariDatumZavrsni = objekt.DatumZavrsni;
            }

            objekt.Broj = txtBroj.Text;
            objekt.Opis = txtOpis.Text;
            objekt.DatumPocetni = dateDatumOd.SelectedDate.Value;
            objekt.DatumZavrsni = dateDatumDo.SelectedDate;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true))
                return;

            SetBusyWindowPosition();

            Save01();
        }

        /// <summary>
        /// Validation comes first; SaveObject then fills objekt before the worker starts, and the
        /// worker only uses objekt.
        /// </summary>
        private bool Save01()
        {
            if (!Validacija())
                return false;

            busyWindow.Visibility = Visibility.Visible;
            busyWindow.Text = "Uspješno spremanje ugovora.";
            busyWindow.Text01 = "Spremam ugovor...";

            SaveObject();

            GetEnabled();
            btnSave.IsEnabled = false; this.Cursor = Cursors.Wait;

            save = false;
            delete = false;
            empty = false;

            save001 = true;
            delete001 = false;

            busyWindow.Begin();
            bw.RunWorkerAsync();
            busyWindow.ShowDialog();

            return save;
        }

        /// <summary>
        /// Button state for an existing contract; the caption differs from the "Spremi" set by New.
        /// </summary>
        private void EnableButtons()
        {
            btnNew.IsEnabled = true;
            btnSave.IsEnabled = true;
            btnDelete.IsEnabled = true;
            btnSave.Content = "Spremi promjene";
        }

        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true))
                return;

            bool canContinue = false;
            // gridChange is false, so the null event args are never inspected.
            BeforeChange(false, null, ref canContinue);
            if (canContinue)
            {
                empty = false;
                New();
            }
        }

        /// <summary>
        /// A null objekt marks a new entry. Clearing the selection raises SelectionChanged, which
        /// returns early on a null item.
        /// </summary>
        private void New()
        {
            try
            {
                objekt = null;

                btnNew.IsEnabled = false;
                btnSave.IsEnabled = true;
                btnDelete.IsEnabled = false;
                btnSave.Content = "Spremi";

                ClearTextBoxes();

                grid001.SelectedItem = null;

                gridNaziv.Visibility = Visibility.Visible;
                txtBroj.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Došlo je do pogreške. Greška je:\r\n" + ex.Message, "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void ClearTextBoxes()
        {
            txtBroj.Text = string.Empty;
            txtOpis.Text = string.Empty;
            dateDatumOd.SelectedDate = null;
            dateDatumDo.SelectedDate = null;
        }
    }
}
