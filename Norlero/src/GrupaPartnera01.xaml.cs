/*
 * Lists partner groups in a grid and lets the user create, edit and delete one group at a time.
 * MyLoad fills objekti from the service and MyBind binds it once, after which selecting a row
 * copies its Oznaka and Naziv into the editor. Saving and deleting run on a BackgroundWorker while
 * a modal busy window plays two storyboards. bw_DoWork runs Save or Delete and sets the save or
 * delete flag, bw_RunWorkerCompleted reports an error or triggers the success animation, and
 * StoryBoard2_Completed applies the result to the grid and buttons. Before the current item is
 * left through a grid click, a key press, New or closing, BeforeChange offers to save unsaved
 * edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.ComponentModel;

using ControlLibrary;
using PomocniLibrary;
using Data01;
using Service01;
using Xceed.Wpf.Toolkit;
using MessageBox = Xceed.Wpf.Toolkit.MessageBox;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for GrupaPartnera01.xaml
    /// </summary>
    public partial class GrupaPartnera01 : UserControl, IWindow
    {
        /// <summary>
        /// Null while a new, unsaved group is being typed; otherwise the selected grid item, which
        /// SaveObject edits in place.
        /// </summary>
        private GrupaPartnera objekt; // objekt koji se trenutno mijenja
        /// <summary>
        /// Captured by SaveObject before the text-box values are written, so Save can roll the
        /// object back if Update throws.
        /// </summary>
        private string staraOznaka; // oznaka prije izmjene
        private string stariNaziv; // naziv prije izmjene

        /// <summary>
        /// save and delete are reset to false before each run and set to true by bw_DoWork only on
        /// success; StoryBoard2_Completed reads them to choose how to update the grid.
        /// </summary>
        private bool save; // status spremanja grupe
        private bool delete; // status brisanja grupe
        /// <summary>
        /// save01 and delete01 are snapshots taken by GetEnabled before an operation and written
        /// back by SetEnabled when it does not succeed.
        /// </summary>
        private bool save01; // status omogućenosti gumba za spremanje
        private bool delete01; // status omogučenosti gumba za brisanje
        /// <summary>
        /// Set by SaveObject: true when objekt was null and a new object had to be created.
        /// </summary>
        private bool insert; // da li se provodi insert ili update
        /// <summary>
        /// Set when the worker succeeds before the first storyboard has ended, so that
        /// StoryBoard_Completed calls Uspjeh instead.
        /// </summary>
        private bool canRunUspjeh; // da li se može izvršiti storyboard za uspješno izvršenje
        /// <summary>
        /// save001 and delete001 tell bw_DoWork which operation to run; Save01 and btnDelete_Click
        /// set them just before RunWorkerAsync.
        /// </summary>
        private bool save001;
        private bool delete001;

        private GrupaPartneraService service = new GrupaPartneraService();

        /// <summary>
        /// A single worker is reused for both operations; RunWorkerAsync throws if it is called
        /// while the worker is still busy.
        /// </summary>
        BackgroundWorker bw = new BackgroundWorker(); // backgrounworker za spremanje i brisanje objekta
        BusyWindow busyWindow = new BusyWindow(false, false); // prozor za spremanje i brisanje objekta

        /// <summary>
        /// While true and objekt is null, BeforeChange lets the user move on without a prompt; New
        /// sets it false so a blank new form counts as pending, and a completed delete sets it back
        /// to true.
        /// </summary>
        private bool empty = true; // oznaka za postavljanje baze obzirom da gridmož biti prazan
        private List<GrupaPartnera> objekti = new List<GrupaPartnera>(); // Lista objekata
        /// <summary>
        /// Once true, MyLoad and MyBind return at once, so data is loaded and bound only one time.
        /// </summary>
        public bool Binded { get; set; } // kontrola da li je user control bindan

        /// <summary>
        /// Returns true without prompting when Main.IsRadnik001(true) is false; otherwise returns
        /// false if the user cancels or the chosen save fails.
        /// </summary>
        public bool Closing()
        {
            if (!Main.IsRadnik001(true))
                return true;

            bool canContinue = false;
            BeforeChange(false, null, ref canContinue);
            return canContinue;
        }

        public GrupaPartnera01()
        {
            InitializeComponent();

            // Preview handlers run before the grid changes its selection, so BeforeChange can veto
            // the change by marking the event handled.
            grid001.EqualWidth = false;
            grid001.SelectionChanged += new SelectionChangedEventHandler(grid_SelectionChanged);
            grid001.PreviewKeyDown += new KeyEventHandler(grid001_PreviewKeyDown);
            grid001.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(grid001_PreviewMouseLeftButtonDown);

            // The editor stays hidden and the buttons stay disabled until a row is selected or New
            // is clicked.
            btnPregled.IsEnabled = false;
            btnSave.IsEnabled = false;
            btnDelete.IsEnabled = false;
            gridNaziv.Visibility = Visibility.Hidden;

            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

            // StoryBoard completing marks the first animation as finished; StoryBoard2 completing
            // applies the outcome to the grid.
            busyWindow.StoryBoard.Completed += new EventHandler(StoryBoard_Completed);
            busyWindow.StoryBoard2.Completed +=new EventHandler(StoryBoard2_Completed);

            SetBusyWindowPosition();
        }

        public void SetBusyWindowPosition()
        {
            // za busyWindow
            busyWindow.Left = 215;
            busyWindow.Top = 100;
        }

        /// <summary>
        /// Whichever finishes second, the first storyboard or the worker, calls Uspjeh. If the
        /// worker finished first, canRunUspjeh is true here, so Uspjeh runs once and the flag is
        /// cleared.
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
        /// Runs on the UI thread once the end animation finishes. It hides the busy window and
        /// updates the grid for the operation that succeeded.
        /// </summary>
        private void StoryBoard2_Completed(object sender, EventArgs e)
        {
            busyWindow.Visibility = Visibility.Collapsed;
            Cursor = Cursors.Arrow;
            empty = false;
            if (save)
            {
                EnableButtons();
                if (insert)
                {
                    // objekti is a plain List, so the grid does not see the Insert at index 0
                    // until it is rebound; the new item is then selected and scrolled into view.
                    grid001.ItemsSource = null;
                    grid001.ItemsSource = objekti;
                    grid001.Items.Refresh();
                    grid001.SelectedItem = objekt;
                    grid001.ScrollIntoView(objekt);
                }
                else
                {
                    // An update edited the bound object in place, so a refresh is enough to show
                    // the new values.
                    grid001.Items.Refresh();
                }
            }
            else if (delete)
            {
                empty = true;
                // The list entry is removed here on the UI thread and not in the worker, while the
                // grid is only refreshed afterwards.
                objekti.Remove(objekt);
                grid001.Items.Refresh();
                DisableButtons();
                gridNaziv.Visibility = System.Windows.Visibility.Hidden;
            }
            else
                SetEnabled();
        }

        /// <summary>
        /// Runs on the UI thread. A non-null Result is the error text stored by bw_DoWork: the busy
        /// window is hidden, the message is shown, a still-running first storyboard is stopped and
        /// the buttons are restored. On success, Uspjeh runs now if the first storyboard has ended;
        /// otherwise it is deferred through canRunUspjeh.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Cursor = Cursors.Arrow;
            if (e.Result != null)
            {
                Cursor = Cursors.Arrow;
                busyWindow.Visibility = Visibility.Collapsed;
                MessageBox.Show(e.Result.ToString(), "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);
                if (!busyWindow.Storyboard1End)
                    busyWindow.StoryBoard.Stop();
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
        /// Runs on the worker thread and relies on objekt and insert having been set on the UI
        /// thread before the start. Only one operation runs, chosen by save001 first and then
        /// delete001. A failure message travels back through e.Result.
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
        /// Every key press in the grid goes through BeforeChange and is swallowed if the user
        /// cancels or the save fails. Key arguments are not MouseEventArgs, so no row index is
        /// resolved for them.
        /// </summary>
        private void grid001_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {

            if (!Main.IsRadnik001(true))
                return;

            bool canContinue = true;
            BeforeChange(true, e, ref canContinue);
            e.Handled = !canContinue;
        }

        /// <summary>
        /// Walks up from the clicked element to the nearest DataGridCell or column header. Clicks
        /// that reach neither, such as on empty grid space, return with no prompt, and header
        /// clicks pass through unchecked.
        /// </summary>
        private void grid001_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (!Main.IsRadnik001(true))
                return;

            DependencyObject visual = (DependencyObject)e.OriginalSource;

            while (visual != null && !(visual is DataGridCell) && !(visual is DataGridColumnHeader))
                visual = System.Windows.Media.VisualTreeHelper.GetParent(visual);

            if (visual == null)
                return;

            if (visual is DataGridColumnHeader)
            {
                e.Handled = false;
                return;
            }

            bool canContinue = true;
            BeforeChange(true, e, ref canContinue);
            e.Handled = !canContinue;
        }

        /// <summary>
        /// A null selection, for example after New clears it, is ignored, so the text boxes keep
        /// their contents.
        /// </summary>
        private void grid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (grid001.SelectedItem != null)
            {
                objekt = grid001.SelectedItem as GrupaPartnera;
                EnableButtons();
                gridNaziv.Visibility = System.Windows.Visibility.Visible;
                txtOznaka.Text = objekt.Oznaka;
                txtNaziv.Text = objekt.Naziv;
            }
        }

        /// <summary>
        /// canContinue is set to false first, so an exception caught below leaves it false. The
        /// checks run in order: a click on the already selected row passes; with no object and
        /// empty set there is nothing to save; an unchanged object passes. Otherwise the user
        /// chooses Yes, No or Cancel.
        /// </summary>
        public void BeforeChange(bool gridChange, EventArgs e, ref bool canContinue)
        {
            try
            {
                canContinue = false;

                int index = -1;

                if (gridChange)
                {
                    // dohvaćanje izbora na gridu
                    if (e is MouseEventArgs)
                    {
                        MouseEventArgs ex = e as MouseEventArgs;

                        if (ex.OriginalSource != null && ex.OriginalSource is Border)
                        {
                            object data = ((Border)ex.OriginalSource).Child;

                            if (((ContentPresenter)data).Content is ContentPresenter)
                                index = grid001.GetRowIndex((DataGridCell)((ContentPresenter)((ContentPresenter)data).Content).Parent);
                            else
                                index = grid001.GetRowIndex((DataGridCell)((TextBlock)((ContentPresenter)data).Content).Parent);
                        }
                        else if (ex.OriginalSource != null && ex.OriginalSource is DataGridCell)
                        {
                            index = grid001.GetRowIndex((DataGridCell)ex.OriginalSource);
                        }
                        else
                        {
                            index = grid001.GetRowIndex((DataGridCell)((FrameworkElement)ex.OriginalSource).Parent);
                        }
                    }

                    if (e is MouseEventArgs && index == grid001.SelectedIndex)
                    {
                        canContinue = true;
                        return;
                    }
                }

                // objekt is null with empty false after New, while a blank form is open, or after
                // a failed insert; both lead to the prompt.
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
                    if (!IsKompanijaChanged())
                    {
                        canContinue = true;
                        return;
                    }
                }

                string text = string.Empty;
                if (objekt == null)
                    text = "Nova grupa partnera nije spremljena. Hoćete li spremiti novu grupu partnera?";
                else
                    text = "Grupa partnera je promijenjena. Hoćete li spremiti promjene?";

                MessageBoxResult result = MessageBox.Show(text, "Dipozicija", MessageBoxButton.YesNoCancel, MessageBoxImage.Exclamation);
                if (result == MessageBoxResult.No)
                {
                    // The edits are discarded. For a mouse click, the row that was clicked is
                    // selected directly by index.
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
                else
                {
                    // Yes runs the whole modal save. An invalid form or a failed save returns
                    // false, which keeps the user on the current item.
                    canContinue = Save01();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// A null object always counts as changed; otherwise its Oznaka and Naziv are compared with
        /// the text boxes through Pomocna.AreEqual.
        /// </summary>
        private bool IsKompanijaChanged()
        {
            if (objekt == null)
                return true;

            if (!Pomocna.AreEqual(objekt.Oznaka, txtOznaka.Text))
                return true;

            if (!Pomocna.AreEqual(objekt.Naziv, txtNaziv.Text))
                return true;

            return false;
        }

        /// <summary>
        /// After a delete, only New stays available.
        /// </summary>
        private void DisableButtons()
        {
            btnNew.IsEnabled = true;
            btnDelete.IsEnabled = false;
            btnSave.IsEnabled = false;
        }

        /// <summary>
        /// Call before MyBind. On an exception, it returns false with the message in error and
        /// leaves objekti as it was.
        /// </summary>
        public bool MyLoad(ref string error)
        {
            if (Binded)
                return true;
                        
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

        /// <summary>
        /// Binds objekti once; later list changes need Items.Refresh or a rebind, as done after a
        /// save or delete.
        /// </summary>
        public void MyBind()
        {
            if (Binded)
                return;
            grid001.ItemsSource = objekti;

            Binded = true;
        }

        /// <summary>
        /// Any answer other than Yes, including Cancel, aborts. Text is the success message and
        /// Text01 the progress message. The worker is started before ShowDialog because ShowDialog
        /// blocks until the busy window closes.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true))
                return;

            if (MessageBox.Show("Jeste li sigurni da hoćete izbrisati grupu partnera " + objekt.Oznaka + ".", "Dispozicija", MessageBoxButton.YesNoCancel, MessageBoxImage.Question) != MessageBoxResult.Yes)
                return;

            busyWindow.Visibility = Visibility.Visible;
            busyWindow.Text = "Brisanje grupe partnera uspješno.";
            busyWindow.Text01 = "Brišem grupu partnera...";

            // The snapshot is taken before the delete button is disabled, so a failure restores
            // the original state.
            GetEnabled();
            btnDelete.IsEnabled = false;

            Cursor = Cursors.Wait;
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
        /// Runs on the worker thread and succeeds only when service.Delete returns true. Exceptions
        /// become a message through Pomocna.Error with Main.Message08.
        /// </summary>
        private bool Delete(ref string error)
        {
            try
            {
                if (service.Delete(objekt.GrupaPartneraId))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                error = Pomocna.Error(ex, "grupa partnera", Main.Message08);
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

        /// <summary>
        /// Collects the missing fields. If both are blank, "Potrebno je unijeti oznaku, naziv, "
        /// loses its trailing ", " and gains a period. It runs before any state changes, so invalid
        /// input leaves objekt untouched.
        /// </summary>
        private bool Validacija()
        {
            string message = "Potrebno je unijeti ";
            if (string.IsNullOrWhiteSpace(txtOznaka.Text))
                message += "oznaku, ";
            if (string.IsNullOrWhiteSpace(txtNaziv.Text))
                message += "naziv, ";

            if (message != "Potrebno je unijeti ")
            {
                message = message.Remove(message.Length - 2, 2);
                MessageBox.Show(message + ".", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs on the worker thread. An insert stores the new id on the object and puts it at
        /// index 0 of objekti, so it appears first after the rebind. If Insert returns false, or an
        /// insert throws, objekt becomes null and the form stays in new mode. A failed update
        /// restores the values SaveObject overwrote.
        /// </summary>
        private bool Save(ref string error)
        {
            try
            {
                if (insert)
                {
                    // The initial 0 is overwritten by the out parameter.
                    int id = new int();
                    if (service.Insert(objekt, out id))
                    {
                        objekt.GrupaPartneraId = id;
                        objekti.Insert(0, objekt);                            
                    }
                    else
                    {
                        objekt = null;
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
                    objekt = null;
                else
                {
                    objekt.Oznaka = staraOznaka;
                    objekt.Naziv = stariNaziv;
                }

                error = Pomocna.Error(ex, "grupa partnera", Main.Message08);
                return false;
            }
        }

        /// <summary>
        /// Rebinds the grid and selects the inserted object, in the same way as
        /// StoryBoard2_Completed; updates need nothing here.
        /// </summary>
        private void AfterSave()
        {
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
        /// Chooses insert or update by whether objekt is null, remembers the old values for a
        /// rollback, and copies the text boxes into the object before the worker starts.
        /// </summary>
        private void SaveObject()
        {
            if (objekt == null)
            {
                insert = true;
                objekt = new GrupaPartnera();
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

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true))
                return;

            Save01();
        }

        /// <summary>
        /// Order: validate, prepare objekt, snapshot the buttons, set the flags, start the
        /// animation and the worker, then block in ShowDialog. By the time it returns, the worker
        /// has set save, which becomes the result; a failed validation returns false without
        /// touching any state.
        /// </summary>
        private bool Save01()
        {
            if (!Validacija())
                return false;

            busyWindow.Visibility = Visibility.Visible;
            busyWindow.Text = "Uspješno spremanje grupe partnera.";
            busyWindow.Text01 = "Spremam grupu partnera...";
            
            SaveObject();
            GetEnabled();
            btnSave.IsEnabled = false;
            
            Cursor = Cursors.Wait;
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
        /// New runs only if BeforeChange allows it; empty becomes false so that the blank form
        /// counts as pending.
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
        /// A null objekt puts SaveObject into insert mode. Clearing SelectedItem raises
        /// SelectionChanged with null, which is ignored, so the text boxes stay cleared.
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
}
