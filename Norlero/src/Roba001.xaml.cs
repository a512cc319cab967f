/*
 * Lists direction-of-goods records (SmjerRobe) in grid001 and edits the selected or a new record's
 * Oznaka and Naziv through two text boxes. Saving and deleting go through RobaService01 on a
 * BackgroundWorker while a modal busy window plays its animations. The grid and the on-screen list
 * are updated only after the busy window's second storyboard completes. BeforeChange guards every
 * exit from the current edit (grid click or key, New, Closing) by asking whether to save unsaved
 * changes. The worker and the UI handlers share state through flags: save001/delete001 pick the
 * work, and save/delete report success back.
 */
using Data01;
using Service01;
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
using Xceed.Wpf.Toolkit;
using MessageBox = Xceed.Wpf.Toolkit.MessageBox;


namespace Norlero
{
    /// <summary>
    /// Interaction logic for Roba001.xaml
    /// </summary>
    public partial class Roba001 : UserControl, IWindow
    {
        /// <summary>
        /// Set by MyBind; MyLoad and MyBind both return early once it is true, so the list is
        /// fetched and bound only once.
        /// </summary>
        public bool Binded { get; set; }

        /// <summary>
        /// Record being edited. It is null after New, when the next save is an insert; SaveObject
        /// creates it in that case.
        /// </summary>
        private Data01.SmjerRobe objekt;
        private RobaService01 service = new RobaService01();
        /// <summary>
        /// One worker serves both save and delete; bw_DoWork chooses the operation from
        /// save001/delete001.
        /// </summary>
        private BackgroundWorker bw = new BackgroundWorker();
        /// <summary>
        /// save and delete are reset before each run and set true by the worker only on success;
        /// StoryBoard2_Completed and Save01 read them afterwards.
        /// </summary>
        private bool save;
        private bool delete;
        /// <summary>
        /// Button states captured by GetEnabled before an operation, so SetEnabled can restore
        /// them.
        /// </summary>
        private bool save01;
        private bool delete01;
        /// <summary>
        /// Chosen by SaveObject: true when objekt was null, so Save inserts instead of updating.
        /// </summary>
        private bool insert;
        /// <summary>
        /// True while neither a record nor a new entry is being edited, as at start and after a
        /// delete; BeforeChange then lets the user move on without a prompt.
        /// </summary>
        private bool empty = true;
        private BusyWindow busyWindow = new BusyWindow(false, false);
        /// <summary>
        /// Set when the worker finishes before the first storyboard, so StoryBoard_Completed plays
        /// the success step once it ends.
        /// </summary>
        private bool canRunUspjeh;
        // save001 i delete001 varijable se koriste samo u workeru, da bi se razdvojilo pozivanje asinhrone metode i boleanove vrijednosti za uspjeh
        private bool save001;
        private bool delete001;
        /// <summary>
        /// Grid source. Save inserts new records at index 0; deleted records are removed in
        /// StoryBoard2_Completed.
        /// </summary>
        private List<SmjerRobe> objekti = new List<SmjerRobe>();
        /// <summary>
        /// Values from before SaveObject overwrote the record; Save writes them back if an update
        /// throws.
        /// </summary>
        private string staraOznaka;
        private string stariNaziv;


        #region Konstruktor i load
        // KONSTRUKTOR - POCETAK
        public Roba001()
        {
            InitializeComponent();
            grid001.EqualWidth = false;
            grid001.SelectionChanged += grid001_SelectionChanged;
            // Preview handlers run before the grid changes selection, so BeforeChange can cancel
            // the click or key by marking it handled.
            grid001.PreviewKeyDown += new KeyEventHandler(grid001_PreviewKeyDown);
            grid001.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(grid001_PreviewMouseLeftButtonDown);

            btnPregled.IsEnabled = false;

            // Save and Delete stay disabled until a row is selected or New is pressed; the edit
            // panel stays hidden until then too.
            btnSave.IsEnabled = false;
            btnDelete.IsEnabled = false;

            gridNaziv.Visibility = Visibility.Hidden;

            bw.DoWork += bw_DoWork;
            bw.RunWorkerCompleted += bw01_RunWorkerCompleted;

            busyWindow.StoryBoard.Completed += StoryBoard_Completed;
            busyWindow.StoryBoard2.Completed += StoryBoard2_Completed;

            SetBusyWindowPosition();
        }// KONSTRUKTOR - KRAJ


        /// <summary>
        /// Returns whether the view may close. When Main.IsRadnik001(true) is false it allows
        /// closing without checking for unsaved edits.
        /// </summary>
        public bool Closing() // bool krozz Closing
        {
            if (!Main.IsRadnik001(true)) { return true; }

            SetBusyWindowPosition();
            bool canContinue = true;
            BeforeChange(false, null, ref canContinue);
            return canContinue;
        }// bool krozz Closing - KRAJ


        /// <summary>
        /// Binds only; objekti must already be filled by MyLoad or the grid shows the empty initial
        /// list.
        /// </summary>
        private void Roba001_Loaded(object sender, RoutedEventArgs e)
        {
            MyBind();
        }// Load - KRAJ
        #endregion Konstruktor i load

        public void SetBusyWindowPosition()//METODA ZA POMICANJE BUSYWINDOW-a
        {
            busyWindow.Left = 175;
            busyWindow.Top = 175;
        }// metoda ZA POMICANJE BUSYWINDOW-a - KRAJ


        #region Busywindow #### ANIMACIJE U BUSYWINDOWU KROZ WORKER i METODE POREDANE PO VAZNOSTI ####
        /// <summary>
        /// The success step needs both this storyboard and the worker to be done. Whichever
        /// finishes second calls Uspjeh, and this handler covers the case where the worker finished
        /// first.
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
        /// Runs after the success animation. It hides the busy window and updates the grid and
        /// buttons according to which operation succeeded.
        /// </summary>
        private void StoryBoard2_Completed(object sender, EventArgs e)
        {
            busyWindow.Visibility = Visibility.Collapsed;
            this.Cursor = Cursors.Arrow;
            empty = false;

            if (save)
            {
                EnableButtons();

                // A new record was added to objekti by Save. Resetting ItemsSource makes the grid
                // pick up the new row, and selecting it raises SelectionChanged, which reloads the
                // text boxes and sets objekt from the selection.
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
                    // An update changed the existing object's properties in place, so a refresh is
                    // enough.
                    grid001.Items.Refresh();
                }
            }
            else
                if (delete)
                {
                    // Back to the no-record state, so BeforeChange won't prompt while nothing is
                    // selected.
                    empty = true;
                    objekti.Remove(objekt);
                    grid001.Items.Refresh();
                    DisableButtons();
                    gridNaziv.Visibility = Visibility.Hidden;
                }
                else
                {
                    // Neither flag set: restore the button states captured before the operation.
                    SetEnabled();
                }
        }// Storyboard2.Completed - KRAJ

        /// <summary>
        /// Runs on the UI thread. A non-null Result is the error text from bw_DoWork; on that path
        /// the busy window is hidden and the success animation is not played.
        /// </summary>
        void bw01_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Arrow;

            if (e.Result != null)
            {
                this.Cursor = Cursors.Arrow;
                busyWindow.Visibility = Visibility.Collapsed;
                MessageBox.Show(e.Result.ToString(), "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);

                // ako storyboard1 nije zavrsen, to onda stopiraj storyboard1
                if (!busyWindow.Storyboard1End)
                {
                    // Stops the first animation if it is still running after the failure.
                    busyWindow.StoryBoard.Stop();
                }

                SetEnabled();


                return;
            }

            // The first storyboard has already ended, so play the success step now; otherwise
            // leave it to StoryBoard_Completed through canRunUspjeh.
            if (busyWindow.Storyboard1End)
            {
                canRunUspjeh = false;
                busyWindow.Uspjeh();
            }
            else
            {
                canRunUspjeh = true;
            }
        }// bw01_RunWorkerCompleted - KRAJ

        /// <summary>
        /// Runs on a worker thread and touches no controls; Save and Delete use objekt, which
        /// SaveObject filled on the UI thread beforehand.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            string result = string.Empty;

            // On failure the error text goes into Result and the save/delete flag stays false.
            if (save001)
            {
                if (Save(ref result))
                {
                    save = true;
                }
                else
                {
                    e.Result = result;
                    return;
                }
            }
            else
                if (delete001)
                {
                    if (Delete(ref result))
                    {
                        delete = true;
                    }
                    else
                    {
                        e.Result = result;
                        return;
                    }
                }
        }// Worker - KRAJ
        #endregion Busywindow #### ANIMACIJE U BUSYWINDOWU KROZ WORKER i METODE POREDANE PO VAZNOSTI ####




        #region EVENTI
        // PreviewKeyDown - POCETAK
        void grid001_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Every key in the grid goes through BeforeChange. Key events give no row index, so
            // with pending edits any key triggers the prompt.
            if (!Main.IsRadnik001(true)) { return; }

            bool canContinue = true;
            BeforeChange(true, e, ref canContinue);
            e.Handled = !canContinue;
        }// PreviewKeyDown - KRAJ


        // PreviewMouseLeftButtonDown - POCETAK
        void grid001_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!Main.IsRadnik001(true)) { return; }

            // The original source is usually an inner element of a cell, so the loop climbs the
            // visual tree to the cell or header.
            DependencyObject depObj = (DependencyObject)e.OriginalSource;

            // iteriram kroz cijeli "depObj" dok ne naðem DataGridCell control
            while ((depObj != null) && !(depObj is DataGridCell) && !(depObj is DataGridColumnHeader))
                depObj = System.Windows.Media.VisualTreeHelper.GetParent(depObj);


            // ovo je da mogu sortirat stupce. Ako ne napravim ovaj if, onda (kod sortiranja stupca) mi baca iznimku i program pukne
            if (depObj == null)
                return;

            // ovo je da mogu sortirat stupce
            if (depObj is DataGridColumnHeader)
            {
                // Header clicks skip the unsaved-changes check so sorting works without a prompt.
                e.Handled = false;
            }
            else
            {
                // Clicking a cell asks BeforeChange; a Cancel or a failed save marks the click
                // handled, so the selection does not move.
                bool canContinue = true;
                BeforeChange(true, e, ref canContinue);
                e.Handled = !canContinue;
            }
        }// PreviewMouseLeftButtonDown - KRAJ




        // SelectionChanged - POCETAK
        void grid001_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Null selection happens when New clears it or the source is reset; returning keeps
            // the text boxes as they are.
            if (grid001.SelectedItem == null)
                return;

            objekt = grid001.SelectedItem as SmjerRobe;
            EnableButtons();
            gridNaziv.Visibility = Visibility.Visible;

            txtOznaka.Text = objekt.Oznaka;
            txtNaziv.Text = objekt.Naziv;
        }// SelectionChanged - KRAJ
        #endregion EVENTI

        #region Metode
        // metoda BeforeChange - POCETAK
        public void BeforeChange(bool gridChange, EventArgs e, ref bool canContinue)
        {
            try
            {
                canContinue = false; // canContinue je false po defaultu, i mora se promijenit u true da bi se moglo izabrat drugi tip!
                // Row index of the clicked cell; it stays -1 for keyboard events and for null
                // arguments from New or Closing.
                int idx = -1;

                if (gridChange) // ako se radi o mijenjanju selekcije unutar grida!!!
                {
                    if (e is MouseEventArgs)
                    {

                        MouseEventArgs e01 = e as MouseEventArgs;

                        // A click can land on the cell's Border, whose content is either a
                        // ContentPresenter or a TextBlock; each path resolves the parent
                        // DataGridCell to get its row.
                        if (e01.OriginalSource != null && e01.OriginalSource is Border)
                        {
                            object c = ((e01.OriginalSource as Border).Child as ContentPresenter).Content;

                            if (c is ContentPresenter)
                            {
                                idx = grid001.GetRowIndex(((c as ContentPresenter).Parent as DataGridCell));
                            }
                            else
                            {
                                idx = grid001.GetRowIndex(((c as TextBlock).Parent as DataGridCell));
                            }


                        }
                        else
                            if (e01.OriginalSource != null && e01.OriginalSource is DataGridCell)
                            {
                                idx = grid001.GetRowIndex(e01.OriginalSource as DataGridCell);
                            }
                            else
                            {
                                idx = grid001.GetRowIndex(((e01.OriginalSource as FrameworkElement).Parent as DataGridCell));
                            }
                    }


                    // Clicking the row that is already selected changes nothing, so no prompt is
                    // needed.
                    if (e is MouseEventArgs && idx == grid001.SelectedIndex)
                    {
                        canContinue = true;
                        return;
                    }
                }



                // objekt null with empty false is a pending New entry, so the prompt is shown even
                // if the boxes are blank; for an existing record it is shown only when the text
                // differs.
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

                string str = string.Empty;

                if (objekt == null)
                {
                    str = "Smjer robe nije spremljen. Hoćete li spremiti novi smjer robe?";
                }
                else
                {
                    str = "Smjer robe je promijenjen. Hoćete li spremiti promjene?";
                }

                MessageBoxResult result = MessageBox.Show(str, "Dispozicija", MessageBoxButton.YesNoCancel, MessageBoxImage.Warning);

                // No drops the edits. For a grid click the target row is selected here directly.
                if (result == MessageBoxResult.No)
                {
                    canContinue = true;

                    if (gridChange && idx >= 0) // ako se radi o mijenjanju selekcije unutar grida!!!
                    {
                        grid001.SelectedIndex = idx;
                    }

                    return;
                }

                // Cancel keeps the current edit, and the caller blocks the click, key, New or
                // close.
                if (result == MessageBoxResult.Cancel)
                {
                    canContinue = false;
                    return;
                }

                // Yes runs a full save; canContinue is the save outcome, so a failed save keeps
                // the user on the current edit.
                canContinue = Save01();
            }
            catch (Exception b)
            {
                // An exception leaves canContinue false from its first assignment, so the action
                // is blocked.
                MessageBox.Show(b.Message);
            }
        }// metoda BeforeChange - KRAJ

        // metoda IsKompanijaChanged - POCETAK
        private bool IsKompanijaChanged()
        {
            // A null objekt counts as changed.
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
        }// metoda IsKompanijaChanged - KRAJ

        // metoda DisableButtons - POCETAK
        private void DisableButtons()
        {
            // State after a delete: only New is available.
            btnNew.IsEnabled = true;
            btnDelete.IsEnabled = false;
            btnSave.IsEnabled = false;
        }// metoda DisableButtons - KRAJ

        
        /// <summary>
        /// Fetches all records into objekti. On failure it returns false with the message in error
        /// and leaves the list unchanged.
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
            catch (Exception b)
            {
                error = b.Message;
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
        #endregion Metode


        #region Delete
        // delete - POCETAK
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            // Delete is only reachable while the button is enabled, which EnableButtons does after
            // a selection or save, so objekt is set here.
            if (!Main.IsRadnik01(true)) { return; }
            
            SetBusyWindowPosition();

            // Anything but Yes, including Cancel or closing the box, aborts.
            if (MessageBox.Show("Jeste li sigurni da hoćete izbrisati smjer robe " + objekt.Naziv + "?", "Dispozicija", MessageBoxButton.YesNoCancel, MessageBoxImage.Question) != MessageBoxResult.Yes)
            {
                return;
            }

            busyWindow.Visibility = Visibility.Visible;
            busyWindow.Text = "Brisanje smjera robe uspješno.";
            busyWindow.Text01 = "Brišem smjer robe...";

            // Snapshot before disabling, so SetEnabled can restore the state after a failure.
            GetEnabled();   //GETENABLED
            btnDelete.IsEnabled = false;
            this.Cursor = Cursors.Wait;
            save = false;
            delete = false;
            empty = false;

            // Tells the worker to run Delete instead of Save.
            save001 = false;
            delete001 = true;

            // BusyWindow poruka
            busyWindow.Begin();

            // The worker starts before ShowDialog because ShowDialog blocks this handler until the
            // busy window ends.
            bw.RunWorkerAsync();

            // pokazivanje dijaloga BusyWindow
            busyWindow.ShowDialog();
        }// delete - KRAJ



        // DELETE - POCETAK
        private bool Delete(ref string error)
        {
            // Runs on the worker thread; an exception becomes an error message from Pomocna.Error
            // instead of propagating.
            try
            {
                if (service.Delete(objekt.SmjerRobeId))
                {
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                error = PomocniLibrary.Pomocna.Error(e, "smjer robe", "");
                return false;
            }
        }// DELETE - KRAJ

        // DELETE01 - POCETAK
        private bool Delete01(ref string error)
        {
            try
            {
                if (service.Delete(objekt.SmjerRobeId))
                {
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                error = PomocniLibrary.Pomocna.Error(e, "smjer robe", "");
                return false;
            }
        }// DELETE01 - KRAJ
        #endregion Delete



        #region Spremi, GetEnabled, SetEnabled, Validacija
        /// <summary>
        /// Paired with SetEnabled around each save or delete.
        /// </summary>
        private void GetEnabled()
        {
            delete01 = btnDelete.IsEnabled;
            save01 = btnSave.IsEnabled;
        }// GETENABLED


        private void SetEnabled()
        {
            btnDelete.IsEnabled = delete01;
            btnSave.IsEnabled = save01;
        }// SETENABLED




        // Validacija - POCETAK
        private bool Validacija()
        {
            // Missing field names are appended, each followed by ", ".
            string poruka = "Potrebno je unijeti ";

            if (string.IsNullOrWhiteSpace(txtOznaka.Text))
            {
                poruka += "oznaku, ";
            }

            if (string.IsNullOrWhiteSpace(txtNaziv.Text))
            {
                poruka += "naziv, ";
            }


            // Text was added, so the trailing ", " is trimmed and a period added; with both boxes
            // blank the message becomes "Potrebno je unijeti oznaku, naziv."
            if (poruka != "Potrebno je unijeti ")
            {
                poruka = poruka.Remove(poruka.Length - 2, 2);
                MessageBox.Show(poruka + ".", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            return true;
        }// Validacija - KRAJ
        #endregion



        #region SAVE - TRUDILIŠTE
        // Save - POCETAK
        private bool Save(ref string error)
        {
            // Runs on the worker thread and uses only objekt, already filled by SaveObject, and
            // the insert flag.
            try
            {
                if (insert)
                {
                    int insertId = 0;
                    if (service.Insert(objekt, out insertId))
                    {
                        objekt.SmjerRobeId = insertId;
                        // The new record is put at the top of the list; the grid picks it up later
                        // in StoryBoard2_Completed.
                        objekti.Insert(0, objekt);
                    }
                    else
                    {
                        // Clearing objekt means the next save attempt is again an insert.
                        objekt = null;
                        return false;
                    }
                }
                else
                {
                    // The return value is not checked, so the update counts as successful unless
                    // it throws.
                    service.Update(objekt);
                }

                return true;
            }
            catch (Exception e)
            {
                // Rolls the in-memory state back so the list does not show values that were not
                // stored.
                if (insert)
                {
                    objekt = null;
                }
                else
                {
                    objekt.Oznaka = staraOznaka;
                    objekt.Naziv = stariNaziv;
                }

                error = PomocniLibrary.Pomocna.Error(e, "smjer robe", "");
                return false;
            }
        }// Save - KRAJ

        // SaveObject - POCETAK
        private void SaveObject()
        {
            // A null objekt here means a New entry, so a fresh instance is created and the save
            // will insert.
            if (objekt == null)
            {
                insert = true;
                objekt = new SmjerRobe();
            }
            else
            {
                insert = false;
            }

            // Keeps the old values for rollback in Save's catch block.
            staraOznaka = objekt.Oznaka;
            stariNaziv = objekt.Naziv;
            // Copies the text on the UI thread because the worker running Save cannot read WPF
            // controls.
            objekt.Oznaka = txtOznaka.Text;
            objekt.Naziv = txtNaziv.Text; 
        }// SaveObject - KRAJ


        // SAVE01
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true)) { return; }
            
            SetBusyWindowPosition();

            // The result is not needed here: failures are reported by Validacija or the worker.
            if (!Save01())
            {
                return;
            }
        }// SAVE01



        // Save01 - POCETAK
        private bool Save01()
        {
            // Validation failure stops before any state changes or the busy window.
            if (!Validacija())
            {
                return false;
            }

            busyWindow.Visibility = Visibility.Visible;
            busyWindow.Text = "Uspješno spremanje smjera robe.";
            busyWindow.Text01 = "Spremam smjer robe...";

            SaveObject();   //SAVE OBJECT

            // Snapshot button states so a failure can restore them.
            GetEnabled();   //GET ENABLED
            btnSave.IsEnabled = false;

            this.Cursor = Cursors.Wait;

            save = false;
            delete = false;
            empty = false;

            // Selects the Save branch in bw_DoWork.
            save001 = true;
            delete001 = false;

            // BusyWindow poruka

            busyWindow.Begin();

            bw.RunWorkerAsync();

            // pokazivanje dijaloga BusyWindow

            busyWindow.ShowDialog();

            // save is set only by the worker on success and was reset above, so BeforeChange gets
            // false for a failed or aborted save.
            return save;
        }// Save01 - KRAJ
        #endregion SAVE - TRUDILIŠTE


        #region NEW - TRUDILIŠTE
        // metoda EnableButtons - POCETAK
        private void EnableButtons()
        {
            // Used for an existing record: Save now updates, as the label set below shows.
            btnNew.IsEnabled = true;
            btnSave.IsEnabled = true;
            btnDelete.IsEnabled = true;

            btnSave.Content = "Spremi promjene";
        }// metoda EnableButtons - KRAJ


        // NEW - POCETAK
        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true)) { return; }

            bool canContinue = false;
            // New goes ahead only if BeforeChange allows it, after the user saves or discards the
            // current edit.
            BeforeChange(false, null, ref canContinue);

            if (canContinue)
            {
                empty = false;
                New();
            }


        }
        // NEW01
        private void New()
        {
            try
            {
                // A null objekt makes SaveObject create a record and Save insert it.
                objekt = null;

                btnNew.IsEnabled = false;
                btnSave.IsEnabled = true;
                btnDelete.IsEnabled = false;

                // This label marks insert mode; EnableButtons sets the update label back.
                btnSave.Content = "Spremi";

                ClearTextBoxes();

                // Clearing the selection raises SelectionChanged with null, which returns early,
                // so the cleared boxes stay empty.
                grid001.SelectedItem = null;
                gridNaziv.Visibility = Visibility.Visible;

                txtOznaka.Focus();
            }
            catch (Exception b)
            {
                MessageBox.Show("Došlo je do pogreške. Greška je:\r\n" + b.Message, "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }// NEW01


        // ClearTextBoxes - POCETAK
        private void ClearTextBoxes()
        {
            txtOznaka.Text = string.Empty;
            txtNaziv.Text = string.Empty;
        }// ClearTextBoxes - KRAJ
        #endregion NEW - TRUDILIŠTE
    }
}
