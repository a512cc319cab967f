/*
 * Edits a list of packaging types, each with an Oznaka and a Naziv. The list is loaded through the
 * service, shown in a grid and edited in two text boxes, with buttons to create, save and delete.
 * Saves and deletes run on a BackgroundWorker while a modal busy window plays two animations.
 * Flags pass state between the handlers: save001 and delete001 pick the work, save and delete
 * report success, and canRunUspjeh and Storyboard1End line up the worker's end with the first
 * animation. Grid key presses and clicks, New and Closing all go through BeforeChange, which
 * offers to save edits. MyLoad must run before MyBind.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using ControlLibrary;
using Data01;
using Service01;
using Xceed.Wpf.Toolkit;
using PomocniLibrary;
using MessageBox = Xceed.Wpf.Toolkit.MessageBox;

namespace Norlero
{
    public partial class VrstaPakiranja01 : UserControl, IWindow
    {
        private VrstaPakiranjaService service = new VrstaPakiranjaService();

        public bool Binded { get; set; }
        /// <summary>
        /// Returns whether the control may close. When Main.IsRadnik001(true) is false it closes
        /// without prompting; otherwise the answer comes from BeforeChange.
        /// </summary>
        public bool Closing()
        {
            if (!Main.IsRadnik001(true)) return true;

            SetBusyWindowPosition();
            bool result = true;
            BeforeChange(false, null, ref result);
            return result;
        }

        /// <summary>
        /// The selected item, or null while a new one is being entered after New.
        /// </summary>
        private Data01.VrstaPakiranja objekt;
        private BackgroundWorker bw = new BackgroundWorker();
        private BusyWindow busyWindow = new BusyWindow(false, false);
        /// <summary>
        /// True when nothing is selected or being entered. It lets BeforeChange skip the prompt
        /// when objekt is null, and it becomes true again after a successful delete.
        /// </summary>
        private bool empty = true;
        private bool save = false;
        private bool delete = false;
        /// <summary>
        /// save001 and delete001 tell bw_DoWork which operation to run, while save and delete are
        /// set by the worker only on success.
        /// </summary>
        private bool save001 = false;
        private bool delete001 = false;
        private bool save01 = false;
        private bool delete01 = false;
        private bool insert = false;
        /// <summary>
        /// Set when the worker succeeds before the first animation ends, so that
        /// StoryBoard_Completed shows the success state instead.
        /// </summary>
        private bool canRunUspjeh = false;
        /// <summary>
        /// Values held before SaveObject overwrote them; Save restores them if an update throws.
        /// </summary>
        private string staraOznaka;
        private string stariNaziv;

        /// <summary>
        /// The grid's ItemsSource; new items go in at index 0.
        /// </summary>
        List<Data01.VrstaPakiranja> objekti = new List<Data01.VrstaPakiranja>();

        public VrstaPakiranja01()
        {
            InitializeComponent();

            this.grid001.EqualWidth = false;
            this.grid001.SelectionChanged += new SelectionChangedEventHandler(grid001_SelectionChanged);
            this.grid001.PreviewKeyDown += new KeyEventHandler(grid001_PreviewKeyDown);
            this.grid001.PreviewMouseLeftButtonDown += grid001_PreviewMouseLeftButtonDown;
            this.btnPregled.IsEnabled = false;
            this.btnSave.IsEnabled = false;
            this.btnDelete.IsEnabled = false;
            this.gridNaziv.Visibility = System.Windows.Visibility.Hidden;

            // One worker is reused for every save and delete, so the modal busy window must stop a
            // second RunWorkerAsync from starting while it runs.
            bw.DoWork += bw_DoWork;
            bw.RunWorkerCompleted += bw01_RunWorkerCompleted;
            busyWindow.StoryBoard.Completed += new EventHandler(StoryBoard_Completed);
            busyWindow.StoryBoard2.Completed += new EventHandler(StoryBoard2_Completed);

            SetBusyWindowPosition();
        }

        public void SetBusyWindowPosition()
        {
            busyWindow.Left = 175;
            busyWindow.Top = 175;
        }

        /// <summary>
        /// Records that the first animation has ended and shows the success state if the worker
        /// already succeeded.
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
        /// Hides the busy window and applies the outcome. A save refreshes the grid, a delete
        /// removes the item and clears the editor, and a failure restores the button states saved
        /// by GetEnabled.
        /// </summary>
        private void StoryBoard2_Completed(object sender, EventArgs e)
        {
            busyWindow.Visibility = System.Windows.Visibility.Collapsed;
            this.Cursor = System.Windows.Input.Cursors.Arrow;
            empty = false;
            if (save)
            {
                EnableButtons();
                // List<T> raises no change events, so the grid is pointed at the list again to
                // show the item inserted at index 0, which is then selected and scrolled to.
                if (insert)
                {
                    this.grid001.ItemsSource = null;
                    this.grid001.ItemsSource = objekti;
                    this.grid001.Items.Refresh();
                    this.grid001.SelectedItem = objekt;
                    this.grid001.ScrollIntoView(objekt);
                }
                else this.grid001.Items.Refresh();
            }
            else if (delete)
            {
                empty = true;
                objekti.Remove(objekt);
                this.grid001.Items.Refresh();
                DisableButtons();
                this.gridNaziv.Visibility = System.Windows.Visibility.Hidden;
            }
            else SetEnabled();
        }

        /// <summary>
        /// A non-null Result means Save or Delete returned false. The message is shown, the first
        /// animation is stopped if it is still running, and the buttons are restored.
        /// </summary>
        private void bw01_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = System.Windows.Input.Cursors.Arrow;
            if (e.Result != null)
            {
                this.Cursor = System.Windows.Input.Cursors.Arrow;
                busyWindow.Visibility = System.Windows.Visibility.Collapsed;
                MessageBox.Show(e.Result.ToString(), "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);
                if (!busyWindow.Storyboard1End) busyWindow.StoryBoard.Stop();                
                SetEnabled();
            }
            else
            {
                // On success, show the success state now if the first animation has ended;
                // otherwise leave it to StoryBoard_Completed.
                if (busyWindow.Storyboard1End)
                {
                    canRunUspjeh = false;
                    busyWindow.Uspjeh();
                }
                else canRunUspjeh = true;
            }
        }

        /// <summary>
        /// Runs on the worker thread. save or delete is set only when the call succeeds, and a
        /// failure puts the error text in Result.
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
                else save = true;
            }
            else if (delete001)
            {
                if (!Delete(ref error))
                {
                    e.Result = error;
                    return;
                }
                else delete = true;
            }
        }

        /// <summary>
        /// The variable holds BeforeChange's canContinue. Marking the key handled blocks navigation
        /// when the user cancels or the save fails.
        /// </summary>
        private void grid001_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (!Main.IsRadnik001(true)) return;

            bool cancel = true;
            this.BeforeChange(true, e, ref cancel);
            e.Handled = !cancel;
        }

        private void grid001_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!Main.IsRadnik001(true)) return;

            DependencyObject obj = (DependencyObject)e.OriginalSource;
            // Walks up from the clicked element to its cell or column header. Clicks outside any
            // cell pass through untouched.
            while (obj != null && !(obj is DataGridCell) && !(obj is System.Windows.Controls.Primitives.DataGridColumnHeader))
                obj = VisualTreeHelper.GetParent(obj);
            if (obj == null)
                return;
            if (obj is System.Windows.Controls.Primitives.DataGridColumnHeader)
            {
                // Header clicks are left unhandled so the grid still processes them.
                e.Handled = false;
                return;
            }

            bool cancel = true;
            this.BeforeChange(true, e, ref cancel);
            e.Handled = !cancel;
        }

        private void grid001_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A null selection, such as the one New sets, leaves the editor contents as they are.
            if (grid001.SelectedItem == null) return;

            objekt = grid001.SelectedItem as Data01.VrstaPakiranja;
            EnableButtons();
            this.gridNaziv.Visibility = System.Windows.Visibility.Visible;
            this.txtOznaka1.Text = objekt.Oznaka;
            this.txtNaziv1.Text = objekt.Naziv;
        }

        /// <summary>
        /// canContinue ends true for a click on the already selected row, for nothing selected
        /// while empty, for an unchanged item, for a No answer, or when Save01 succeeds. Cancel or
        /// an exception leaves it false.
        /// </summary>
        public void BeforeChange(bool gridChange, EventArgs e, ref bool canContinue)
        {
            try
            {
                canContinue = false;
                int gridIndex = -1;

                if (gridChange)
                {
                    if (e is MouseEventArgs)
                    {
                        MouseEventArgs mev = e as MouseEventArgs;

                        if (mev.OriginalSource != null && mev.OriginalSource is System.Windows.Controls.Border)
                        {
                            // The Border's ContentPresenter holds either another ContentPresenter
                            // or a TextBlock, and its parent is the DataGridCell whose row index
                            // is wanted.
                            var content = ((System.Windows.Controls.Border)mev.OriginalSource).Child as ContentPresenter;
                            if (content.Content is ContentPresenter) gridIndex = grid001.GetRowIndex((DataGridCell)((ContentPresenter)content.Content).Parent);
                            else gridIndex = grid001.GetRowIndex((DataGridCell)((TextBlock)content.Content).Parent);
                        }
                        else if (mev.OriginalSource != null && mev.OriginalSource is DataGridCell)
                        {
                            gridIndex = this.grid001.GetRowIndex(mev.OriginalSource as DataGridCell);
                        }
                        else
                        {
                            gridIndex = this.grid001.GetRowIndex((DataGridCell)((FrameworkElement)mev.OriginalSource).Parent);
                        }
                    }

                    // Key events leave gridIndex at -1, so only a mouse click can match the
                    // selected row and skip the prompt.
                    if (e is MouseEventArgs && gridIndex == this.grid001.SelectedIndex)
                    {
                        canContinue = true;
                        return;
                    }
                }

                // objekt is null with empty false while a new entry is in progress, so the
                // new-item prompt appears even if both boxes are blank.
                if (objekt == null)
                {
                    if (empty)
                    {
                        canContinue = true;
                        return;
                    }
                }
                else
                {
                    if (!this.IsKompanijaChanged())
                    {
                        canContinue = true;
                        return;
                    }
                }

                string text = string.Empty;
                if (objekt == null) text = "Nova vrsta pakiranja nije spremljena. Hoćete li spremiti novu vrstu pakiranja?";
                else text = "Vrsta pakiranja je promijenjena. Hoćete li spremiti promjene?";
                MessageBoxResult result = MessageBox.Show(text, "Dispozicija", System.Windows.MessageBoxButton.YesNoCancel, System.Windows.MessageBoxImage.Exclamation);
                if (result == System.Windows.MessageBoxResult.No)
                {
                    canContinue = true;
                    // On No, a click selects the clicked row. A key press still has gridIndex -1,
                    // which clears the selection before the key is processed.
                    if (gridChange) this.grid001.SelectedIndex = gridIndex;
                    return;
                }
                else
                    if (result == System.Windows.MessageBoxResult.Cancel)
                    {
                        canContinue = false;
                        return;
                    }

                // On Yes the result comes from Save01, which runs only after the modal busy window
                // has been shown.
                canContinue = Save01();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }

        private bool IsKompanijaChanged()
        {
            // A null objekt counts as changed. Otherwise each field is compared with its text box
            // through Pomocna.AreEqual.
            if (objekt == null) return true;
            else if (!Pomocna.AreEqual(objekt.Oznaka, txtOznaka1.Text)) return true;
            else if (!Pomocna.AreEqual(objekt.Naziv, txtNaziv1.Text)) return true;
            return false;
        }

        private void DisableButtons()
        {
            this.btnNew.IsEnabled = true;
            this.btnDelete.IsEnabled = false;
            this.btnSave.IsEnabled = false;
        }

        public bool MyLoad(ref string error)
        {
            // Once bound, loading is skipped. On failure objekti keeps its old contents and error
            // holds the exception message.
            if (Binded) return true;

            try
            {
                objekti = service.GetAll().ToList();
            }
            catch (Exception e)
            {
                error = e.Message;
                return false;
            }
            return true;
        }

        public void MyBind()
        {
            // Binds the grid once; Binded also stops MyLoad from running again.
            if (Binded) return;

            this.grid001.ItemsSource = objekti;
            Binded = true;
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true)) return;

            // Only Yes goes ahead. objekt must be non-null here, and the Delete button is enabled
            // only through EnableButtons, which runs on selection and after a save.
            MessageBoxResult result = MessageBox.Show("Jeste li sigurni da hoćete izbrisati vrstu pakiranja " + objekt.Naziv + "?", "Dispozicija", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
            if (result != MessageBoxResult.Yes) return;

            busyWindow.Visibility = System.Windows.Visibility.Visible;
            busyWindow.Text = "Brisanje vrste pakiranja uspješno.";
            busyWindow.Text01 = "Brišem vrstu pakiranja...";
            // Saves the button states so that SetEnabled can restore them if the delete fails.
            this.GetEnabled();
            this.btnDelete.IsEnabled = false;
            this.Cursor = System.Windows.Input.Cursors.Wait;

            save = false;
            delete = false;
            empty = false;
            save001 = false;
            delete001 = true;

            busyWindow.Begin();
            bw.RunWorkerAsync();
            // ShowDialog blocks here while the worker runs and the animations play.
            busyWindow.ShowDialog();
        }

        private bool Delete(ref string error)
        {
            try
            {
                // If the service returns false, error stays empty and the worker still reports a
                // failure.
                if (service.Delete(objekt.VrstaPakiranjaId)) return true;
                else return false;
            }
            catch (Exception exc)
            {
                error = Pomocna.Error(exc, "vrsta pakiranja", "");
                return false;
            }
        }

        private void GetEnabled()
        {
            delete01 = this.btnDelete.IsEnabled;
            save01 = this.btnSave.IsEnabled;
        }

        private void SetEnabled()
        {
            this.btnDelete.IsEnabled = delete01;
            this.btnSave.IsEnabled = save01;
        }

        private bool Validacija()
        {
            string startString = "Potrebno je unijeti ";
            string poruka = startString;
            // With both boxes blank the text reads "Potrebno je unijeti oznaku, naziv, "; the
            // trailing ", " is then removed and a "." added.
            if (string.IsNullOrWhiteSpace(this.txtOznaka1.Text)) poruka += "oznaku, ";
            if (string.IsNullOrWhiteSpace(this.txtNaziv1.Text)) poruka += "naziv, ";
            if (poruka != startString)
            {
                poruka = poruka.Remove(poruka.Length - 2, 2);
                MessageBox.Show(poruka + ".", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }

            return true;
        }

        private bool Save(ref string error)
        {
            try
            {
                // An insert takes the new id from the service and puts the object at the top of
                // the list. A failed insert resets objekt to null, which returns the editor to
                // new-entry mode.
                if (insert)
                {
                    var id = 0;
                    if (service.Insert(objekt, out id))
                    {
                        objekt.VrstaPakiranjaId = id;
                        objekti.Insert(0, objekt);
                    }
                    else
                    {
                        objekt = null;
                        return false;
                    }
                }
                else service.Update(objekt);
                return true;
            }
            catch (Exception exc)
            {
                // An update that throws restores the values SaveObject recorded, so the item in
                // the list keeps its stored data.
                if (insert) objekt = null;
                else
                {
                    objekt.Oznaka = staraOznaka;
                    objekt.Naziv = stariNaziv;
                }
                error = Pomocna.Error(exc, "vrsta pakiranja", "");
                return false;
            }
        }

        /// <summary>
        /// Copies the text boxes into objekt. It must run before the worker starts, because Save
        /// reads objekt and insert.
        /// </summary>
        private void SaveObject()
        {
            if (objekt == null)
            {
                insert = true;
                objekt = new Data01.VrstaPakiranja();
            }
            else
            {
                insert = false;
                staraOznaka = objekt.Oznaka;
                stariNaziv = objekt.Naziv;
            }
            objekt.Oznaka = this.txtOznaka1.Text;
            objekt.Naziv = this.txtNaziv1.Text;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true)) return;
            Save01();
        }

        private bool Save01()
        {
            // Nothing is saved and false is returned if either field is blank.
            if (!Validacija()) return false;

            busyWindow.Visibility = System.Windows.Visibility.Visible;
            busyWindow.Text = "Uspješno spremanje vrste pakiranja.";
            busyWindow.Text01 = "Spremam vrstu pakiranja...";
            this.SaveObject();
            this.GetEnabled();
            this.btnSave.IsEnabled = false;
            this.Cursor = System.Windows.Input.Cursors.Wait;

            save = false;
            delete = false;
            empty = false;
            save001 = true;
            delete001 = false;

            busyWindow.Begin();
            bw.RunWorkerAsync();
            busyWindow.ShowDialog();

            // Returns the save flag as it stands when ShowDialog returns.
            return save;
        }

        private void EnableButtons()
        {
            this.btnNew.IsEnabled = true;
            this.btnSave.IsEnabled = true;
            this.btnDelete.IsEnabled = true;
            // A selected item is being edited, so the save caption changes from the "Spremi" that
            // New sets.
            this.btnSave.Content = "Spremi promjene";
        }

        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true)) return;

            // BeforeChange sets this to true only when the editor may be cleared.
            bool cancel = false;
            this.BeforeChange(false, null, ref cancel);
            if (cancel)
            {
                empty = false;
                this.New();
            }
        }

        private void New()
        {
            try
            {
                // A null objekt makes the next save an insert, and clearing the grid selection
                // triggers SelectionChanged, which returns early.
                this.objekt = null;
                this.btnNew.IsEnabled = false;
                this.btnSave.IsEnabled = true;
                this.btnDelete.IsEnabled = false;
                this.btnSave.Content = "Spremi";
                this.ClearTextBoxes();
                this.grid001.SelectedItem = null;
                this.gridNaziv.Visibility = System.Windows.Visibility.Visible;
                this.txtOznaka1.Focus();
            }
            catch (Exception e)
            {
                MessageBox.Show("Došlo je do pogreške. Greška je:\r\n" + e.Message, "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void ClearTextBoxes()
        {
            this.txtOznaka1.Text = string.Empty;
            this.txtNaziv1.Text = string.Empty;
        }
    }
}
