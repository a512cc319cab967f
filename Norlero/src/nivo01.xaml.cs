/*
 * Lists level-one records (Nivo1) in grid001 and edits the selected or a new record through three
 * text boxes, running inserts, updates and deletes on a BackgroundWorker while a modal BusyWindow
 * is shown. Save01 and btnDelete_Click set save001 or delete001, start the worker and then wait in
 * ShowDialog; DoWork calls Save or Delete and sets save or delete only on success. Success is
 * shown in stages: the first storyboard and the worker can finish in either order, and whichever
 * ends last calls Uspjeh, while StoryBoard2's completion collapses the busy window and applies the
 * result to the grid and buttons. BeforeChange guards selection changes, new records and panel
 * switches by comparing the text boxes with the record and asking whether to save.
 */
using System;
using System.Linq;
using System.Windows;
using System.ComponentModel;
using System.Collections.Generic;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for nivo01.xaml
    /// </summary>
    public partial class Nivo01 : System.Windows.Controls.UserControl, IWindow
    {
        /// <summary>
        /// MyBind sets this; after that MyLoad skips the service calls, so the list loaded the
        /// first time stays the grid's source.
        /// </summary>
        public bool Binded { get; set; }
        /// <summary>
        /// The record being edited: the selected row, a new object created by SaveObject, or null
        /// while a new record is typed in or after a failed insert.
        /// </summary>
        private Data01.Nivo1 nivo1;
        /// <summary>
        /// These hold the values from before SaveObject copied the text boxes in; Save puts them
        /// back when an update throws, so the row shows the stored values again.
        /// </summary>
        private string staraOznaka;
        private string stariNaziv;
        private string stariOpis;
        private Service01.Nivo1Service service = new Service01.Nivo1Service();
        private Service01.Nivo2Service service02 = new Service01.Nivo2Service();

        private BackgroundWorker bw = new BackgroundWorker();

        /// <summary>
        /// A single modal progress window, reused for every save and delete.
        /// </summary>
        private BusyWindow busyWindow = new BusyWindow(false, false);
        /// <summary>
        /// DoWork sets save and delete only on success, and they are read when StoryBoard2
        /// completes; save01, delete01 and view01 hold the button states captured by GetEnabled;
        /// insert chooses Insert or Update in Save; empty is true while there is neither a selected
        /// record nor a new one in progress; canRunUspjeh records that the worker finished before
        /// the first storyboard did.
        /// </summary>
        private bool save, delete, save01, delete01, view01, insert, empty = true, canRunUspjeh = false;

        private List<Data01.Nivo1> objekti = new List<Data01.Nivo1>();
        private List<Data01.Nivo2> objekti02 = new List<Data01.Nivo2>();
        /// <summary>
        /// These choose the operation DoWork runs and are set just before RunWorkerAsync.
        /// </summary>
        private bool save001, delete001;

        public Nivo01()
        {
            InitializeComponent();
            this.grid001.EqualWidth = false;

            this.grid001.SelectionChanged += grid001_SelectionChanged;
            this.grid001.PreviewKeyDown += grid001_PreviewKeyDown;
            this.grid001.PreviewMouseLeftButtonDown += grid001_PreviewMouseLeftButtonDown;

            this.btnPregled.IsEnabled = false;

            // Save, delete and the level-two button stay disabled, and the edit panel stays
            // hidden, until a row is selected or New is pressed.
            this.btnSave.IsEnabled = false;
            this.btnDelete.IsEnabled = false;
            this.btnNivo02.IsEnabled = false;

            this.gridNaziv.Visibility = Visibility.Hidden;

            this.bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            this.bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw01_RunWorkerCompleted);

            // The two storyboard completions drive the end of a save or delete; see
            // StoryBoard_Completed and StoryBoard2_Completed.
            this.busyWindow.StoryBoard.Completed += StoryBoard_Completed;
            this.busyWindow.StoryBoard2.Completed += StoryBoard2_Completed;

            this.SetBusyWindowPosition();
        }

        /// <summary>
        /// The hosting control calls this before it removes the panel; it returns the answer of
        /// BeforeChange, which may prompt and save.
        /// </summary>
        public bool Closing()
        {
            if (!Main.IsRadnik001(true))
            {
                return true;
            }

            // The busy window position is reset before BeforeChange may show the window for a
            // save.
            this.SetBusyWindowPosition();

            bool canContinue = true;
            this.BeforeChange(false, null, ref canContinue);
            return canContinue;
        }

        public void SetBusyWindowPosition()
        {
            // Fixed screen coordinates in device-independent units.
            this.busyWindow.Left = 175;
            this.busyWindow.Top = 175;
        }

        void StoryBoard_Completed(object sender, EventArgs e)
        {
            // The first animation has ended; if the worker finished earlier, Uspjeh was deferred
            // until now, and the flag is cleared so it runs only once.
            this.busyWindow.Storyboard1End = true;
            if (this.canRunUspjeh)
            {
                this.canRunUspjeh = false;
                this.busyWindow.Uspjeh();
            }
        }

        void StoryBoard2_Completed(object sender, EventArgs e)
        {
            // The last stage of a successful operation: the busy window is collapsed and the
            // result that DoWork flagged is applied on the UI thread.
            this.busyWindow.Visibility = System.Windows.Visibility.Collapsed;
            this.Cursor = System.Windows.Input.Cursors.Arrow;

            this.empty = false;

            if (save)
            {
                EnableButtons();
                if (insert)
                {
                    // objekti is a plain List, so the grid does not see the item that Save put at
                    // index 0; resetting ItemsSource rebuilds the rows, and selecting the new item
                    // raises SelectionChanged, which fills the text boxes and enables the buttons.
                    this.grid001.ItemsSource = null;
                    this.grid001.ItemsSource = objekti;
                    this.grid001.Items.Refresh();
                    this.grid001.SelectedItem = this.nivo1;
                    this.grid001.ScrollIntoView(this.nivo1);
                }
                else
                {
                    // For an update SaveObject already changed the bound object in place, so a
                    // refresh is enough.
                    this.grid001.Items.Refresh();
                }
            }
            else if (delete)
            {
                // After a delete nothing is selected, so empty lets the next BeforeChange pass
                // without a prompt.
                this.empty = true;
                this.objekti.Remove(this.nivo1);
                this.grid001.Items.Refresh();
                DisableButtons();
                this.gridNaziv.Visibility = Visibility.Hidden;
            }
            else
            {
                // Neither flag is set, so the buttons go back to the states captured before the
                // operation.
                SetEnabled();
            }
        }

        void bw01_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = System.Windows.Input.Cursors.Arrow;

            // Result holds the error text from DoWork: the busy window is collapsed at once, the
            // first animation is stopped if it is still running, and the captured button states
            // are restored.
            if (e.Result != null)
            {
                this.Cursor = System.Windows.Input.Cursors.Arrow;
                this.busyWindow.Visibility = System.Windows.Visibility.Collapsed;
                Xceed.Wpf.Toolkit.MessageBox.Show(e.Result.ToString(), "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);

                if (this.busyWindow.Storyboard1End == false)
                {
                    this.busyWindow.StoryBoard.Stop();
                }

                SetEnabled();
            }
            else
            {
                // On success, Uspjeh starts now if the first animation has already ended;
                // otherwise canRunUspjeh makes StoryBoard_Completed start it.
                if (this.busyWindow.Storyboard1End)
                {
                    this.canRunUspjeh = false;
                    this.busyWindow.Uspjeh();
                }
                else
                {
                    this.canRunUspjeh = true;
                }

            }


        }

        /// <summary>
        /// This runs on the worker thread; SaveObject already read the text boxes on the UI thread,
        /// a non-null Result marks failure, and save or delete is set only on success.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            string error = string.Empty;

            if (this.save001)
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
            else if (this.delete001)
            {
                if (!Delete(ref 
                    error))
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


        void grid001_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // When Main.IsRadnik001(true) is false, keys pass without any check.
            if (!Main.IsRadnik001(true))
            {
                return;
            }

            // Every key on the grid goes through BeforeChange; key arguments are not mouse
            // arguments, so no target row is known, and a Cancel or a refused save marks the key
            // handled so the selection does not move.
            bool canContinue = true;
            this.BeforeChange(true, e, ref canContinue);
            e.Handled = !canContinue;
        }

        void grid001_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (!Main.IsRadnik001(true))
            {
                return;
            }

            // Walks up from the clicked element to the enclosing cell or column header; a click on
            // neither is left alone, and header clicks such as sorting pass without a prompt.
            DependencyObject obj = (DependencyObject)e.OriginalSource;

            while (obj != null && !(obj is System.Windows.Controls.DataGridCell) && !(obj is System.Windows.Controls.Primitives.DataGridColumnHeader))
            {
                obj = System.Windows.Media.VisualTreeHelper.GetParent(obj);
            }

            if (obj == null)
            {
                return;
            }
            else if (obj is System.Windows.Controls.Primitives.DataGridColumnHeader)
            {
                e.Handled = false;
                return;
            }

            bool canContinue = true;
            // A cell click is marked handled when BeforeChange refuses, so the row under the mouse
            // is not selected.
            this.BeforeChange(true, e, ref canContinue);
            e.Handled = !canContinue;
        }

        void grid001_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // SelectedItem is null when New clears the selection; the text boxes and edit panel
            // are then left as they are.
            if (grid001.SelectedItem == null)
            {
                return;
            }

            // The text boxes now hold exactly the record's values, so IsKompanijaChanged reports
            // no change until the user types.
            this.nivo1 = grid001.SelectedItem as Data01.Nivo1;
            
            EnableButtons();

            this.gridNaziv.Visibility = Visibility.Visible;

            this.txtOznaka1.Text = nivo1.Oznaka;
            this.txtNaziv1.Text = nivo1.Naziv;
            this.txtOpis1.Text = nivo1.Opis;

        }

        public void BeforeChange(bool gridChange, EventArgs e, ref bool canContinue)
        {
            try
            {
                // This starts as refused, so an exception caught below leaves canContinue false
                // and the caller blocks the change.
                canContinue = false;
                int selectedIndex = -1;
                // For a mouse click, the clicked row's index comes from the original source, which
                // may be a cell Border whose ContentPresenter holds another ContentPresenter or a
                // TextBlock, the cell itself, or an element whose parent is the cell; any other
                // shape fails a cast and ends in the catch.
                if (gridChange)
                {
                    if (e is System.Windows.Input.MouseEventArgs)
                    {
                        System.Windows.Input.MouseEventArgs me = e as System.Windows.Input.MouseEventArgs;
                        if (me.OriginalSource != null && me.OriginalSource is System.Windows.Controls.Border)
                        {
                            object content = ((System.Windows.Controls.ContentPresenter)((System.Windows.Controls.Border)me.OriginalSource).Child).Content;
                            if (content is System.Windows.Controls.ContentPresenter)
                            {
                                selectedIndex = this.grid001.GetRowIndex((System.Windows.Controls.DataGridCell)((System.Windows.Controls.ContentPresenter)content).Parent);
                            }
                            else
                            {
                                selectedIndex = this.grid001.GetRowIndex((System.Windows.Controls.DataGridCell)((System.Windows.Controls.TextBlock)content).Parent);
                            }
                        }
                        else if (me.OriginalSource != null && me.OriginalSource is System.Windows.Controls.DataGridCell)
                        {
                            selectedIndex = this.grid001.GetRowIndex(me.OriginalSource as System.Windows.Controls.DataGridCell);
                        }
                        else
                        {
                            selectedIndex = this.grid001.GetRowIndex((System.Windows.Controls.DataGridCell)((FrameworkElement)me.OriginalSource).Parent);
                        }
                    }

                    // Clicking the row that is already selected changes nothing, so it is allowed
                    // without a prompt.
                    if (e is System.Windows.Input.MouseEventArgs && selectedIndex == this.grid001.SelectedIndex)
                    {
                        canContinue = true;
                        return;
                    }
                }

                // With no record, the change is allowed if nothing is in progress, and otherwise a
                // new unsaved record is pending; with a record, it is allowed if the text boxes
                // still match it.
                if (this.nivo1 == null)
                {
                    if (this.empty)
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

                string text = string.Empty;
                if (this.nivo1 == null)
                {
                    text = "Novi nivo nije spremljen. Hoćete li spremiti novi nivo?";
                }
                else
                {
                    text = "Nivo je promijenjen. Hoćete li spremiti promjene?";
                }

                // No discards the edits and allows the change, Cancel refuses it, and Yes saves,
                // allowing the change only if Save01 reports success.
                MessageBoxResult result = Xceed.Wpf.Toolkit.MessageBox.Show(text, "Dispozicija", MessageBoxButton.YesNoCancel, MessageBoxImage.Warning);
                if (result == MessageBoxResult.No)
                {
                    canContinue = true;
                    if (gridChange && selectedIndex >= 0)
                    {
                        // After No on a cell click, the clicked row is selected directly: with row
                        // 2 selected and row 5 clicked, SelectedIndex becomes 5 and
                        // SelectionChanged reloads the text boxes from row 5.
                        this.grid001.SelectedIndex = selectedIndex;
                    }
                    return;
                }
                else if (result == MessageBoxResult.Cancel)
                {
                    canContinue = false;
                    return;
                }

                // Save01 returns false when validation fails or the save does not succeed, which
                // keeps the user on the unsaved record.
                canContinue = Save01();
            }
            catch (Exception
                error)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show(error.Message);
            }

        }

        /// <summary>
        /// A missing record counts as changed; otherwise Oznaka, Naziv and Opis are compared with
        /// the text boxes through Pomocna.AreEqual, and the first difference returns true.
        /// </summary>
        private bool IsKompanijaChanged()
        {
            if (this.nivo1 == null)
            {
                return true;
            }

            if (!PomocniLibrary.Pomocna.AreEqual(this.nivo1.Oznaka, this.txtOznaka1.Text))
            {
                return true;
            }

            if (!PomocniLibrary.Pomocna.AreEqual(this.nivo1.Naziv, this.txtNaziv1.Text))
            {
                return true;
            }

            if (!PomocniLibrary.Pomocna.AreEqual(this.nivo1.Opis, this.txtOpis1.Text))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only New stays enabled, which is the state after a delete.
        /// </summary>
        private void DisableButtons()
        {
            this.btnNew.IsEnabled = true;
            this.btnDelete.IsEnabled = false;
            this.btnSave.IsEnabled = false;
            this.btnNivo02.IsEnabled = false;
        }

        /// <summary>
        /// The hosting control calls this from its worker thread; it only fills the lists, and
        /// MyBind attaches them to the grid afterwards on the UI thread.
        /// </summary>
        public bool MyLoad(ref string error)
        {
            if (this.Binded)
            {
                return true;
            }

            try
            {
                this.objekti = this.service.GetAll().ToList();
                this.objekti02 = this.service02.GetAll().ToList();
            }
            catch (Exception
                ex)
            {
                error = ex.Message;
                return false;
            }
            return true;
        }

        public void MyBind()
        {
            if (this.Binded)
            {
                return;
            }

            // The grid shows objekti itself, so later changes to the list appear only after
            // Items.Refresh or a reset of ItemsSource.
            this.grid001.ItemsSource = this.objekti;

            this.Binded = true;
        }

        #region Controls

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true))
            {
                return;
            }

            // Any answer other than Yes, including Cancel, leaves the record untouched.
            if (Xceed.Wpf.Toolkit.MessageBox.Show("Jeste li sigurni da hoćete izbrisati nivo " + nivo1.Naziv + "?", "Nivoi", MessageBoxButton.YesNoCancel, MessageBoxImage.Question) != MessageBoxResult.Yes)
            {
                return;
            }

            // Text is the message shown on success, and Text01 is the one shown while deleting.
            this.busyWindow.Visibility = System.Windows.Visibility.Visible;
            this.busyWindow.Text = "Brisanje nivoa uspješno.";
            this.busyWindow.Text01 = "Brišem nivo...";

            // Button states are captured before Delete is disabled, so a failure can restore them.
            GetEnabled();
            this.btnDelete.IsEnabled = false;
            this.Cursor = System.Windows.Input.Cursors.Wait;

            // The result flags are cleared so that only a successful DoWork can set them for this
            // run.
            this.save = false;
            this.delete = false;
            this.empty = false;

            this.save001 = false;
            this.delete001 = true;

            this.busyWindow.Begin();

            // The worker has to start before ShowDialog, which blocks here while the busy window
            // is shown; the completion and storyboard handlers run during that wait.
            bw.RunWorkerAsync();

            this.busyWindow.ShowDialog();

        }

        private bool Delete(ref string error)
        {
            try
            {
                // The service's boolean result is passed through, and an exception is turned into
                // message text by Pomocna.Error.
                if (this.service.Delete(nivo1.Nivo1Id))
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception
                ex)
            {
                error = PomocniLibrary.Pomocna.Error(ex, "nivo 1", "");
                return false;
            }
        }

        /// <summary>
        /// Snapshot taken before a save or delete changes any button; SetEnabled writes it back.
        /// </summary>
        private void GetEnabled()
        {
            this.delete01 = this.btnDelete.IsEnabled;
            this.save01 = this.btnSave.IsEnabled;
            this.view01 = this.btnNivo02.IsEnabled;
        }

        private void SetEnabled()
        {
            this.btnDelete.IsEnabled = this.delete01;
            this.btnSave.IsEnabled = this.save01;
            this.btnNivo02.IsEnabled = this.view01;
        }

        /// <summary>
        /// Oznaka and Naziv are required and Opis is not. With both empty the text grows to
        /// "Potrebno je unijeti oznaku, naziv, ", the last two characters are cut and a full stop
        /// is added, giving "Potrebno je unijeti oznaku, naziv."; with only Naziv empty it reads
        /// "Potrebno je unijeti naziv.".
        /// </summary>
        private bool Validacija()
        {
            string status = "Potrebno je unijeti ";
            if (string.IsNullOrWhiteSpace(this.txtOznaka1.Text))
            {
                status += "oznaku, ";
            }

            if (string.IsNullOrWhiteSpace(this.txtNaziv1.Text))
            {
                status += "naziv, ";
            }

            if (status != "Potrebno je unijeti ")
            {
                status = status.Remove(status.Length - 2, 2);
                Xceed.Wpf.Toolkit.MessageBox.Show(status + ".", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Uses insert and nivo1 as SaveObject prepared them. A successful insert takes the new key
        /// and goes to the top of objekti; a failed insert clears nivo1, so the record counts as
        /// new again. A failed update restores the overwritten values, while the text boxes keep
        /// the user's input.
        /// </summary>
        private bool Save(ref string error)
        {
            try
            {
                if (this.insert)
                {
                    int kljuc = 0;
                    if (this.service.Insert(this.nivo1, out kljuc))
                    {
                        nivo1.Nivo1Id = kljuc;
                        this.objekti.Insert(0, this.nivo1);
                    }
                    else
                    {
                        this.nivo1 = null;
                        error = "Spremanje nivoa nije uspjelo.";
                        return false;
                    }
                }
                else
                {
                    this.service.Update(this.nivo1);
                }
                return true;
            }
            catch (Exception
                ex)
            {
                if (this.insert)
                {
                    this.nivo1 = null;
                }
                else
                {
                    this.nivo1.Oznaka = staraOznaka;
                    this.nivo1.Naziv = stariNaziv;
                    this.nivo1.Opis = stariOpis;
                }
                error = PomocniLibrary.Pomocna.Error(ex, "nivo 1", "");
                return false;
            }
        }

        /// <summary>
        /// With no record it switches to insert mode and creates a new object; otherwise it keeps
        /// the old values for a rollback. In both cases the text boxes are copied into the record
        /// before the worker starts, so a listed row changes in place even before the update is
        /// stored.
        /// </summary>
        private void SaveObject()
        {
            if (this.nivo1 == null)
            {
                this.insert = true;
                this.nivo1 = new Data01.Nivo1();
            }
            else
            {
                this.insert = false;
                staraOznaka = this.nivo1.Oznaka;
                stariNaziv = this.nivo1.Naziv;
                stariOpis = this.nivo1.Opis;
            }
            this.nivo1.Oznaka = this.txtOznaka1.Text;
            this.nivo1.Naziv = this.txtNaziv1.Text;
            this.nivo1.Opis = this.txtOpis1.Text;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true))
            {
                return;
            }

            this.Save01();
        }

        /// <summary>
        /// Both the Save button and a Yes in BeforeChange use this. It validates, copies the text
        /// boxes into the record, starts the worker and waits in ShowDialog; it returns the save
        /// flag as DoWork left it, which is true only when Save succeeded.
        /// </summary>
        private bool Save01()
        {
            if (!Validacija())
            {
                return false;
            }

            this.busyWindow.Visibility = System.Windows.Visibility.Visible;
            this.busyWindow.Text = "Uspješno spremanje nivoa.";
            this.busyWindow.Text01 = "Spremam nivo...";

            SaveObject();

            GetEnabled();
            // The states are captured first, then Save is disabled so it cannot start a second
            // run.
            this.btnSave.IsEnabled = false;
            this.Cursor = System.Windows.Input.Cursors.Wait;

            this.save = false;
            this.delete = false;
            this.empty = false;

            this.save001 = true;
            this.delete001 = false;

            this.busyWindow.Begin();

            bw.RunWorkerAsync();

            this.busyWindow.ShowDialog();

            return this.save;
        }

        /// <summary>
        /// Button state for an existing record; the save button label changes to the text for
        /// saving changes.
        /// </summary>
        private void EnableButtons()
        {
            this.btnNew.IsEnabled = true;
            this.btnSave.IsEnabled = true;
            this.btnDelete.IsEnabled = true;
            this.btnNivo02.IsEnabled = true;

            this.btnSave.Content = "Spremi promjene";
        }

        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true))
            {
                return;
            }

            // Unsaved edits are asked about first; a refusal or a failed save keeps the current
            // record.
            bool canContinue = false;

            this.BeforeChange(false, null, ref canContinue);

            if (!canContinue)
            {
                return;
            }

            // Marks a new record as in progress, so a later BeforeChange with no record prompts
            // instead of passing.
            this.empty = false;

            New();

        }

        private void New()
        {
            try
            {
                // A null record makes SaveObject insert rather than update.
                this.nivo1 = null;

                this.btnNew.IsEnabled = false;
                this.btnSave.IsEnabled = true;
                this.btnDelete.IsEnabled = false;
                this.btnNivo02.IsEnabled = false;

                this.btnSave.Content = "Spremi";

                ClearTextBoxes();

                // Clears the grid selection; SelectionChanged returns early on null, so the
                // emptied text boxes stay empty.
                this.grid001.SelectedItem = null;

                this.gridNaziv.Visibility = Visibility.Visible;

                this.txtOznaka1.Focus();

            }
            catch (Exception
                error)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show("Došlo je do pogreške. Greška je:\r\n" + error.Message, "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);
            }

        }

        private void ClearTextBoxes()
        {
            this.txtOznaka1.Text = string.Empty;
            this.txtNaziv1.Text = string.Empty;
            this.txtOpis1.Text = string.Empty;
        }

        #endregion Controls

        private void btnNivo02_Click(object sender, RoutedEventArgs e)
        {
            // btnNivo02 is enabled through EnableButtons after a row is selected or saved, and
            // through SetEnabled; the record's key is passed to the modal Nivo02 dialog.
            Nivo02 nivo02 = new Nivo02(nivo1.Nivo1Id);
            nivo02.ShowDialog();
        }
    }
}
