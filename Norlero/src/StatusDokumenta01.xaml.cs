/*
 * Shows document statuses in a grid with an edit panel, and saves or deletes the selected status
 * through StatusDokumentaService on a BackgroundWorker while a modal busy window plays its
 * animations. Save01 and btnDelete_Click store the button states, set the save001 or delete001
 * flag, start the busy animation and the worker, then block in ShowDialog. bw_DoWork runs Save or
 * Delete and sets save or delete when it succeeds. bw_RunWorkerCompleted and StoryBoard_Completed
 * make sure busyWindow.Uspjeh runs only after both the worker and the first storyboard have
 * finished. StoryBoard2_Completed then updates the grid and buttons, and BeforeChange asks about
 * unsaved edits before the user moves away from them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.ComponentModel;
using System.Windows.Media;
using Xceed.Wpf.Toolkit;
using System.Windows.Media.Animation;
using Service01;
using Data01;
using ControlLibrary;

namespace Norlero
{
    public partial class StatusDokumenta01 : UserControl, IWindow
    {
        #region IWindow stuff

        public bool Binded
        {
            get;
            set;
        }

        /// <summary>
        /// Always lets the host close the control and never checks the edit panel for unsaved
        /// changes.
        /// </summary>
        public bool Closing()
        {
            return true;
        }
        #endregion

        #region Fields

        /// <summary>
        /// Used only from the worker thread (Save, Delete) and from MyLoad.
        /// </summary>
        StatusDokumentaService service = new StatusDokumentaService();

        /// <summary>
        /// The status being edited is the same object that the grid row holds, so edits written to
        /// it show up in the grid. It is null while a new, not yet saved status is being entered.
        /// </summary>
        Data01.StatusDokumenta status;
        /// <summary>
        /// Snapshot taken by SaveObject before an update, so that Save can restore the shared
        /// object if the service throws.
        /// </summary>
        string staraOznaka;
        string stariOpis;
        bool staraOtvorena;
        bool staraZatvorena;

        List<StatusDokumenta> statusi = new List<StatusDokumenta>();

        /// <summary>
        /// One worker serves both save and delete, and save001 and delete001 choose which of them
        /// it runs.
        /// </summary>
        BackgroundWorker bw = new BackgroundWorker();

        BusyWindow busyWindow = new BusyWindow(false, false);

        /// <summary>
        /// True when nothing is selected and no new entry has been started. In that state
        /// BeforeChange lets navigation through without asking.
        /// </summary>
        bool empty = true;

        /// <summary>
        /// Outcome flags that bw_DoWork sets only on success. StoryBoard2_Completed reads them to
        /// decide how to update the grid.
        /// </summary>
        bool save;
        bool delete;
        /// <summary>
        /// Enabled states of the Save and Delete buttons, stored by GetEnabled before an operation
        /// and restored by SetEnabled.
        /// </summary>
        bool save01;
        bool delete01;
        /// <summary>
        /// True when the pending save must insert, because status was null when SaveObject ran.
        /// </summary>
        bool insert;
        /// <summary>
        /// Set when the worker finishes before the first storyboard ends, so StoryBoard_Completed
        /// calls Uspjeh later instead.
        /// </summary>
        bool canRunUspjeh;

        /// <summary>
        /// Tells bw_DoWork which operation to run. They are set on the UI thread just before
        /// RunWorkerAsync.
        /// </summary>
        bool save001;
        bool delete001;
        #endregion

        #region Constructor

        public StatusDokumenta01()
        {
            InitializeComponent();

            // Grid selection changes and preview clicks and keys are routed through BeforeChange,
            // so moving away from an edited row can ask about saving first.
            this.grid001.EqualWidth = false;
            this.grid001.SelectionChanged += new SelectionChangedEventHandler(grid_SelectionChanged);
            this.grid001.PreviewKeyDown += new KeyEventHandler(grid001_PreviewKeyDown);
            this.grid001.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(grid001_PreviewMouseLeftButtonDown);

            this.btnPregled.IsEnabled = false;
            this.btnSave.IsEnabled = false;
            this.btnDelete.IsEnabled = false;
            this.gridNaziv.Visibility = Visibility.Hidden;

            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            busyWindow.StoryBoard.Completed += new EventHandler(StoryBoard_Completed);
            busyWindow.StoryBoard2.Completed += new EventHandler(StoryBoard2_Completed);

            busyWindow.Left = 185;
            busyWindow.Top = 175;
        }

        /// <summary>
        /// The first animation has ended. If the worker already finished successfully, run the
        /// success animation now. Otherwise bw_RunWorkerCompleted will run it once it finishes.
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
        /// Runs when the second animation ends. It hides the busy window and updates the grid
        /// according to which operation succeeded.
        /// </summary>
        void StoryBoard2_Completed(object sender, EventArgs e)
        {
            busyWindow.Visibility = Visibility.Hidden;
            this.Cursor = Cursors.Arrow;

            // An item was just saved or deleted. The delete branch sets this back to true.
            empty = false;

            if (save)
            {
                EnableButtons();

                // statusi is a plain List with no change notification, so the view is rebuilt by
                // resetting ItemsSource. The new item sits at index 0, and selecting it fires
                // grid_SelectionChanged.
                if (this.insert)
                {
                    this.grid001.ItemsSource = null;
                    this.grid001.ItemsSource = this.statusi;
                    this.grid001.Items.Refresh();
                    this.grid001.SelectedItem = status;
                    this.grid001.ScrollIntoView(status);
                }
                else
                {
                    this.grid001.Items.Refresh();
                }

                return;
            }

            // Drops the deleted object from the list and hides the edit panel.
            if (delete)
            {
                empty = true;
                this.statusi.Remove(status);
                this.grid001.Items.Refresh();
                DisableButtons();
                gridNaziv.Visibility = Visibility.Hidden;
                return;
            }

            // Neither operation succeeded, so put the Save and Delete buttons back as they were
            // before the operation.
            SetEnabled();
        }

        /// <summary>
        /// Any non-null Result is an error message from bw_DoWork, including an empty string.
        /// </summary>
        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Arrow;

            if (e.Result != null)
            {
                this.Cursor = Cursors.Arrow;
                busyWindow.Visibility = Visibility.Hidden;
                Xceed.Wpf.Toolkit.MessageBox.Show(e.Result.ToString(), "Status dokumenta", MessageBoxButton.OK, MessageBoxImage.Error);

                // Stops the first animation if it is still running, so StoryBoard_Completed does
                // not fire Uspjeh after a failure.
                if (!busyWindow.Storyboard1End)
                {
                    busyWindow.StoryBoard.Stop();
                }

                SetEnabled();
                return;
            }

            // Whichever finishes last of the worker and the first storyboard starts Uspjeh. For
            // example, if the worker ends first, canRunUspjeh is set to true and
            // StoryBoard_Completed does the call later.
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

        /// <summary>
        /// Runs on the worker thread. It reads only status and the service, because SaveObject
        /// copied the control values into status on the UI thread beforehand.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            string error = string.Empty;

            if (save001)
            {
                if (!Save(ref error))
                {
                    // If the service returns false without throwing, error stays an empty string.
                    // That still counts as a failure because it is non-null.
                    e.Result = error;
                    return;
                }

                save = true;
                return;
            }

            if (delete001)
            {
                if (!Delete(ref error))
                {
                    e.Result = error;
                    return;
                }

                delete = true;
                return;
            }
        }

        #endregion

        #region Methods

        private void grid001_PreviewKeyDown(object sender, KeyEventArgs e)
        {

            // Returns early and leaves the key unhandled when Main.IsRadnik001(true) is false.
            if (!Main.IsRadnik001(true))
            {
                return;
            }

            bool canContinue = true;

            // For key events BeforeChange cannot work out a target row, so index stays -1. Only
            // the prompt decides whether the key goes through.
            BeforeChange(true, e, ref canContinue);

            // Marking the event handled stops the grid from moving its selection when the user
            // cancels or the save fails.
            e.Handled = canContinue ? false : true;
        }

        private void grid001_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!Main.IsRadnik001(true))
            {
                return;
            }

            DependencyObject dep = (DependencyObject)e.OriginalSource;

            // Walks up the visual tree from the clicked element to the cell or column header that
            // contains it.
            while ((dep != null) && !(dep is DataGridCell) && !(dep is DataGridColumnHeader))
            {
                dep = VisualTreeHelper.GetParent(dep);
            }

            if (dep == null)
            {
                return;
            }

            // Header clicks are never guarded, and clicks outside any cell are ignored.
            if (dep is DataGridColumnHeader)
            {
                e.Handled = false;
                return;
            }

            bool canContinue = true;

            BeforeChange(true, e, ref canContinue);

            e.Handled = canContinue ? false : true;
        }

        /// <summary>
        /// A null selection, for example after New or an ItemsSource reset, leaves the edit panel
        /// unchanged.
        /// </summary>
        private void grid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.grid001.SelectedItem == null)
            {
                return;
            }

            status = this.grid001.SelectedItem as StatusDokumenta;

            EnableButtons();

            this.gridNaziv.Visibility = Visibility.Visible;

            this.txtOznaka.Text = status.Oznaka;
            this.txtOpis.Text = status.Opis;
            this.chOtvorena.IsChecked = status.Otvorena;
            this.chZatvorena.IsChecked = status.Zatvorena;
        }


        /// <summary>
        /// Sets canContinue to true when the pending change may go ahead. It returns false on
        /// Cancel, on a failed save, or when an exception is shown.
        /// </summary>
        public void BeforeChange(bool gridChange, EventArgs e, ref bool canContinue)
        {
            try
            {
                canContinue = false;

                int index = -1;

                // For mouse clicks, works out the target row from the clicked element: either a
                // Border wrapping a presenter, text block or check box, or the cell itself.
                if (gridChange)
                {
                    if (e is MouseEventArgs)
                    {
                        MouseEventArgs mea = e as MouseEventArgs;

                        if(mea.OriginalSource != null && mea.OriginalSource is Border)
                        {
                            object content = ((ContentPresenter)(mea.OriginalSource as Border).Child).Content;

                            if (content is ContentPresenter)
                            {
                                ContentPresenter contentPresenter = content as ContentPresenter;
                                index = grid001.GetRowIndex(contentPresenter.Parent as DataGridCell);
                            }
                            else if(content is TextBlock)
                            {
                                TextBlock textBlock = content as TextBlock;
                                index = grid001.GetRowIndex(textBlock.Parent as DataGridCell);
                            }
                            else if (content is CheckBox)
                            {
                                CheckBox checkBox = content as CheckBox;
                                index = grid001.GetRowIndex(checkBox.Parent as DataGridCell);
                            }
                        }
                        else if(mea.OriginalSource != null && mea.OriginalSource is DataGridCell)
                        {
                            index = grid001.GetRowIndex(mea.OriginalSource as DataGridCell);
                        }
                        else
                        {
                            index = grid001.GetRowIndex(((FrameworkElement)mea.OriginalSource).Parent as DataGridCell);
                        }

                    }

                    // Clicking the row that is already selected never triggers the unsaved-changes
                    // prompt.
                    if ((e is MouseEventArgs) && index == this.grid001.SelectedIndex)
                    {
                        canContinue = true;
                        return;
                    }
                }

                // A null status with empty false means a new entry was started, so the prompt is
                // always shown even if its fields are blank.
                if (status == null)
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

                string message = string.Empty;

                if (this.status == null)
                {
                    message = "Novi status dokumenta nije spremljen. Hoćete li spremiti novi status dokumenta?";
                }
                else
                {
                    message = "Status dokumenta je promijenjen. Hoćete li spremiti promjene?";
                }

                MessageBoxResult result = Xceed.Wpf.Toolkit.MessageBox.Show(message, "Status dokumenta", MessageBoxButton.YesNoCancel,
                    MessageBoxImage.Exclamation);

                // No discards the edits. The clicked row, if known, is selected directly.
                if (result == MessageBoxResult.No)
                {
                    canContinue = true;

                    if (gridChange && index >= 0)
                    {
                        this.grid001.SelectedIndex = index;
                    }

                    return;
                }
                else if (result == MessageBoxResult.Cancel)
                {
                    canContinue = false;
                    return;
                }

                // Yes runs a full save. Continuing depends on whether it succeeded.
                canContinue = Save01();
            }
            catch (Exception exc)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// kompanija changed - true , kompanija not changed - false
        /// </summary>
        /// <returns></returns>
        private bool IsKompanijaChanged()
        {
            // A null status (new entry) always counts as changed. Otherwise each checkbox and text
            // field is compared with the object's stored values.
            if (status == null)
            {
                return true;
            }

            if (this.chOtvorena.IsChecked.Value != status.Otvorena)
            {
                return true;
            }

            if (this.chZatvorena.IsChecked.Value != status.Zatvorena)
            {
                return true;
            }

            if (!PomocniLibrary.Pomocna.AreEqual(status.Oznaka, this.txtOznaka.Text))
            {
                return true;
            }

            if (!PomocniLibrary.Pomocna.AreEqual(status.Opis, this.txtOpis.Text))
            {
                return true;
            }

            return false;
        }

        private void DisableButtons()
        {
            this.btnNew.IsEnabled = true;
            this.btnDelete.IsEnabled = false;
            this.btnSave.IsEnabled = false;
        }

        /// <summary>
        /// Must run before MyBind. After binding it returns true without reloading from the
        /// service.
        /// </summary>
        public bool MyLoad(ref string error)
        {
            if (this.Binded)
            {
                return true;
            }

            try
            {
                this.statusi = service.GetAll().ToList<StatusDokumenta>();
            }
            catch (Exception exc)
            {
                error = exc.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Binds the list loaded by MyLoad once, then sets Binded so later calls do nothing.
        /// </summary>
        public void MyBind()
        {
            if(this.Binded)
            {
                return;
            }

            this.grid001.ItemsSource = statusi;

            Binded = true;
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true))
            {
                return;
            }

            MessageBoxResult result = Xceed.Wpf.Toolkit.MessageBox.Show("Jeste li sigurni da hoćete izbrisati status dokumenta " + status.Oznaka + " - " + status.Opis + ".",
                "Status dokumenta",
                MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

            // Both No and Cancel abort the delete.
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            busyWindow.Visibility = Visibility.Visible;
            busyWindow.Text = "Brisanje statusa dokumenta uspješno.";
            busyWindow.Text01 = "Brišem status dokumenta...";

            // Stores the button states before disabling Delete, so SetEnabled can restore them if
            // the delete fails.
            GetEnabled();
            this.btnDelete.IsEnabled = false;
            this.Cursor = Cursors.Wait;

            save = false;
            delete = false;
            empty = false;

            save001 = false;
            delete001 = true;

            // Starts the animation before the worker, then blocks in the modal busy window while
            // the completion events run.
            busyWindow.Begin();
            bw.RunWorkerAsync();
            busyWindow.ShowDialog();
        }

        /// <summary>
        /// uspjesno - true , neuspjesno - false
        /// </summary>
        /// <returns></returns>
        private bool Delete(ref string error)
        {
            try
            {
                // A false return from the service leaves error empty, which the caller still
                // reports as a failure.
                if(!service.Delete(status.StatusDokumentaId))
                {
                    return false;
                }
            }
            catch (Exception exc)
            {
                error = PomocniLibrary.Pomocna.Error(exc, "status dokumenta", string.Empty);
                return false;
            }

            return true;
        }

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
        /// true - prosla validacija, false - neproslovalidacija
        /// </summary>
        private bool Validacija()
        {
            string error = "Potrebno je unijeti ";


            if (string.IsNullOrWhiteSpace(this.txtOznaka.Text))
            {
                error += "oznaku, ";
            }

            if (string.IsNullOrWhiteSpace(this.txtOpis.Text))
            {
                error += "opis, ";
            }

            // A message longer than the bare prefix means at least one field is missing. With both
            // fields blank it reads "Potrebno je unijeti oznaku, opis, ", and removing the last
            // two characters and adding "." produces "Potrebno je unijeti oznaku, opis.".
            if (error != "Potrebno je unijeti ")
            {
                error = error.Remove(error.Length - 2, 2);
                Xceed.Wpf.Toolkit.MessageBox.Show(error + ".", "Status dokumenta", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }

            // A status cannot be marked both open and closed.
            if (this.chOtvorena.IsChecked.Value)
            {
                if (this.chZatvorena.IsChecked.Value)
                {
                    Xceed.Wpf.Toolkit.MessageBox.Show("Status dokumenta ne može biti i otvoren i zatvoren.", 
                        "Status dokumenta", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// uspjesno - true , neuspjesno - false
        /// </summary>
        private bool Save(ref string error)
        {
            try
            {
                // Inserts place the new object at the front of the list with the id returned by
                // the service. Updates write the changed fields of the shared object.
                if (this.insert)
                {
                    int statusDokumentaId = 0;
                    if(service.Insert(status, out statusDokumentaId))
                    {
                        status.StatusDokumentaId = statusDokumentaId;
                        this.statusi.Insert(0, status);
                    }
                    else
                    {
                        // Resetting status to null makes a retry go through SaveObject as an
                        // insert again.
                        status = null;
                        return false;
                    }
                }
                else
                {
                    service.Update(status);
                }
            }
            catch (Exception exc)
            {
                if (this.insert)
                {
                    status = null;
                }
                else
                {
                    // Restores the snapshot so the grid row does not show values that were never
                    // stored.
                    this.status.Oznaka = staraOznaka;
                    this.status.Opis = stariOpis;
                    this.status.Otvorena = staraOtvorena;
                    this.status.Zatvorena = staraZatvorena;
                }

                error = PomocniLibrary.Pomocna.Error(exc, "status dokumenta", string.Empty);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Does the same rebuild and selection as the insert branch of StoryBoard2_Completed.
        /// </summary>
        private void AfterSave()
        {
            if (this.insert)
            {
                this.grid001.ItemsSource = null;
                this.grid001.ItemsSource = this.statusi;
                this.grid001.Items.Refresh();
                this.grid001.SelectedItem = status;
                this.grid001.ScrollIntoView(status);
            }
        }

        /// <summary>
        /// Copies the control values into status on the UI thread. It creates a new object when
        /// status is null, and otherwise keeps the old values in the snapshot fields first.
        /// </summary>
        private void SaveObject()
        {
            if (this.status == null)
            {
                this.insert = true;
                this.status = new StatusDokumenta();
            }
            else
            {
                this.insert = false;
                staraOznaka = this.status.Oznaka;
                stariOpis = this.status.Opis;
                staraOtvorena = this.status.Otvorena;
                staraZatvorena = this.status.Zatvorena;
            }

            this.status.Oznaka = this.txtOznaka.Text;
            this.status.Opis = this.txtOpis.Text;
            this.status.Otvorena = this.chOtvorena.IsChecked.Value;
            this.status.Zatvorena = this.chZatvorena.IsChecked.Value;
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
        /// Returns the save flag as it stands when ShowDialog returns. The flag stays false unless
        /// bw_DoWork succeeded.
        /// </summary>
        private bool Save01()
        {
            if (!Validacija())
            {
                return false;
            }

            busyWindow.Visibility = Visibility.Visible;
            busyWindow.Text = "Uspješno spremanje statusa dokumenta.";
            busyWindow.Text01 = "Spremam status dokumenta...";

            SaveObject();

            GetEnabled();
            this.btnSave.IsEnabled = false;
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
            this.btnNew.IsEnabled = true;
            this.btnSave.IsEnabled = true;
            this.btnDelete.IsEnabled = true;

            // The caption "Spremi promjene" marks editing an existing status, while New uses
            // "Spremi".
            this.btnSave.Content = "Spremi promjene";
        }

        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true))
            {
                return;
            }

            bool proceed = false;

            // With gridChange false the null event args are never inspected, and the prompt alone
            // decides whether to proceed.
            BeforeChange(false, null, ref proceed);

            if (proceed)
            {
                empty = false;
                New();
            }
        }

        private void New()
        {
            try
            {
                // Clearing status makes the next save an insert and makes BeforeChange treat the
                // entry as new. btnNew stays disabled until a save or delete enables it again.
                status = null;

                btnNew.IsEnabled = false;
                btnSave.IsEnabled = true;
                btnDelete.IsEnabled = false;

                btnSave.Content = "Spremi";

                ClearTextBoxes();

                this.grid001.SelectedItem = null;
                this.gridNaziv.Visibility = Visibility.Visible;

                this.txtOznaka.Focus();
            }
            catch (Exception exc)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show("Došlo je do pogreške. Greška je:\r\n" + exc.Message, "Status dokumenta", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void ClearTextBoxes()
        {
            this.txtOznaka.Text = string.Empty;
            this.txtOpis.Text = string.Empty;
            this.chOtvorena.IsChecked = false;
            this.chZatvorena.IsChecked = false;
        }
        #endregion
    }
}
