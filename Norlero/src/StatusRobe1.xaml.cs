/*
 * Edits a list of status robe records, each with an Oznaka and a Naziv, in a data grid with a
 * detail panel of two text boxes. MyLoad fetches all records from StatusRobeService into objekti,
 * and MyBind attaches that list to grid001. Selecting a row copies it into the text boxes.
 * BeforeChange offers to save unsaved edits before the selection moves, a new record starts or the
 * control closes. Saves and deletes run in a BackgroundWorker while busyWindow is shown modally,
 * and the animation completion handlers then refresh the grid and buttons from the flags the
 * worker set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using ControlLibrary;
using Data01;
using System.ComponentModel;
using MessageBox = Xceed.Wpf.Toolkit.MessageBox;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for StatusRobe1.xaml
    /// </summary>
    public partial class StatusRobe1 : UserControl, IWindow
    {
        /// <summary>
        /// Set by MyBind; while true, MyLoad and MyBind both return at once, so records are fetched
        /// and bound only once.
        /// </summary>
        public bool Binded { get; set; }

        /// <summary>
        /// The only source and sink of records: GetAll, Insert, Update and Delete all go through
        /// it.
        /// </summary>
        private Service01.StatusRobeService service = new Service01.StatusRobeService();
        /// <summary>
        /// The record in the detail panel: the selected row, or null while a new record is being
        /// typed in (after New) or before any selection.
        /// </summary>
        private Data01.StatusRobe objekt;
        /// <summary>
        /// Set by bw_DoWork when a save succeeded; StoryBoard2_Completed reads it to pick the grid
        /// refresh, and Save01 returns it.
        /// </summary>
        private bool save = false;
        /// <summary>
        /// Set by bw_DoWork when a delete succeeded; StoryBoard2_Completed then removes objekt from
        /// objekti.
        /// </summary>
        private bool delete = false;
        /// <summary>
        /// Snapshots of the Save and Delete button states taken by GetEnabled before a background
        /// operation and put back by SetEnabled on failure.
        /// </summary>
        private bool save01 = false;
        private bool delete01 = false;
        /// <summary>
        /// Chosen by SaveObject: true when the pending save creates a new record because objekt was
        /// null, false when it updates the selected one.
        /// </summary>
        private bool insert = false;
        /// <summary>
        /// True when nothing is selected and no new record is pending, so BeforeChange lets a
        /// change through without asking when objekt is null.
        /// </summary>
        private bool empty = true;
        /// <summary>
        /// Records that the worker finished successfully before the first animation ended, so
        /// StoryBoard_Completed must start the success step itself.
        /// </summary>
        private bool canRunUspjeh = false;
        /// <summary>
        /// Select which operation bw_DoWork runs; set just before RunWorkerAsync.
        /// </summary>
        private bool save001 = false;
        private bool delete001 = false;
        /// <summary>
        /// Values objekt held before SaveObject overwrote them, written back by Save if an update
        /// throws.
        /// </summary>
        private string staraOznaka;
        private string stariNaziv;

        private BackgroundWorker bw = new BackgroundWorker();
        /// <summary>
        /// Backing list of grid001.ItemsSource; a plain List raises no change notifications, so
        /// each change is followed by Items.Refresh or a rebind.
        /// </summary>
        private List<Data01.StatusRobe> objekti = new List<Data01.StatusRobe>();
        private BusyWindow busyWindow = new BusyWindow(false, false);

        /// <summary>
        /// Starts with Save, Delete and Pregled disabled and the detail panel hidden until a row is
        /// selected or New is pressed.
        /// </summary>
        public StatusRobe1()
        {
            InitializeComponent();

            grid001.EqualWidth = false;
            grid001.SelectionChanged += new SelectionChangedEventHandler(grid001_SelectionChanged);
            grid001.PreviewKeyDown += new KeyEventHandler(grid001_PreviewKeyDown);
            grid001.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(grid001_PreviewMouseLeftButtonDown);

            btnPregled.IsEnabled = false;
            btnSave.IsEnabled = false;
            btnDelete.IsEnabled = false;
            gridNaziv.Visibility = Visibility.Hidden;

            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw01_RunWorkerCompleted);
            busyWindow.StoryBoard.Completed += new EventHandler(StoryBoard_Completed);
            busyWindow.StoryBoard2.Completed += new EventHandler(StoryBoard2_Completed);
            SetBusyWindowPosition();
        }

        /// <summary>
        /// Returns whether the control may close; when Main.IsRadnik001(true) is false it allows
        /// closing without the unsaved-changes prompt.
        /// </summary>
        public bool Closing()
        {
            if (!Main.IsRadnik001(true))
            {
                return true;
            }
            SetBusyWindowPosition();
            bool canContinue = true;
            BeforeChange(false, null, ref canContinue);
            return canContinue;
        }

        private void Roba001_Loaded(object sender, RoutedEventArgs e)
        {
            MyBind();
        }

        /// <summary>
        /// Fixed position of the busy window, in device-independent units, set again before every
        /// operation that shows it.
        /// </summary>
        public void SetBusyWindowPosition()
        {
            busyWindow.Left = 175;
            busyWindow.Top = 175;
        }

        /// <summary>
        /// The success step needs both the first animation and the worker to finish; whichever
        /// finishes last calls busyWindow.Uspjeh. Here the animation ended, so it runs now only if
        /// the worker already succeeded.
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
        /// Runs when the second animation ends and applies the outcome recorded by the worker. For
        /// an insert the grid is rebound so the record placed at index 0 appears, then selected and
        /// scrolled into view; for an update a refresh is enough.
        /// </summary>
        private void StoryBoard2_Completed(object sender, EventArgs e)
        {
            busyWindow.Visibility = Visibility.Collapsed;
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
                // After a delete nothing is selected, so empty is set back to true and the panel
                // is hidden.
                empty = true;
                objekti.Remove(objekt);
                grid001.Items.Refresh();
                DisableButtons();
                gridNaziv.Visibility = Visibility.Hidden;
            }
            else
            {
                // Neither flag set means the operation failed, so the button states saved by
                // GetEnabled come back.
                SetEnabled();
            }
        }

        /// <summary>
        /// On failure e.Result holds the error text from bw_DoWork. The busy window is hidden, the
        /// first animation is stopped if still running, and buttons are restored.
        /// </summary>
        private void bw01_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
            if (e.Result != null)
            {
                this.Cursor = Cursors.Arrow;
                busyWindow.Visibility = Visibility.Collapsed;
                MessageBox.Show(e.Result.ToString(), "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);
                if (!busyWindow.Storyboard1End)
                {
                    busyWindow.StoryBoard.Stop();
                }
                SetEnabled();
            }
            else
            {
                // Success: if the first animation already ended the success step starts now,
                // otherwise canRunUspjeh defers it to StoryBoard_Completed.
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
        /// Runs on the worker thread; a failing Save or Delete passes its message out through
        /// e.Result, and success sets save or delete for the completion handlers.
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
            else if (delete001)
            {
                if (!Delete(ref error))
                {
                    e.Result = error;

                    return;
                }
                else
                {
                    delete = true;
                }
            }
        }

        /// <summary>
        /// Any key pressed in the grid goes through BeforeChange; a KeyEventArgs leaves
        /// selectedIndex at -1 there, so the same-row shortcut never applies and edits always
        /// prompt.
        /// </summary>
        private void grid001_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (!Main.IsRadnik001(true))
            {
                return;
            }
            bool canContinue = true;
            BeforeChange(true, e, ref canContinue);
            if (!canContinue)
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Climbs the visual tree from the clicked element to the enclosing cell or column header.
        /// Clicks on neither are ignored; header clicks pass through without a prompt; cell clicks
        /// go through BeforeChange.
        /// </summary>
        private void grid001_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!Main.IsRadnik001(true))
            {
                return;
            }
            DependencyObject depObj = (DependencyObject)e.OriginalSource;
            while (depObj != null)
            {
                if (depObj is DataGridCell)
                {
                    break;
                }
                if (depObj is System.Windows.Controls.Primitives.DataGridColumnHeader)
                {
                    break;
                }
                else
                {
                    depObj = System.Windows.Media.VisualTreeHelper.GetParent(depObj);
                }
            }
            if (depObj == null)
            {
                return;
            }
            if (depObj is System.Windows.Controls.Primitives.DataGridColumnHeader)
            {
                e.Handled = false;

                return;
            }
            bool canContinue = true;
            BeforeChange(true, e, ref canContinue);
            if (!canContinue)
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// A null selection, such as the one New sets, is ignored so the text boxes are not
        /// overwritten.
        /// </summary>
        private void grid001_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (grid001.SelectedItem == null)
            {
                return;
            }
            objekt = grid001.SelectedItem as Data01.StatusRobe;

            EnableButtons();

            gridNaziv.Visibility = Visibility.Visible;
            txtOznaka.Text = objekt.Oznaka;
            txtNaziv.Text = objekt.Naziv;

            return;
        }

        /// <summary>
        /// Sets canContinue to say whether a pending change may go ahead, asking to save first when
        /// the panel holds unsaved data. It starts false, so an exception caught below leaves the
        /// action blocked.
        /// </summary>
        public void BeforeChange(bool gridChange, EventArgs e, ref bool canContinue)
        {
            try
            {
                canContinue = false;
                int selectedIndex = -1;
                if (gridChange)
                {
                    // Finds the row index of the clicked cell: for a Border, through its
                    // ContentPresenter's content (a nested ContentPresenter or a TextBlock) up to
                    // the DataGridCell.
                    if (e is MouseEventArgs)
                    {
                        MouseEventArgs mAGS = e as MouseEventArgs;
                        if (mAGS.OriginalSource != null && (mAGS.OriginalSource) is Border)
                        {
                            object obj = ((mAGS.OriginalSource as Border).Child as ContentPresenter).Content;
                            if (obj is ContentPresenter)
                            {
                                selectedIndex = grid001.GetRowIndex((obj as ContentPresenter).Parent as DataGridCell);
                            }
                            else
                            {
                                selectedIndex = grid001.GetRowIndex((obj as TextBlock).Parent as DataGridCell);
                            }
                        }
                        else if (mAGS.OriginalSource != null && (mAGS.OriginalSource) is DataGridCell)
                        {
                            selectedIndex = grid001.GetRowIndex(mAGS.OriginalSource as System.Windows.Controls.DataGridCell);
                        }
                        else
                        {
                            selectedIndex = grid001.GetRowIndex((mAGS.OriginalSource as FrameworkElement).Parent as DataGridCell);
                        }
                    }
                    // Clicking the row already selected changes nothing, so it continues without a
                    // prompt.
                    if (e is MouseEventArgs && selectedIndex == grid001.SelectedIndex)
                    {
                        canContinue = true;
                        return;
                    }
                }
                // With objekt null the prompt is skipped only when empty is true; after New, empty
                // is false, so a pending new record always prompts.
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
                {
                    text = "Status robe nije spremljen. Hoćete li spremiti novi smjer robe?";
                }
                else
                {
                    text = "Status robe je promijenjen. Hoćete li spremiti promjene?";
                }
                // No discards the edits and, for a grid change with a known row, selects that row
                // so SelectionChanged reloads the panel; Cancel blocks; Yes continues only if
                // Save01 saved.
                MessageBoxResult result = MessageBox.Show(text, "Dispozicija", MessageBoxButton.YesNoCancel, MessageBoxImage.Exclamation);
                if (result == MessageBoxResult.No)
                {
                    canContinue = true;
                    if (gridChange && selectedIndex >= 0)
                    {
                        grid001.SelectedIndex = selectedIndex;
                    }
                    return;
                }
                else if (result == MessageBoxResult.Cancel)
                {
                    canContinue = false;
                    return;
                }
                else
                {
                    canContinue = Save01();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// True when objekt is null or either text box differs from the stored Oznaka or Naziv,
        /// compared by Pomocna.AreEqual.
        /// </summary>
        private bool IsKompanijaChanged()
        {
            if (objekt == null)
            {
                return true;
            }
            if (!PomocniLibrary.Pomocna.AreEqual(objekt.Oznaka, txtOznaka.Text))
            {
                return true;
            }
            if (!PomocniLibrary.Pomocna.AreEqual(objekt.Naziv, txtNaziv.Text))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Used after a delete, when no record is selected: only New stays available.
        /// </summary>
        private void DisableButtons()
        {
            btnNew.IsEnabled = true;
            btnDelete.IsEnabled = false;
            btnSave.IsEnabled = false;
        }

        /// <summary>
        /// Fills objekti from the service; returns false with the exception message in error if
        /// fetching fails, leaving the list unchanged.
        /// </summary>
        public bool MyLoad(ref string error)
        {
            if (Binded)
            {
                return true;
            }
            try
            {
                objekti = service.GetAll().ToList();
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
            {
                return;
            }
            grid001.ItemsSource = objekti;
            Binded = true;
        }

        /// <summary>
        /// Any answer other than Yes cancels. Otherwise the flags select a delete, the worker
        /// starts, and ShowDialog keeps the busy window modal while it runs.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true))
            {
                return;
            }

            SetBusyWindowPosition();
            if (MessageBox.Show("Jeste li sigurni da hoćete izbrisati smjer robe " + objekt.Naziv + "?", "Dispozicija", MessageBoxButton.YesNoCancel, MessageBoxImage.Question) != MessageBoxResult.Yes)
            {
                return;
            }
            busyWindow.Visibility = Visibility.Visible;
            busyWindow.Text = "Brisanje smjera robe uspješno.";
            busyWindow.Text01 = "Brišem smjer robe...";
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
            busyWindow.ShowDialog();
        }

        /// <summary>
        /// Returns the service's result; an exception becomes a formatted message in error and a
        /// false result.
        /// </summary>
        private bool Delete(ref string error)
        {
            try
            {
                if (service.Delete(objekt.StatusRobeId))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                error = PomocniLibrary.Pomocna.Error(ex, "status robe", "");
                return false;
            }
        }

        private bool Delete01(ref string error)
        {
            try
            {
                if (service.Delete(objekt.StatusRobeId))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                error = PomocniLibrary.Pomocna.Error(ex, "status robe", "");
                return false;
            }
        }

        /// <summary>
        /// GetEnabled must run before the operation disables its button, so SetEnabled can restore
        /// the state the user saw.
        /// </summary>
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

        /// <summary>
        /// Builds one message naming every empty field. With both empty, "Potrebno je unijeti
        /// oznaku, naziv, " has its last two characters removed and a period added.
        /// </summary>
        private bool Validacija()
        {
            string text = "Potrebno je unijeti ";

            if (String.IsNullOrWhiteSpace(txtOznaka.Text))
            {
                text += "oznaku, ";
            }
            if (String.IsNullOrWhiteSpace(txtNaziv.Text))
            {
                text += "naziv, ";
            }
            if (text != "Potrebno je unijeti ")
            {
                text = text.Remove(text.Length - 2, 2);
                MessageBox.Show(text + ".", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs on the worker thread. A successful insert puts objekt first in objekti; a failed
        /// insert sets objekt back to null. An exception rolls back: inserts drop objekt, updates
        /// restore the old values captured by SaveObject.
        /// </summary>
        private bool Save(ref string error)
        {
            try
            {
                if (insert)
                {
                    if (service.Insert(objekt))
                    {
                        objekti.Insert(0, objekt);
                    }
                    else
                    {
                        objekt = null;
                        error = "Spremanje smjera robe nije uspjelo.";
                        return false;
                    }
                }
                else
                {
                    service.Update(objekt);
                }
                return true;
            }
            catch (Exception ex)
            {
                if (insert)
                {
                    objekt = null;
                }
                else
                {
                    objekt.Oznaka = staraOznaka;
                    objekt.Naziv = stariNaziv;
                }
                error = PomocniLibrary.Pomocna.Error(ex, "smjer robe", "");
                return false;
            }
        }

        /// <summary>
        /// Must run before the worker starts: it decides insert from whether objekt is null and
        /// copies the text boxes into objekt, keeping the old values for rollback.
        /// </summary>
        private void SaveObject()
        {
            if (objekt == null)
            {
                insert = true;
                objekt = new Data01.StatusRobe();
            }
            else
            {
                insert = false;
                staraOznaka = objekt.Oznaka;
                stariNaziv = objekt.Naziv;
            }
            objekt.Oznaka = txtOznaka.Text;
            objekt.Naziv = txtNaziv.Text;
        }

        /// <summary>
        /// Returns early when Main.IsRadnik01(true) is false.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true))
            {
                return;
            }

            SetBusyWindowPosition();
            Save01();
        }

        /// <summary>
        /// Validates first, then copies the panel into objekt and runs the save in the worker under
        /// the modal busy window. It returns save as it stands once ShowDialog returns, which
        /// BeforeChange uses to decide whether to continue.
        /// </summary>
        private bool Save01()
        {
            if (!Validacija())
            {
                return false;
            }
            busyWindow.Visibility = Visibility.Visible;
            busyWindow.Text = "Uspješno spremanje smjera robe.";
            busyWindow.Text01 = "Spremam smjer robe...";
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
            return save;
        }

        /// <summary>
        /// Used once a record is selected or saved; the Save label then refers to changes to an
        /// existing record.
        /// </summary>
        private void EnableButtons()
        {
            btnNew.IsEnabled = true;
            btnSave.IsEnabled = true;
            btnDelete.IsEnabled = true;
            btnSave.Content = "Spremi promjene";
        }

        /// <summary>
        /// BeforeChange runs first so unsaved edits can be saved or discarded. empty is then set
        /// false so the blank new record counts as pending.
        /// </summary>
        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true))
            {
                return;
            }
            bool continueFunction = false;
            BeforeChange(false, null, ref continueFunction);
            if (continueFunction)
            {
                empty = false;
                New();
            }
        }

        /// <summary>
        /// A null objekt makes the next save an insert. New is disabled until the record is saved
        /// or another row selected, and the Save label changes to "Spremi".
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
                txtOznaka.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Došlo je do pogreške. Greška je:\r\n" + ex.Message, "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void ClearTextBoxes()
        {
            txtOznaka.Text = string.Empty;
            txtNaziv.Text = string.Empty;
        }
    }

    /// <summary>
    /// Plain data holder for incoming goods rows; nullable numeric properties allow the count,
    /// weights and price to be absent.
    /// </summary>
    public class RobaUlaz
    {
        public int RedniBroj { get; set; }

        public DateTime Datum { get; set; }

        public string Dispozicija { get; set; }

        public string IspravaOpis { get; set; }

        public string NazivRobe { get; set; }

        public string Pakiranje { get; set; }

        public int? BrojKoleta { get; set; }

        public decimal? Brutto { get; set; }

        public decimal? Netto { get; set; }

        public decimal? Cijena { get; set; }

        public string Valuta { get; set; }

        public string OznakaCarinskogPostupka { get; set; }

        public string OznakaPrethodnogCarinskogPostupka { get; set; }
    }
}
