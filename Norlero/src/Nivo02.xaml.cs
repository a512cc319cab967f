/*
 * Shows the Nivo2 records that belong to one nivo1Id and lets the user create, edit and delete
 * them through three text boxes. Records are loaded into objekti in the constructor and bound to
 * grid001 on Loaded. Save and delete run on a BackgroundWorker while busyWindow is shown modally:
 * save001 and delete001 pick the operation, and save and delete report success. Uspjeh runs only
 * after both the worker and the first storyboard have finished, and the second storyboard's
 * completion then updates the grid and buttons. BeforeChange guards grid clicks, grid keys, New
 * and window closing by offering to save unsaved edits.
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
using ControlLibrary;
using Data01;
using PomocniLibrary;
using Service01;
using Xceed.Wpf.Toolkit;
using MessageBox = Xceed.Wpf.Toolkit.MessageBox;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for Nivo02.xaml
    /// </summary>
    public partial class Nivo02 : Window
    {
        /// <summary>
        /// Parent id used to load the list and written into every newly inserted record.
        /// </summary>
        private int nivo1Id;
        private Nivo2Service service = new Nivo2Service();
        /// <summary>
        /// Selected record, or null while a new record is being entered; read and changed both on
        /// the UI thread and in bw_DoWork.
        /// </summary>
        private Nivo2 nivo;
        /// <summary>
        /// Values captured by SaveObject so that Save can restore them if Update throws.
        /// </summary>
        private string staraOznaka;
        private string stariNaziv;
        private string stariOpis;

        private BackgroundWorker bw = new BackgroundWorker();
        private BusyWindow busyWindow = new BusyWindow(false, false);

        /// <summary>
        /// True when nothing is being edited; with nivo null, BeforeChange then lets the action
        /// through without a prompt.
        /// </summary>
        private bool empty = true;
        /// <summary>
        /// Set by bw_DoWork only on success and reset before each operation; read by
        /// StoryBoard2_Completed and returned by Save01.
        /// </summary>
        private bool save, delete;
        /// <summary>
        /// Button states captured by GetEnabled before an operation, and restored by SetEnabled
        /// when it fails or does nothing.
        /// </summary>
        private bool save01, delete01;
        private bool insert;

        /// <summary>
        /// Set when the worker finishes successfully before the first storyboard has ended, so that
        /// StoryBoard_Completed calls Uspjeh instead.
        /// </summary>
        private bool canRunUspjeh;
        /// <summary>
        /// Select which operation bw_DoWork performs.
        /// </summary>
        private bool save001, delete001;

        /// <summary>
        /// Once true, MyLoad and MyBind return without doing anything.
        /// </summary>
        public bool Binded { get; set; }
        private List<Nivo2> objekti = new List<Nivo2>();

        #region Azuriranje GUI-a
        public Nivo02(int nivo1Id)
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

            this.nivo1Id = nivo1Id;

            string error = string.Empty;
            // Loaded and Closing are attached only after a successful load, so a failed load
            // closes without BeforeChange.
            if (!MyLoad(ref error))
            {
                MessageBox.Show("Neuspješno učitavanje nivoa 2. Greška je:\r\n" + error,
                    "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return;
            }

            this.Loaded += new RoutedEventHandler(Nivo02_Loaded);
            this.Closing += new System.ComponentModel.CancelEventHandler(Nivo02_Closing);
        }

        /// <summary>
        /// Cancels the close when the user picks Cancel or the save chosen in BeforeChange does not
        /// succeed.
        /// </summary>
        void Nivo02_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!Main.IsRadnik001(true))
                return;

            SetBusyWindowPosition();

            bool canContinue = true;
            BeforeChange(false, e, ref canContinue);
            e.Cancel = !canContinue;
        }

        void Nivo02_Loaded(object sender, RoutedEventArgs e)
        {
            MyBind();
        }

        public void SetBusyWindowPosition()
        {
            busyWindow.Left = this.Left + 38;
            busyWindow.Top = this.Top + 100;
        }

        #endregion

        #region Metode dogadjaja
        #region Metode dogadjaja busy window-a
        /// <summary>
        /// Marks the first animation as finished, and calls Uspjeh if the worker has already
        /// succeeded, so Uspjeh runs once whichever finishes last.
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
        /// Final step of an operation: hides the busy window, then applies the outcome flags set by
        /// bw_DoWork.
        /// </summary>
        void StoryBoard2_Completed(object sender, EventArgs e)
        {
            busyWindow.Visibility = Visibility.Hidden;
            this.Cursor = Cursors.Arrow;

            empty = false;
            if (save)
            {
                EnableButtons();
                if (insert)
                {
                    // Resetting ItemsSource makes the grid show the record that Save put at index
                    // 0 of the plain List, then selects it.
                    grid001.ItemsSource = null;
                    grid001.ItemsSource = objekti;
                    grid001.Items.Refresh();
                    grid001.SelectedItem = nivo;

                    grid001.ScrollIntoView(nivo);
                }
                else
                {
                    grid001.Items.Refresh();
                }
            }
            else if (delete)
            {
                // After a delete there is nothing left to edit, so BeforeChange will not prompt.
                empty = true;
                objekti.Remove(nivo);

                grid001.Items.Refresh();

                DisableButtons();

                gridNaziv.Visibility = Visibility.Hidden;
            }
            else
                SetEnabled();
        }

        #endregion

        /// <summary>
        /// Runs on the UI thread, and a non-null Result is the error string from bw_DoWork. On
        /// error the busy window is hidden, an unfinished first storyboard is stopped and the
        /// button states are restored.
        /// </summary>
        private void bw01_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
            if (e.Result != null)
            {
                this.Cursor = Cursors.Arrow;

                busyWindow.Visibility = Visibility.Hidden;
                
                MessageBox.Show(e.Result.ToString(), "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);

                if (!busyWindow.Storyboard1End)
                    busyWindow.StoryBoard.Stop();

                SetEnabled();

                return;
            }

            // Success: call Uspjeh now if the first storyboard has ended, otherwise leave it to
            // StoryBoard_Completed.
            if (busyWindow.Storyboard1End)
            {
                canRunUspjeh = false;
                busyWindow.Uspjeh();
            }
            else
                canRunUspjeh = true;
        }

        /// <summary>
        /// Runs off the UI thread; the flags are set only when the service call succeeds, and
        /// failures go back as e.Result.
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
        /// Every key goes through BeforeChange. A key event is not a MouseEventArgs, so index stays
        /// -1 and the same-row shortcut never applies.
        /// </summary>
        private void grid001_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (!Main.IsRadnik001(true))
                return;

            bool canContinue = true;

            BeforeChange(true, e, ref canContinue);

            e.Handled = !canContinue;
        }

        /// <summary>
        /// Walks up the visual tree from the click target to a cell or column header. Clicks
        /// outside both are ignored, and header clicks pass through without a prompt.
        /// </summary>
        private void grid001_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!Main.IsRadnik001(true))
                return;

            DependencyObject source = (DependencyObject)e.OriginalSource;

            while (source != null && !(source is DataGridCell) && !(source is DataGridColumnHeader))
                source = VisualTreeHelper.GetParent(source);

            if (source == null) return;

            if (source is DataGridColumnHeader)
            {
                e.Handled = false;
                return;
            }

            bool canContinue = true;
            BeforeChange(true, e, ref canContinue);

            e.Handled = !canContinue;
        }

        private void grid001_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A null selection, such as the one set by New, leaves the text boxes untouched.
            if (grid001.SelectedItem == null) return;

            nivo = grid001.SelectedItem as Nivo2;

            EnableButtons();

            gridNaziv.Visibility = Visibility.Visible;

            txtOznaka.Text = nivo.Oznaka;
            txtNaziv.Text = nivo.Naziv;
            txtOpis.Text = nivo.Opis;
        }
        #endregion

        #region Metode
        /// <summary>
        /// Decides whether a pending action may go ahead. Example: row 1 is selected with Naziv
        /// edited and the user clicks row 3, which prompts. No selects row 3 and continues, Cancel
        /// sets canContinue false so the event is marked handled, and Yes returns the result of
        /// Save01.
        /// </summary>
        public void BeforeChange(bool gridChange, EventArgs e, ref bool canContinue)
        {
            try
            {
                // Starts false so that an exception caught below blocks the action.
                canContinue = false;

                int index = -1;
                if (gridChange)
                {
                    if (e is MouseEventArgs)
                    {
                        MouseEventArgs e01 = e as MouseEventArgs;
                        if (e01.OriginalSource != null && e01.OriginalSource is Border)
                        {
                            DataGridCell cell = null;

                            // The border's child presenter holds either another ContentPresenter
                            // or a TextBlock, and the Parent of either is the cell whose row index
                            // is needed.
                            object childOfBorder = ((ContentPresenter)((Border)e01.OriginalSource).Child).Content;
                            if (childOfBorder is ContentPresenter)
                            {
                                cell = (DataGridCell)((ContentPresenter)childOfBorder).Parent;
                            }
                            else
                            {
                                cell = (DataGridCell)((TextBlock)childOfBorder).Parent;
                            }

                            index = grid001.GetRowIndex(cell);

                        }
                        else if (e01.OriginalSource != null && e01.OriginalSource is DataGridCell)
                        {
                            index = grid001.GetRowIndex(e01.OriginalSource as DataGridCell);
                        }
                        else
                        {
                            // Any other source is cast on the assumption that its Parent is a
                            // cell; a failed cast is caught below.
                            index = grid001.GetRowIndex((DataGridCell)((FrameworkElement)e01.OriginalSource).Parent);
                        }
                    }

                    // Clicking the row that is already selected never prompts.
                    if (e is MouseEventArgs && index == grid001.SelectedIndex)
                    {
                        canContinue = true;
                        return;
                    }
                }

                // In new-record mode, a prompt is shown unless empty is true; for an existing
                // record, a prompt is shown only when the text boxes differ from it.
                if (nivo == null)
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
                if (nivo == null)
                    message = "Novi nivo nije spremljen. Hoćete li spremiti novi nivo?";
                else
                    message = "Nivo je promijenjen. Hoćete li spremiti promjene?";

                MessageBoxResult q = MessageBox.Show(message, "Dispozicija",
                    MessageBoxButton.YesNoCancel, MessageBoxImage.Warning);

                if (q == MessageBoxResult.No)
                {
                    canContinue = true;
                    // Discarding edits moves the selection directly. For key events index is -1,
                    // which clears the selection.
                    if (gridChange)
                        grid001.SelectedIndex = index;

                    return;
                }

                if (q == MessageBoxResult.Cancel)
                {
                    canContinue = false;
                    return;
                }

                // Save01 blocks on the busy window's ShowDialog, then returns whether the save
                // succeeded.
                canContinue = Save01();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Returns true for a new record, or when any of the three text boxes differs from the
        /// record according to Pomocna.AreEqual.
        /// </summary>
        private bool IsKompanijaChanged()
        {
            if (nivo == null) return true;

            if (!PomocniLibrary.Pomocna.AreEqual(nivo.Oznaka, txtOznaka.Text))
                return true;

            if (!PomocniLibrary.Pomocna.AreEqual(nivo.Naziv, txtNaziv.Text))
                return true;

            if (!PomocniLibrary.Pomocna.AreEqual(nivo.Opis, txtOpis.Text))
                return true;

            return false;
        }

        private void DisableButtons()
        {
            btnNew.IsEnabled = true;
            btnDelete.IsEnabled = false;
            btnSave.IsEnabled = false;
        }

        /// <summary>
        /// Fills objekti from the service; any exception message is returned through error.
        /// </summary>
        public bool MyLoad(ref string error)
        {
            if (Binded) return true;

            try
            {
                objekti = service.Get(nivo1Id).ToList();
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
            if (Binded) return;

            grid001.ItemsSource = objekti;

            Binded = true;
        }

        /// <summary>
        /// Only Yes proceeds. GetEnabled runs before btnDelete is disabled, the flags are set
        /// before the worker starts, and ShowDialog blocks until the busy window closes.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true))
                return;

            SetBusyWindowPosition();

            MessageBoxResult result = MessageBox.Show("Jeste li sigurni da hoćete izbrisati nivo " + nivo.Naziv + "?", "Nivoi", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
            if (result != MessageBoxResult.Yes)
                return;

            busyWindow.Visibility = Visibility.Visible;
            busyWindow.Text = "Brisanje nivoa uspješno.";
            busyWindow.Text01 = "Brišem nivo...";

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
        /// Returns false either when the service reports failure, leaving error empty, or when it
        /// throws, in which case error is formatted by Pomocna.Error.
        /// </summary>
        private bool Delete(ref string error)
        {
            try
            {
                if (service.Delete(nivo.Nivo2Id))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                error = PomocniLibrary.Pomocna.Error(ex, "nivo 2", "");
            }

            return false;
        }

        private bool Delete01(ref string error)
        {
            try
            {
                if (service.Delete(nivo.Nivo2Id))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                error = PomocniLibrary.Pomocna.Error(ex, "nivo 2", "");
            }

            return false;
        }

        /// <summary>
        /// Must run before the operation disables its button so that SetEnabled restores the
        /// earlier states.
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
        /// Appends each missing field with ", " and then strips the last two characters. Example:
        /// with both blank, the message ends in "oznaku, naziv" followed by ".".
        /// </summary>
        private bool Validacija()
        {
            string text = "Potrebno je unijeti ";

            if (string.IsNullOrWhiteSpace(txtOznaka.Text))
                text += "oznaku, ";

            if (string.IsNullOrWhiteSpace(txtNaziv.Text))
                text += "naziv, ";

            // Any change from the bare prefix means at least one field was missing.
            if (text != "Potrebno je unijeti ")
            {
                text = text.Remove(text.Length - 2, 2);

                MessageBox.Show(text + ".",
                    "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs on the worker thread. An insert sets the parent id, stores the returned id and puts
        /// the record at the front of objekti. A failed or throwing insert resets nivo to null so
        /// the form stays in new-record mode, and a throwing update restores the captured values.
        /// </summary>
        private bool Save(ref string error)
        {
            try
            {
                if (insert)
                {
                    int id = 0;

                    nivo.Nivo1Id = nivo1Id;
                    
                    if (service.Insert(nivo, out id))
                    {
                        nivo.Nivo2Id = id;
                        objekti.Insert(0, nivo);
                    }
                    else
                    {
                        nivo = null;
                        return false;
                    }
                }
                else
                {
                    service.Update(nivo);
                }

                return true;
            }
            catch (Exception ex)
            {
                if (insert)
                    nivo = null;
                else
                {
                    nivo.Oznaka = staraOznaka;
                    nivo.Naziv = stariNaziv;
                    nivo.Opis = stariOpis;
                }

                error = PomocniLibrary.Pomocna.Error(ex, "nivo 2", "");
                return false;
            }
        }

        /// <summary>
        /// Copies the text boxes into nivo before the worker starts; a null nivo means insert and a
        /// fresh Nivo2 is created.
        /// </summary>
        private void SaveObject()
        {
            if (nivo == null)
            {
                insert = true;
                nivo = new Nivo2();
            }
            else
            {
                insert = false;
                staraOznaka = nivo.Oznaka;
                stariNaziv = nivo.Naziv;
                stariOpis = nivo.Opis;
            }

            nivo.Oznaka = txtOznaka.Text;
            nivo.Naziv = txtNaziv.Text;
            nivo.Opis = txtOpis.Text;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true))
                return;

            SetBusyWindowPosition();
            Save01();
        }

        /// <summary>
        /// Validation happens before anything changes. SaveObject must run before the worker reads
        /// nivo and insert, and the return value is the save flag that bw_DoWork sets only on
        /// success.
        /// </summary>
        private bool Save01()
        {
            if (!Validacija())
                return false;

            busyWindow.Visibility = Visibility.Visible;
            busyWindow.Text = "Uspješno spremanje nivoa.";
            busyWindow.Text01 = "Spremam nivo...";

            SaveObject();

            GetEnabled();
            btnSave.IsEnabled = false;
            this.Cursor = Cursors.Wait;

            // Clears the previous outcome so that StoryBoard2_Completed acts only on this
            // operation.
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

        private void EnableButtons()
        {
            btnNew.IsEnabled = true;
            btnSave.IsEnabled = true;
            btnDelete.IsEnabled = true;
            btnSave.Content = "Spremi promjene";
        }

        /// <summary>
        /// BeforeChange is given gridChange false, so the null event argument is never read.
        /// </summary>
        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true))
                return;

            bool canContinue = false;

            BeforeChange(false, null, ref canContinue);

            if (canContinue)
            {
                empty = false;

                New();
            }
        }

        /// <summary>
        /// A null nivo puts the form into new-record mode; New stays disabled until a selection or
        /// a successful save enables it again.
        /// </summary>
        private void New()
        {
            try
            {
                nivo = null;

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
                MessageBox.Show("Došlo je do pogreške. Greška je:\r\n" + ex.Message, "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Stop);
            }
        }

        private void ClearTextBoxes()
        {
            txtOznaka.Text = string.Empty;
            txtNaziv.Text = string.Empty;
            txtOpis.Text = string.Empty;
        }
        #endregion
    }
}
