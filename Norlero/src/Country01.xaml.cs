/*
 * Lets the user list, add, edit and delete countries in a grid, with a text-box panel for editing
 * the selected or new entry. MyLoad fills objekti from the service, and MyBind binds that list to
 * the grid once. Save and delete first copy the form into country on the UI thread, then run the
 * service call on a BackgroundWorker while a modal busy window animates. Flags set by the worker
 * decide, when the second animation completes, whether the grid is rebound, refreshed or trimmed.
 * Before any selection change or new entry, BeforeChange compares the form with country and asks
 * whether to save unsaved changes.
 */
using Data01;
using Service01;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PomocniLibrary;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for Country01.xaml
    /// </summary>
    public partial class Country01 : UserControl, IWindow
    {
        /// <summary>
        /// Raised after a successful save or delete, once the busy window's second animation has
        /// completed, so listeners can react to changed country data.
        /// </summary>
        public RoutedEventHandler MyEvent;
        /// <summary>
        /// Entry being edited; null means the form holds a new country that has not yet been
        /// inserted (see New and SaveObject).
        /// </summary>
        private Drzava country;
        /// <summary>
        /// Values of country before an update, recorded by SaveObject so that Save can roll the
        /// object back if the service call throws.
        /// </summary>
        private string staraOznaka;
        private string stariNaziv;
        #region Variable
        public bool Binded { get; set; }
        private DrzavaService service = new DrzavaService();
        private BackgroundWorker bw = new BackgroundWorker();

        /// <summary>
        /// Modal progress window whose first storyboard plays while the worker runs; completion of
        /// its second storyboard is where the result of a save or delete is applied to the grid.
        /// </summary>
        private BusyWindow busyWindow = new BusyWindow(false, false);
        /// <summary>
        /// empty: the form holds nothing to save; save/delete: set by the worker on success;
        /// save01/delete01: button states recorded by GetEnabled; save001/delete001: select which
        /// operation bw_DoWork runs.
        /// </summary>
        private bool empty = true, save = false, delete = false, save01 = false, delete01 = false, save001 = false, delete001 = false;
        //If is new country inserted to table or is already updated country that is allready inserted
        private bool insert = false, canRunUspjeh = false;
        //Collection of counties, made for asynchornous data loading (when procesing data from dtabase)     
        private List<Drzava> objekti = new List<Drzava>();
        #endregion

        /// <summary>
        /// Constructor of screen. Ovaj metod inicijlizira window zajedno s child elementima nakon poziva InitializeComponent().
        /// </summary>
        public Country01()
        {
            InitializeComponent();
            grid001.EqualWidth = false;
 
            // Preview handlers let BeforeChange veto a key press or click before the grid moves
            // its selection.
            grid001.SelectionChanged += grid_SelectionChanged;
            grid001.PreviewKeyDown += grid001_PreviewKeyDown;
            grid001.PreviewMouseLeftButtonDown += grid001_PreviewMouseLeftButtonDown;

            // Save and delete stay off and the edit panel stays hidden until a row is selected or
            // New is pressed.
            btnPregled.IsEnabled = false;
            btnSave.IsEnabled = false;
            btnDelete.IsEnabled = false;
            gridNaziv.Visibility = Visibility.Hidden;

            #region Storyboard
            bw.DoWork += bw_DoWork;
            bw.RunWorkerCompleted += bw_RunWorkerCompleted;
            busyWindow.StoryBoard.Completed += StoryBoard_Completed;
            busyWindow.StoryBoard2.Completed += StoryBoard2_Completed;
            busyWindow.Left = 185;
            busyWindow.Top = 175;
            #endregion
        }

        /// <summary>
        /// Always allows the control to close; unsaved edits are not checked here.
        /// </summary>
        public bool Closing()
        {
            return true;
        }

        #region Completed storyboard
        /// <summary>
        /// Marks the first animation as finished and, if the worker has already succeeded
        /// (canRunUspjeh), shows the success state now; bw_RunWorkerCompleted covers the opposite
        /// order.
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
        /// Applies the result of the finished operation. bw_DoWork sets save and delete only on
        /// success; when neither is set, the button states recorded before the operation are
        /// restored.
        /// </summary>
        private void StoryBoard2_Completed(object sender, EventArgs e)
        {
            busyWindow.Visibility = Visibility.Collapsed;
            Cursor = Cursors.Arrow;
            empty = false;

            #region Save
            if (save)
            {
                EnableButtons();
                // A newly inserted item was added to a plain List, which raises no change
                // notifications, so the source is rebound before the item is selected and scrolled
                // into view; an update only needs the rows redrawn.
                if (insert)
                {
                    grid001.ItemsSource = null;
                    grid001.ItemsSource = objekti;
                    grid001.Items.Refresh();
                    grid001.SelectedItem = country;
                    grid001.ScrollIntoView(country);
                }
                else
                {
                    grid001.Items.Refresh();
                }

                if (MyEvent != null)
                    MyEvent(this, new RoutedEventArgs());
            }
            #endregion
            #region Delete
            else if (delete)
            {
                // After removal no entry is shown, so setting empty lets later selection changes
                // proceed without a prompt.
                empty = true;
                objekti.Remove(country);
                grid001.Items.Refresh();
                DisableButtons();
                gridNaziv.Visibility = Visibility.Hidden;
                if (MyEvent != null)
                    MyEvent(this, new RoutedEventArgs());
            }
            #endregion
            else
            {
                SetEnabled();
            }
        }

        /// <summary>
        /// A non-null Result is the error text from bw_DoWork: the busy window is hidden, the error
        /// shown, the animation stopped and the buttons restored. On success, the success state is
        /// shown at once if the first animation has ended; otherwise it is deferred to
        /// StoryBoard_Completed through canRunUspjeh.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Cursor = Cursors.Arrow;
            if (e.Result != null)
            {
                Cursor = Cursors.Arrow;
                busyWindow.Visibility = Visibility.Collapsed;
                Xceed.Wpf.Toolkit.MessageBox.Show(e.Result.ToString(), "Države", MessageBoxButton.OK, MessageBoxImage.Error);
                if (!busyWindow.Storyboard1End) busyWindow.StoryBoard.Stop();
                SetEnabled();
            }
            else
            {
                if (busyWindow.Storyboard1End)
                {
                    canRunUspjeh = false;
                    busyWindow.Uspjeh();
                }
                else canRunUspjeh = true;
            }
        }

        #endregion

        #region Do work
        /// <summary>
        /// Runs on the worker thread. The save001/delete001 flags set by Save01 or btnDelete_Click
        /// pick the operation, and save/delete are set only when it succeeds.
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
        #endregion

        #region Events Of grid
        private void grid001_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Returns early, leaving the key unhandled, when Main.IsRadnik001(true) is false.
            // Otherwise the key is swallowed when BeforeChange refuses the change, so the
            // selection does not move.
            if (!Main.IsRadnik001(true)) return;
            bool canContinue = true;
            BeforeChange(true, e, ref canContinue);
            e.Handled = !canContinue;
        }
        private void grid001_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (!Main.IsRadnik001(true)) return;
            // Walks up the visual tree from the clicked element to the enclosing cell or column
            // header. Clicks on neither are ignored, and header clicks pass through without any
            // check.
            DependencyObject dep = (DependencyObject)e.OriginalSource;
            while ((dep != null) && !(dep is System.Windows.Controls.DataGridCell || dep is System.Windows.Controls.Primitives.DataGridColumnHeader))
            {
                dep = System.Windows.Media.VisualTreeHelper.GetParent(dep);
            }
            if (dep == null) return;

            if (dep is System.Windows.Controls.Primitives.DataGridColumnHeader)
            {
                e.Handled = false;
                return;
            }

            bool canContinue = true;
            BeforeChange(true, e, ref canContinue);
            e.Handled = !canContinue;
        }
        private void grid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing the selection, as New does, raises this event with a null item, which must
            // not overwrite the form.
            if (grid001.SelectedItem == null) return;
            country = grid001.SelectedItem as Drzava;

            EnableButtons();
            gridNaziv.Visibility = Visibility.Visible;

            #region TextBoxes
            txtOznaka.Text = country.Oznaka;
            txtNaziv.Text = country.Naziv;
            #endregion

        }
        #endregion

        #region BeforeChange Events

        /// <summary>
        /// Decides whether the form may be left. canContinue becomes true when nothing unsaved
        /// would be lost, when the user declines to save, or when a save the user accepts succeeds.
        /// Because canContinue is cleared first, any exception leaves it false.
        /// </summary>
        public void BeforeChange(bool gridChange, EventArgs e, ref bool canContinue)
        {
            try
            {
                canContinue = false;
                int selectedIndex = -1;
                if (gridChange)
                {
                    // Finds the row under the mouse from the element actually clicked, which may
                    // be the cell's border, the cell itself or an element whose parent is the
                    // cell. Keyboard events keep selectedIndex at -1.
                    if (e is System.Windows.Input.MouseEventArgs)
                    {
                        System.Windows.Input.MouseEventArgs mouse = e as System.Windows.Input.MouseEventArgs;
                        if (mouse.OriginalSource != null && mouse.OriginalSource is System.Windows.Controls.Border)
                        {
                            object dc = ((System.Windows.Controls.ContentPresenter)((System.Windows.Controls.Border)mouse.OriginalSource).Child).Content;
                            if (dc is System.Windows.Controls.ContentPresenter)
                                selectedIndex = grid001.GetRowIndex((System.Windows.Controls.DataGridCell)((System.Windows.Controls.ContentPresenter)dc).Parent);
                            else
                                selectedIndex = grid001.GetRowIndex((System.Windows.Controls.DataGridCell)((System.Windows.Controls.TextBlock)dc).Parent);
                        }
                        else if (mouse.OriginalSource != null && mouse.OriginalSource is System.Windows.Controls.DataGridCell)
                        {
                            selectedIndex = grid001.GetRowIndex(mouse.OriginalSource as System.Windows.Controls.DataGridCell);
                        }
                        else
                        {
                            selectedIndex = grid001.GetRowIndex((System.Windows.Controls.DataGridCell)((FrameworkElement)mouse.OriginalSource).Parent);
                        }
                    }
                    // Clicking the row that is already selected changes nothing, so no prompt is
                    // needed.
                    if (e is System.Windows.Input.MouseEventArgs && selectedIndex == grid001.SelectedIndex)
                    {
                        canContinue = true;
                        return;
                    }
                }

                // A null country with empty true means no form is open. A null country with empty
                // false means a new entry is in progress, so the prompt follows. For an existing
                // country, the prompt appears only if a text box differs from it.
                if (country == null)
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
                if (country == null) message = "Nova država nije spremljena. Hoćete li spremiti novu državu?";
                else message = "Država je promijenjena. Hoćete li spremiti promjene?";
                var answ = Xceed.Wpf.Toolkit.MessageBox.Show(message, "Države", MessageBoxButton.YesNoCancel, MessageBoxImage.Exclamation);
                // No discards the edits, and for a click the clicked row is selected here
                // directly. Cancel keeps the current entry. Yes saves and continues only if the
                // save succeeded.
                if (answ == MessageBoxResult.No)
                {
                    canContinue = true;
                    if (gridChange && selectedIndex >= 0)
                        grid001.SelectedIndex = selectedIndex;
                    return;
                }
                if (answ == MessageBoxResult.Cancel)
                {
                    canContinue = false;
                    return;
                }

                canContinue = this.Save01();
            }
            catch (Exception ex)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show(ex.Message);
                return;
            }
        }

        /// <summary>
        /// Reports whether the text boxes differ from country according to Pomocna.AreEqual; a null
        /// country always counts as changed.
        /// </summary>
        private bool IsKompanijaChanged()
        {
            if (country == null) return true;
            if (!Pomocna.AreEqual(country.Oznaka, txtOznaka.Text)) return true;
            if (!Pomocna.AreEqual(country.Naziv, txtNaziv.Text)) return true;

            return false;
        }


        #endregion

        #region Button Click Events
        private void DisableButtons()
        {
            btnNew.IsEnabled = true;
            btnDelete.IsEnabled = false;
            btnSave.IsEnabled = false;
        }
        /// <summary>
        /// Loads all countries into objekti unless the grid is already bound; a failure returns
        /// false with the message in error.
        /// </summary>
        public bool MyLoad(ref string error)
        {
            if (Binded) return true;
            try
            {
                objekti = service.GetAll().ToList();

                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Binds whatever objekti holds, so it must run after MyLoad; once Binded is set, both
        /// methods do nothing.
        /// </summary>
        public void MyBind()
        {
            if (Binded) return;
            grid001.ItemsSource = objekti;
            Binded = true;
        }
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            // Only an explicit Yes in the confirmation continues; No and Cancel both leave the
            // country in place.
            if (!Main.IsRadnik01(true)) return;
            if (Xceed.Wpf.Toolkit.MessageBox.Show("Jeste li sigurni da hoćete izbrisati državu " + country.Oznaka + " - " + country.Naziv + ".", "Dispozicija",
                MessageBoxButton.YesNoCancel, MessageBoxImage.Question) != MessageBoxResult.Yes) return;

            busyWindow.Visibility = Visibility.Visible;
            busyWindow.Text = "Brisanje države uspješno.";
            busyWindow.Text01 = "Brišem državu...";
            // Records the button states so SetEnabled can restore them if the delete fails.
            GetEnabled();
            btnDelete.IsEnabled = false;
            Cursor = Cursors.Wait;
            // Clearing the result flags before the run ensures StoryBoard2_Completed sees only
            // this operation's outcome.
            save = delete = empty = save001 = false;
            delete001 = true;

            busyWindow.Begin();
            bw.RunWorkerAsync();   // busyWindow.ShowDialog() come after this
            busyWindow.ShowDialog();    // it should be after bw.RunWorkerAsync
        }

        private bool Delete(ref string error)
        {
            try
            {
                if (service.Delete(this.country.DrzavaId)) return true;
                return false;
            }
            catch (Exception ex)
            {
                error = PomocniLibrary.Pomocna.Error(ex, "država", string.Empty);
                return false;
            }
        }

        #endregion

        #region btnSave Click
        /// <summary>
        /// GetEnabled and SetEnabled record and restore the save and delete button states around a
        /// background operation.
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
        /// Collects every empty required field into one message and then removes the trailing comma
        /// and space. For example, with both fields empty the prefix gains "oznaku, opis" and a
        /// final period. Comparing the message with the bare prefix detects whether anything was
        /// appended.
        /// </summary>
        private bool Validacija()
        {
            string message = "Potrebno je unijeti ";
            if (string.IsNullOrWhiteSpace(txtOznaka.Text)) message += "oznaku, ";
            if (string.IsNullOrWhiteSpace(txtNaziv.Text)) message += "opis, ";

            if (message != "Potrebno je unijeti ")
            {
                message = message.Remove(message.Length - 2, 2);
                Xceed.Wpf.Toolkit.MessageBox.Show(message + ".", "Države", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            return true;
        }

        #region Save
        /// <summary>
        /// Called on the worker thread with country already filled by SaveObject.
        /// </summary>
        private bool Save(ref string error)
        {
            try
            {
                //if country is inserted to table
                if (insert)
                {
                    int obj = 0;
                    // On success the new id is stored and the country is put at the top of the
                    // list. If Insert returns false, country becomes null so the form is treated
                    // as unsaved new input again, and the method reports failure.
                    if (service.Insert(country, out obj))
                    {
                        country.DrzavaId = obj;
                        objekti.Insert(0, country);
                    }
                    else
                    {
                        country = null;
                        return false;
                    }
                }
                //if country is already inserted (UPDATE)
                else
                {
                    service.Update(country);
                }
                return true;
            }
            catch (Exception ex)
            {
                // On failure, an insert discards the new object so the form counts as unsaved
                // again, and an update restores the values SaveObject recorded, so the listed item
                // keeps its previous values.
                if (insert)
                    country = null;
                else
                {
                    country.Oznaka = staraOznaka;
                    country.Naziv = stariNaziv;
                }
                error = Pomocna.Error(ex, "država", string.Empty);
                return false;
            }
        }

        /// <summary>
        /// Runs the same rebind, select and scroll sequence that StoryBoard2_Completed runs after
        /// an insert.
        /// </summary>
        private void AfterSave()
        {
            if (insert)
            {
                grid001.ItemsSource = null;
                grid001.ItemsSource = objekti;
                grid001.Items.Refresh();
                grid001.SelectedItem = country;
                grid001.ScrollIntoView(country);
            }
        }

        /// <summary>
        /// Must run on the UI thread before the worker starts, since it reads the text boxes. A
        /// null country becomes a new object to insert; otherwise the old values are kept for
        /// rollback.
        /// </summary>
        private void SaveObject()
        {
            if (country == null)
            {
                insert = true;
                country = new Drzava();
            }
            else
            {
                insert = false;
                staraOznaka = country.Oznaka;
                stariNaziv = country.Naziv;
            }
            country.Oznaka = txtOznaka.Text;
            country.Naziv = txtNaziv.Text;
        }
        #endregion

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true)) return;
            Save01();
        }

        /// <summary>
        /// Shared by the save button and BeforeChange; a validation failure returns false without
        /// starting the worker. ShowDialog blocks until the busy window closes, so the returned
        /// value is the save flag as bw_DoWork has set it by then.
        /// </summary>
        private bool Save01()
        {
            if (!Validacija()) return false;
            busyWindow.Visibility = Visibility.Visible;

            busyWindow.Text = "Uspješno spremanje države.";
            busyWindow.Text01 = "Spremam državu...";
            SaveObject();
            GetEnabled();
            btnSave.IsEnabled = false;
            Cursor = Cursors.Wait;
            save = delete = empty = delete001 = false;
            save001 = true;

            busyWindow.Begin();
            bw.RunWorkerAsync();   // busyWindow.ShowDialog() come after this
            busyWindow.ShowDialog();    // it should be after bw.RunWorkerAsync

            return save;
        }

        private void EnableButtons()
        {
            btnNew.IsEnabled = true;
            btnSave.IsEnabled = true;
            btnDelete.IsEnabled = true;
            btnSave.Content = "Spremi promjene";
        }
        #endregion

        #region New button
        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true)) return;
            bool canContinue = false;
            // With no grid change and no event args, BeforeChange only checks for unsaved edits.
            // Setting empty to false then marks the new entry as in progress, so later changes
            // prompt.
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
                // A null country marks the form as a new entry for SaveObject and BeforeChange.
                country = null;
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
                Xceed.Wpf.Toolkit.MessageBox.Show("Došlo je do pogreške. Greška je:\r\n" + ex.Message, "Države", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void ClearTextBoxes()
        {
            #region TextBoxes
            txtOznaka.Text = string.Empty;
            txtNaziv.Text = string.Empty;
            #endregion
        }
        #endregion

    }
}
