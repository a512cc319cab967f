/*
 * Edits a list of Prilog records, each with an Oznaka and a Naziv, in a data grid with a form
 * beneath it. Save and delete run on a BackgroundWorker while a busy window plays two storyboards,
 * and the grid and buttons are updated only after the second storyboard finishes. Flag fields
 * carry state between the click handlers, the worker thread and the animation callbacks.
 * BeforeChange guards grid clicks, grid keys and the New button, so that unsaved form edits can be
 * saved, discarded or kept before the selection moves. MyLoad must run before MyBind, because
 * MyBind binds whatever list MyLoad filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.ComponentModel;

using Service01;
using Data01;
using Xceed.Wpf.Toolkit;
using ControlLibrary;
using PomocniLibrary;
using MessageBox = Xceed.Wpf.Toolkit.MessageBox;

namespace Norlero
{    
    /// <summary>
    /// Interaction logic for Prilog01.xaml
    /// </summary>
    public partial class Prilog01 : UserControl, IWindow
    {
        /// <summary>
        /// Performs the data access used by MyLoad, Save and Delete.
        /// </summary>
        private PrilogService service = new PrilogService();
        /// <summary>
        /// The record shown in the form; null means the form holds a new, unsaved record or nothing
        /// at all.
        /// </summary>
        private Prilog prilog;
        /// <summary>
        /// Values saved by SaveObject before the form overwrites an existing record, so Save can
        /// restore them if the update throws.
        /// </summary>
        private string staraOznaka;
        private string stariNaziv;
        /// <summary>
        /// Set by the worker only when Save or Delete succeeds, then read by StoryBoard2_Completed
        /// to choose how to refresh; Save01 also returns save.
        /// </summary>
        private bool save;
        private bool delete;
        /// <summary>
        /// Button states saved by GetEnabled before an operation, which SetEnabled puts back after
        /// a failure.
        /// </summary>
        private bool save01;
        private bool delete01;
        /// <summary>
        /// True when the current save creates a new record rather than updating the selected one.
        /// </summary>
        private bool insert;

        private BackgroundWorker bw = new BackgroundWorker();
        private BusyWindow busyWindow = new BusyWindow(false, false);

        /// <summary>
        /// Picks which operation bw_DoWork runs; the click handlers set exactly one of the two
        /// before starting the worker.
        /// </summary>
        private bool save001;
        private bool delete001;
        /// <summary>
        /// True when no record is being edited, so BeforeChange has nothing to protect.
        /// </summary>
        private bool empty = true;
        /// <summary>
        /// Set when the worker finishes before the first storyboard, so StoryBoard_Completed can
        /// start the success animation instead.
        /// </summary>
        private bool canRunUspjeh;

        public Boolean Binded { get; set; }
        private List<Prilog> objekti = new List<Prilog>();

        /// <summary>
        /// Always allows the host to close this control, even when form edits are unsaved.
        /// </summary>
        public bool Closing()
        {
            return true;
        }

        /// <summary>
        /// Save and Delete stay disabled and the form stays hidden until a row is selected or New
        /// is clicked.
        /// </summary>
        public Prilog01()
        {
            InitializeComponent();
            
            grid001.EqualWidth = false;
            grid001.SelectionChanged += grid_SelectionChanged;
            grid001.PreviewKeyDown += grid001_PreviewKeyDown;
            grid001.PreviewMouseLeftButtonDown += grid001_PreviewMouseLeftButtonDown;
                                    
            btnPregled.IsEnabled = false;
            btnSave.IsEnabled = false;
            btnDelete.IsEnabled = false;
            gridNaziv.Visibility = Visibility.Hidden;

            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            busyWindow.StoryBoard.Completed += StoryBoard_Completed;
            busyWindow.StoryBoard2.Completed += StoryBoard2_Completed;
            // Fixed screen position for the busy window.
            busyWindow.Left = 185;
            busyWindow.Top = 175;

        }

        /// <summary>
        /// The first storyboard has ended. If the worker already succeeded, the success animation
        /// starts here because bw_RunWorkerCompleted could not start it yet.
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
        /// Runs after the success animation and applies the result of the operation to the grid,
        /// the buttons and the form.
        /// </summary>
        private void StoryBoard2_Completed(object sender, EventArgs e)
        {
            busyWindow.Visibility = Visibility.Collapsed;
            this.Cursor = Cursors.Arrow;
            empty = false;

            if (save)
            {
                EnableButtons();
                
                // A new record was put at index 0 of objekti, and resetting ItemsSource makes the
                // grid show it before it is selected and scrolled into view.
                if (insert)
                {
                    grid001.ItemsSource = null;
                    grid001.ItemsSource = objekti;
                    grid001.Items.Refresh();

                    grid001.SelectedItem = prilog;
                    grid001.ScrollIntoView(prilog);
                }
                else
                {
                    grid001.Items.Refresh();
                }
            }
            else if (delete)
            {
                // After a delete nothing is selected, so empty goes back to true and the form is
                // hidden.
                empty = true;
                objekti.Remove(prilog);

                grid001.Items.Refresh();

                DisableButtons();
                gridNaziv.Visibility = Visibility.Hidden;
            }
            else
            {
                // Neither flag is set, so the button states saved before the operation are put
                // back.
                SetEnabled();
            }
        }

        /// <summary>
        /// Runs once the worker finishes. A string in e.Result is an error message, and a null
        /// result means success.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Arrow;

            if (e.Result != null)
            {
                this.Cursor = Cursors.Arrow;
                busyWindow.Visibility = Visibility.Collapsed;
                MessageBox.Show(e.Result.ToString(), "Prilog", MessageBoxButton.OK, MessageBoxImage.Error);

                // Stops the first animation if it is still running so that it cannot start the
                // success animation later.
                if (!busyWindow.Storyboard1End)
                {
                    busyWindow.StoryBoard.Stop();
                }
                SetEnabled();
            }
            else
            {
                // Success: the success animation starts only after the first storyboard has ended,
                // whichever of the two events comes last.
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
        /// Runs off the UI thread. It reports failure through e.Result, and success by setting save
        /// or delete for the completion handlers to read.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            string error = "";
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
        /// Returns early when Main.IsRadnik001(true) is false. Otherwise the key is handled, which
        /// blocks it, whenever BeforeChange refuses to leave the current record.
        /// </summary>
        private void grid001_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (!Main.IsRadnik001(true))
                return;

            bool canContinue = true;
            BeforeChange(true, e, ref canContinue);
            if (canContinue)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Returns early when Main.IsRadnik001(true) is false. Only clicks on cells are checked,
        /// and header clicks pass through untouched.
        /// </summary>
        private void grid001_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!Main.IsRadnik001(true))
                return;

            DependencyObject dep = (DependencyObject)e.OriginalSource;

            // Walks up the visual tree from the clicked element until it reaches a cell or a
            // column header, or runs out of parents.
            while ((dep != null) && !(dep is DataGridCell) && !(dep is DataGridColumnHeader))
            {
                dep = VisualTreeHelper.GetParent(dep);
            }

            if (dep == null)
                return;

            if (dep is DataGridColumnHeader)
            {
                e.Handled = false;
                return;
            }

            bool canContinue = true;
            BeforeChange(true, e, ref canContinue); 
            
            if (canContinue)
            {               
                e.Handled = false;
            }
            else
            {                
                e.Handled = true;
            }
        }

        /// <summary>
        /// Copies the selected record into the form. A cleared selection is ignored, so the form
        /// keeps its last contents.
        /// </summary>
        private void grid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (grid001.SelectedItem == null)
                return;

            prilog = grid001.SelectedItem as Prilog;
            EnableButtons();

            gridNaziv.Visibility = Visibility.Visible;

            txtOznaka.Text = prilog.Oznaka;
            txtNaziv.Text = prilog.Naziv;
        }

        // ovo je za provjeru
        public void BeforeChange(bool gridChange, EventArgs e, ref bool canContinue)
        {
            try
            {
                canContinue = false;
                int index = -1;

                if (gridChange)
                {
                    // For mouse events, finds the row of the clicked cell from whichever element
                    // was hit: a cell border, the cell itself or an element inside the cell.
                    if (e is MouseEventArgs)
                    {
                        MouseEventArgs ee = e as MouseEventArgs;

                        if (ee.OriginalSource != null && ee.OriginalSource is Border)
                        {
                            var borderChild = ((Border)ee.OriginalSource).Child;
                            object objekt = ((ContentPresenter)borderChild).Content;

                            if (objekt is ContentPresenter)
                            {
                                index = grid001.GetRowIndex((DataGridCell)((ContentPresenter)objekt).Parent);
                            }
                            else
                            {
                                index = grid001.GetRowIndex((DataGridCell)((TextBlock)objekt).Parent);
                            }
                        }
                        else if(ee.OriginalSource != null && ee.OriginalSource is DataGridCell)
                        {
                            index = grid001.GetRowIndex((DataGridCell)ee.OriginalSource);
                        }
                        else
                        {
                            index = grid001.GetRowIndex((DataGridCell)((FrameworkElement)ee.OriginalSource).Parent);
                        }
                    }

                    // A click on the row that is already selected changes nothing, so it is always
                    // allowed.
                    if (e is MouseEventArgs && index == grid001.SelectedIndex)
                    {
                        canContinue = true;
                        return;
                    }
                }

                // With no record selected, an empty form has nothing to lose. A form opened by New
                // is not empty, so it goes on to the prompt.
                if (prilog == null)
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

                string poruka = string.Empty;

                if (prilog == null)
                {
                    poruka = "Novi prilog nije spremljen. Hoćete li spremiti novi prilog?";
                }
                else
                {
                    poruka = "Prilog je promijenjen. Hoćete li spremiti promjene?";
                }

                MessageBoxResult result = MessageBox.Show(poruka, "Prilog", MessageBoxButton.YesNoCancel, MessageBoxImage.Exclamation);

                // No discards the form edits. For a grid click, the clicked row is selected
                // directly.
                if (result == MessageBoxResult.No)
                {
                    canContinue = true;

                    if (gridChange && index >= 0)
                    {
                        grid001.SelectedIndex = index;
                    }
                    return;
                }
                else if (result == MessageBoxResult.Cancel)
                {
                    canContinue = false;
                    return;
                }

                // Yes saves the form first, and the selection may change only if that save
                // succeeded.
                canContinue = Save01();
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Compares the form with the selected record using Pomocna.AreEqual. A null record counts
        /// as changed.
        /// </summary>
        private bool IsKompanijaChanged()
        {
            if (prilog == null)
            {
                return true;
            }
            if (!Pomocna.AreEqual(prilog.Oznaka, txtOznaka.Text))
            {
                return true;
            }
            if (!Pomocna.AreEqual(prilog.Naziv, txtNaziv.Text))
            {
                return true;
            }

            return false;
        }
        
        private void DisableButtons()
        {
            btnNew.IsEnabled = true;
            btnDelete.IsEnabled = false;
            btnSave.IsEnabled = false;
        }
        
        /// <summary>
        /// Loads every record once. Once Binded is set it does nothing, and a failure is reported
        /// through error and a false result.
        /// </summary>
        public bool MyLoad(ref string error)
        {
            if (Binded)
                return true;

            try
            {
                objekti = service.GetAll().ToList();
            }
            catch(Exception ex)
            {
                error = ex.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Binds the list filled by MyLoad to the grid, only on the first call.
        /// </summary>
        public void MyBind()
        {
            if (Binded)
                return;

            grid001.ItemsSource = objekti;
            Binded = true;
        }

        /// <summary>
        /// Returns early when Main.IsRadnik01(true) is false. Asks for confirmation first, and any
        /// answer but Yes, including Cancel, stops the delete.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true))
                return;

            if (MessageBox.Show("Jeste li sigurni da hoćete izbrisati prilog " + prilog.Oznaka + " - " + prilog.Naziv + ".", "Prilog",
                MessageBoxButton.YesNoCancel, MessageBoxImage.Question) != MessageBoxResult.Yes)
                return;

            busyWindow.Visibility = Visibility.Visible;
            busyWindow.Text = "Brisanje priloga uspješno.";
            busyWindow.Text01 = "Brišem prilog...";

            // Saves the button states before Delete is disabled, so a failure can restore them.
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
        /// Called on the worker thread. A false result from service.Delete leaves error empty, and
        /// an exception is turned into a message by Pomocna.Error.
        /// </summary>
        private bool Delete(ref string error)
        {
            try
            {
                if(service.Delete(prilog.PrilogId))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                error = Pomocna.Error(ex, "prilog", "");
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
        /// Builds one message naming every empty field. For example, with both fields blank it
        /// gives "Potrebno je unijeti oznaku, opis, ". The trailing ", " is then removed and a
        /// period is added.
        /// </summary>
        private bool Validacija()
        {
            string error = "Potrebno je unijeti ";

            if(string.IsNullOrWhiteSpace(txtOznaka.Text))
            {
                error += "oznaku, ";
            }
            if (string.IsNullOrWhiteSpace(txtNaziv.Text))
            {
                error += "opis, ";
            }

            if (error != "Potrebno je unijeti ")
            {
                error = error.Remove(error.Length - 2, 2);
                MessageBox.Show(error + ".", "Prilog", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Called on the worker thread after SaveObject has copied the form into prilog. On failure
        /// it undoes that copy: a new record is dropped by setting prilog to null, and an existing
        /// one gets its old values back.
        /// </summary>
        private bool Save(ref string error)
        {            
            try
            {
                if (insert)
                {
                    int prilogId = 0;
                    if (service.Insert(prilog, out prilogId))
                    {
                        prilog.PrilogId = prilogId;
                        // A new record goes to the top of the list, which StoryBoard2_Completed
                        // then rebinds.
                        objekti.Insert(0, prilog);
                    }
                    else
                    {
                        prilog = null;
                        return false;
                    }
                }
                else
                {
                    service.Update(prilog);
                }
                return true;
            }
            catch (Exception ex)
            {
                if (insert)
                {
                    prilog = null;
                }
                else
                {
                    prilog.Oznaka = staraOznaka;
                    prilog.Naziv = stariNaziv;
                }

                error = Pomocna.Error(ex, "prilog", "");
                return false;
            }
        }

        /// <summary>
        /// Rebinds the grid and selects the inserted record, in the same way as
        /// StoryBoard2_Completed does for an insert.
        /// </summary>
        private void AfterSave()
        {
            if (insert)
            {
                grid001.ItemsSource = null;
                grid001.ItemsSource = objekti;
                grid001.Items.Refresh();

                grid001.SelectedItem = prilog;
                grid001.ScrollIntoView(prilog);
            }
        }

        /// <summary>
        /// Decides between insert and update from prilog. It keeps the old values for an update
        /// before overwriting them with the form text.
        /// </summary>
        private void SaveObject()
        {
            if (prilog == null)
            {
                insert = true;
                prilog = new Prilog();
            }
            else
            {
                insert = false;
                staraOznaka = prilog.Oznaka;
                stariNaziv = prilog.Naziv;
            }
            
            prilog.Oznaka = txtOznaka.Text;
            prilog.Naziv = txtNaziv.Text;
        }
        
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true))
                return;

            Save01();
        }

        /// <summary>
        /// Validates the form, copies it into prilog and starts the save on the worker. It returns
        /// the save flag, which is true only once Save has succeeded.
        /// </summary>
        private bool Save01()
        {
            if (!Validacija())
                return false;

            busyWindow.Visibility = Visibility.Visible;
            busyWindow.Text = "Uspješno spremanje priloga.";
            busyWindow.Text01 = "Spremam prilog...";

            SaveObject();
            // The button states must be saved before Save is disabled, or SetEnabled would restore
            // it as disabled.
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
        /// Used once a record is selected or saved, so the Save button now updates an existing
        /// record.
        /// </summary>
        private void EnableButtons()
        {
            btnNew.IsEnabled = true;
            btnSave.IsEnabled = true;
            btnDelete.IsEnabled = true;

            btnSave.Content = "Spremi promjene";
        }
        
        /// <summary>
        /// Returns early when Main.IsRadnik01(true) is false. Opens an empty form only after
        /// BeforeChange allows leaving the current record.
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
        /// Clears the selection and the form for a new record. With prilog set to null, the next
        /// save inserts a record.
        /// </summary>
        private void New()
        {
            try
            {
                prilog = null;
                btnNew.IsEnabled = false;
                btnSave.IsEnabled = true;
                btnDelete.IsEnabled = false;
                btnSave.Content = "Spremi";

                ClearTextBoxes();
                grid001.SelectedItem = null;

                gridNaziv.Visibility = Visibility.Visible;
                txtOznaka.Focus();
            }
            catch(Exception ex)
            {
                MessageBox.Show("Došlo je do pogreške. Greška je:\r\n" + ex.Message, "Prilog", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void ClearTextBoxes()
        {
            txtOznaka.Text = string.Empty;
            txtNaziv.Text = string.Empty;
        }
    }
}
