/*
 * Provides the editor for the list of services (Usluga): a grid of all records plus two text boxes
 * for Oznaka and Opis, with New, Save and Delete buttons. Saving and deleting run on a
 * BackgroundWorker while a modal BusyWindow plays two storyboards. bw_RunWorkerCompleted and
 * StoryBoard_Completed coordinate through canRunUspjeh, so BusyWindow.Uspjeh runs once whichever
 * of the two finishes last. StoryBoard2_Completed then applies the result to the grid and buttons,
 * using the save and delete flags set in bw_DoWork. Before the selection changes or New starts,
 * BeforeChange offers to save pending edits.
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
using System.Windows.Threading;
using System.Windows.Media.Animation;
using ControlLibrary;
using PomocniLibrary;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for Usluga01.xaml
    /// </summary>
    public partial class Usluga01 : UserControl, IWindow
    {
        public bool Binded { get; set; }
        /// <summary>
        /// The record shown in the text boxes, or null while a new record is being entered. Save
        /// and Delete operate on it.
        /// </summary>
        private Usluga usluga = null;
        /// <summary>
        /// Values from before the text boxes were copied into usluga, kept so a failed update can
        /// restore them.
        /// </summary>
        private string staraOznaka;
        private string stariOpis;
        private UslugaService service = new UslugaService();
        private BackgroundWorker bw = new BackgroundWorker();
        private BusyWindow busyWindow = new BusyWindow(false,false);
        /// <summary>
        /// Outcome flags, set by bw_DoWork only when the operation succeeds, and read by
        /// StoryBoard2_Completed and Save01.
        /// </summary>
        private bool save = false;
        private bool delete = false;
        /// <summary>
        /// Snapshot of the Save and Delete button states taken by GetEnabled, so SetEnabled can
        /// restore them after a failure.
        /// </summary>
        private bool save01 = false;
        private bool delete01 = false;
        private bool insert = false;
        /// <summary>
        /// True when nothing is selected and no new record is being edited, which lets BeforeChange
        /// proceed without prompting.
        /// </summary>
        private bool empty = true;
        /// <summary>
        /// Set when the worker succeeds before the first storyboard has ended, so
        /// StoryBoard_Completed shows the success state later.
        /// </summary>
        private bool canRunUspjeh;
        /// <summary>
        /// The operation requested for the worker: save001 for Save, delete001 for Delete.
        /// </summary>
        private bool save001 = false;
        private bool delete001 = false;
        private List<Usluga> objekti = new List<Usluga>();
        public bool Closing()
        {
            return true;
        }
        public Usluga01()
        {
            InitializeComponent();
            // Buttons that need a selected record stay disabled, and the edit panel stays hidden,
            // until a row is selected or New is pressed.
            grid001.EqualWidth = false;
            grid001.SelectionChanged += grid_SelectionChanged;
            grid001.PreviewKeyDown += grid001_PreviewKeyDown;
            grid001.PreviewMouseLeftButtonDown += grid001_PreviewMouseLeftButtonDown;
            btnPregled.IsEnabled = false;
            btnSave.IsEnabled = false;
            btnDelete.IsEnabled = false;
            gridNaziv.Visibility = Visibility.Hidden;
            bw.DoWork += bw_DoWork;
            bw.RunWorkerCompleted += bw_RunWorkerCompleted;
            busyWindow.StoryBoard.Completed += StoryBoard_Completed;
            busyWindow.StoryBoard2.Completed += StoryBoard2_Completed;
            busyWindow.Left = 185;
            busyWindow.Top = 175;
        }

        void StoryBoard_Completed(object sender, EventArgs e)
        {
            // Records that the first animation has ended. If the worker already succeeded, show
            // success now, because bw_RunWorkerCompleted deferred it.
            busyWindow.Storyboard1End = true;
            if (canRunUspjeh)
            {
                canRunUspjeh = false;
                busyWindow.Uspjeh();
            }
        }

        void StoryBoard2_Completed(object sender, EventArgs e)
        {
            // Applies the finished operation to the UI. After an insert, the grid is rebound so
            // the new item at index 0 appears, gets selected and is scrolled to. After an update,
            // a refresh shows the edited values. After a delete, the item is removed and the form
            // returns to its empty state. Any other case restores the saved button states.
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
                    grid001.SelectedItem = usluga;
                    grid001.ScrollIntoView(usluga);
                }
                else
                {
                    grid001.Items.Refresh();
                }
            }
            else if (delete)
            {
                empty = true;
                objekti.Remove(usluga);
                grid001.Items.Refresh();
                DisableButtons();
                gridNaziv.Visibility = Visibility.Hidden;
            }
            else
            {
                SetEnabled();
            }

        }

        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
            // A non-null Result is the error text from bw_DoWork. It hides the busy window,
            // reports the error, stops the animation if it is still running, and restores the
            // buttons.
            if (e.Result != null)
            {
                this.Cursor = Cursors.Arrow;
                busyWindow.Visibility = Visibility.Hidden;
                Xceed.Wpf.Toolkit.MessageBox.Show(e.Result.ToString(), "Usluge", MessageBoxButton.OK, MessageBoxImage.Hand);
                if (!busyWindow.Storyboard1End)
                {
                    busyWindow.StoryBoard.Stop();
                }
                SetEnabled();
            }
            else
            {
                // On success, Uspjeh runs at once only if the first storyboard has finished.
                // Otherwise it is deferred to StoryBoard_Completed.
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

        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. A failed Save or Delete puts its error string in
            // e.Result, and the success flag stays false.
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

        private void grid001_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // When Main.IsRadnik001(true) returns false, the key passes through and no save prompt
            // appears.
            if (!Main.IsRadnik001(true))
            {
                return;
            }
            // Keys always reach BeforeChange with a KeyEventArgs, so no row index is found and any
            // unsaved change triggers the prompt.
            bool canContinue = true;
            BeforeChange(true, e, ref canContinue);
            e.Handled = !canContinue;
        }

        private void grid001_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (!Main.IsRadnik001(true))
            {
                return;
            }

            DependencyObject dep = (DependencyObject)e.OriginalSource;

            // Climbs the visual tree from the clicked element until it finds a cell or column
            // header. A click that reaches neither is ignored.
            while ((dep != null) && !(dep is DataGridCell) && !(dep is DataGridColumnHeader))
            {
                dep = VisualTreeHelper.GetParent(dep);
            }

            if (dep == null)
                return;

            // Header clicks, such as sorting, pass through without a save prompt.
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
        /// Selection becomes null when New clears it. Returning early keeps the empty text boxes.
        /// </summary>
        void grid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (grid001.SelectedItem == null)
                return;
            usluga = grid001.SelectedItem as Usluga;
            EnableButtons();
            gridNaziv.Visibility = Visibility.Visible;
            txtOznaka.Text = usluga.Oznaka;
            txtOpis.Text = usluga.Opis;
        }

        /// <summary>
        /// Decides whether a grid change or New may proceed, and reports the answer through
        /// canContinue. It starts false, so an exception leaves the change blocked.
        /// </summary>
        public void BeforeChange(bool gridChange, EventArgs e, ref bool canContinue)
        {
            try
            {
                canContinue = false;
                int index = -1;
                if (gridChange)
                {
                    //podesavam na indeks row cije sam iteme mjenjao
                    if (e is MouseEventArgs)
                    {
                        // Finds the row index of the clicked cell. The original source may be a
                        // cell border, the cell itself, or an element whose parent is the cell.
                        MouseEventArgs mouse = e as MouseEventArgs;
                        if (mouse.OriginalSource != null && mouse.OriginalSource is System.Windows.Controls.Border)
                        {
                            System.Windows.Controls.Border bor = mouse.OriginalSource as System.Windows.Controls.Border;
                            ContentPresenter aa = bor.Child as ContentPresenter;
                            object bb = aa.Content;
                            if (bb is ContentPresenter)
                            {
                                ContentPresenter cont = bb as ContentPresenter;
                                DataGridCell cell = cont.Parent as DataGridCell;
                                index = grid001.GetRowIndex(cell);
                            }
                            else
                            {
                                TextBlock text = bb as TextBlock;
                                DataGridCell cell = text.Parent as DataGridCell;
                                index = grid001.GetRowIndex(cell);
                            }
                        }
                        else if (mouse.OriginalSource != null && mouse.OriginalSource is DataGridCell)
                        {
                            DataGridCell cell = mouse.OriginalSource as DataGridCell;
                            index = grid001.GetRowIndex(cell);
                        }
                        else
                        {
                            FrameworkElement el = mouse.OriginalSource as FrameworkElement;
                            DataGridCell cell = el.Parent as DataGridCell;
                            index = grid001.GetRowIndex(cell);
                        }
                    }
                    // Clicking the row that is already selected never needs a prompt.
                    if (e is MouseEventArgs && index == grid001.SelectedIndex)
                    {
                        canContinue = true;
                        return;
                    }

                }
                // Without a record there is nothing to lose unless a new record is in progress,
                // that is, when empty is false.
                if (usluga == null)
                {
                    if (empty)
                    {
                        canContinue = true;
                        return;
                    }
                }
                else if (!(IsKompanijaChanged()))
                {
                    canContinue = true;
                    return;
                }
                string message = string.Empty;
                if (usluga == null)
                {
                    message = "Nova usluga nije spremljena. Hoćete li spremiti novu uslugu?";
                }
                else
                {
                    message = "Usluga je promijenjena. Hoćete li spremiti promjene?";
                }

                MessageBoxResult res = Xceed.Wpf.Toolkit.MessageBox.Show(
                        message, "Usluge", MessageBoxButton.YesNoCancel, MessageBoxImage.Warning);
                // No discards the edits and moves to the clicked row. Cancel blocks the change.
                // Yes continues only if Save01 reports success.
                if (res == MessageBoxResult.No)
                {
                    canContinue = true;
                    if (gridChange && index >= 0)
                    {
                        grid001.SelectedIndex = index;
                    }
                }
                else if (res == MessageBoxResult.Cancel)
                {
                    canContinue = false;
                }
                else
                {
                    canContinue = Save01();
                }
            }
            catch (Exception ex)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// A null record counts as changed. Otherwise it compares the stored Oznaka and Opis with
        /// the text boxes using Pomocna.AreEqual.
        /// </summary>
        private bool IsKompanijaChanged()
        {
            if (usluga == null)
            {
                return true;
            }

            if (!Pomocna.AreEqual(usluga.Oznaka, txtOznaka.Text))
            {
                return true;
            }

            if (!Pomocna.AreEqual(usluga.Opis, txtOpis.Text))
            {
                return true;
            }

            return false;
        }

        private void DisableButtons()
        {
            // Used after a delete: only New stays available until a row is selected again.
            btnNew.IsEnabled = true;
            btnDelete.IsEnabled = false;
            btnSave.IsEnabled = false;

        }

        /// <summary>
        /// Loads all services once. After MyBind sets Binded, later calls do nothing. A failure
        /// returns false with the exception message in error.
        /// </summary>
        public bool MyLoad(ref string error)
        {
            if (Binded) return true;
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

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true)) return;
            // Any answer other than Yes, including Cancel, leaves the record untouched.
            if (Xceed.Wpf.Toolkit.MessageBox.Show("Jeste li sigurni da hoćete izbrisati uslugu " + usluga.Oznaka + " - " + usluga.Opis + ".", "Usluge", MessageBoxButton.YesNoCancel, MessageBoxImage.Question) != MessageBoxResult.Yes)
                return;

            busyWindow.Visibility = Visibility.Visible;
            busyWindow.Text = "Brisanje usluge uspješno.";
            busyWindow.Text01 = "Brišem uslugu...";

            // Snapshots the button states before disabling Delete, so SetEnabled can restore them
            // if the delete fails.
            GetEnabled();
            btnDelete.IsEnabled = false;
            this.Cursor = Cursors.Wait;
            save = false;
            delete = false;
            empty = false;
            save001 = false;
            // Resets both outcome flags and selects the delete branch of bw_DoWork before starting
            // the worker. ShowDialog blocks until the busy window closes.
            delete001 = true;
            busyWindow.Begin();
            bw.RunWorkerAsync();
            busyWindow.ShowDialog();
        }

        private bool Delete(ref string error)
        {
            try
            {
                // Returns the service's result. An exception is turned into a message by
                // Pomocna.Error.
                if (service.Delete(usluga.UslugaId))
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                error = Pomocna.Error(ex, "usluga", "");
                return false;
            }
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
            // Collects the missing fields into one message. For example, with both boxes blank,
            // "oznaku, opis, " is appended. The last two characters are removed, and the message
            // shown is "Potrebno je unijeti oznaku, opis.".
            string tooltip = "Potrebno je unijeti ";
            if (String.IsNullOrWhiteSpace(txtOznaka.Text))
            {
                tooltip += "oznaku, ";
            }
            if (String.IsNullOrWhiteSpace(txtOpis.Text))
            {
                tooltip += "opis, ";
            }

            if (tooltip != "Potrebno je unijeti ")
            {
                tooltip = tooltip.Remove(tooltip.Length - 2, 2);
                Xceed.Wpf.Toolkit.MessageBox.Show(tooltip + ".", "Usluge", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            return true;
        }

        private bool Save(ref string error)
        {
            try
            {
                // For an insert, the id returned by the service is stored and the record is placed
                // at index 0 of the list. A rejected insert discards the new object, so the next
                // attempt creates it again.
                if (insert)
                {
                    int id = 0;
                    if (service.Insert(usluga, out id))
                    {
                        usluga.UslugaId = id;
                        objekti.Insert(0, usluga);
                    }
                    else
                    {
                        usluga = null;
                        return false;
                    }
                }
                else
                {
                    service.Update(usluga);
                }
            }
            catch (Exception ex)
            {
                // On an exception, an insert drops the new object. An update puts back the values
                // saved by SaveObject, so the grid still matches the stored data.
                if (insert)
                {
                    usluga = null;
                }
                else
                {
                    usluga.Oznaka = staraOznaka;
                    usluga.Opis = stariOpis;
                }
                error = Pomocna.Error(ex, "usluga", "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebinds the grid and selects the inserted record, the same steps as the insert branch of
        /// StoryBoard2_Completed.
        /// </summary>
        private void AfterSave()
        {
            if (insert)
            {
                grid001.ItemsSource = null;
                grid001.ItemsSource = objekti;
                grid001.Items.Refresh();
                grid001.SelectedItem = usluga;
                grid001.ScrollIntoView(usluga);
            }
        }

        private void SaveObject()
        {
            // A null record means New was pressed, so an insert is prepared. Otherwise the current
            // values are kept in case the update fails.
            if (usluga == null)
            {
                insert = true;
                usluga = new Usluga();
            }
            else
            {
                insert = false;
                staraOznaka = usluga.Oznaka;
                stariOpis = usluga.Opis;
            }
            usluga.Oznaka = txtOznaka.Text;
            usluga.Opis = txtOpis.Text;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true)) return;
            Save01();
        }

        /// <summary>
        /// Validates the input, copies the text boxes into usluga, and runs the worker in save mode
        /// behind the modal busy window. It returns the save flag, which bw_DoWork sets only after
        /// a successful Save, so BeforeChange lets the pending change proceed only then.
        /// </summary>
        private bool Save01()
        {
            if (!Validacija())
            {
                return false;
            }

            busyWindow.Visibility = Visibility.Visible;
            busyWindow.Text = "Uspješno spremanje usluge.";
            busyWindow.Text01 = "Spremam uslugu...";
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

        private void EnableButtons()
        {
            btnNew.IsEnabled = true;
            btnSave.IsEnabled = true;
            btnDelete.IsEnabled = true;
            // The caption switches between "Spremi promjene" for an existing record and "Spremi"
            // for a new one (set in New).
            btnSave.Content = "Spremi promjene";
        }

        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true)) return;
            // BeforeChange is called without grid context, so any unsaved change causes a prompt.
            // A cancelled or failed save keeps the current record.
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
                // Setting usluga to null puts the editor in insert mode for SaveObject, and
                // clearing the selection empties the form.
                usluga = null;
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
                Xceed.Wpf.Toolkit.MessageBox.Show("Došlo je do pogreške. Greška je:\r\n" + ex.Message, "Usluge", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void ClearTextBoxes()
        {
            txtOznaka.Text = string.Empty;
            txtOpis.Text = string.Empty;
        }
    }
}
