/*
 * Lets the user browse, add, change and delete the attachments of one disposition: a grid shows
 * the vw_DispozicijaPrilog rows, and selecting a row copies its values into the edit controls.
 * Before the selection moves, a new item is started or the window closes, BeforeChange compares
 * the controls with the selected item and offers to save. Save and delete each run on a
 * BackgroundWorker while a modal BusyWindow plays two storyboards. Flags set before the run pick
 * the operation, the worker sets save or delete on success, and StoryBoard2_Completed updates the
 * grid from those flags. When the close flag is set, BeforeChange lets every change through
 * without asking, and saving and deleting are refused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Data01;
using Service01;
using PomocniLibrary;
using Xceed.Wpf.Toolkit;
using System.ComponentModel;
using ControlLibrary;

namespace Norlero
{
    public partial class Prilog001 : Window
    {
        /// <summary>
        /// Set by MyBind after the first binding, so a repeated Loaded event does not rebind the
        /// grid or relabel its columns.
        /// </summary>
        public bool Binded { get; set; }

        /// <summary>
        /// Disposition the attachments belong to; it is copied onto a new item just before the item
        /// is inserted.
        /// </summary>
        private int dispozicijaId;
        /// <summary>
        /// Document kind code. MyBind compares it with the first letter of Main.Vrsta member names
        /// to label, or hide, the Isprava check box and the first grid column.
        /// </summary>
        private string vrstaDokumenta;
        /// <summary>
        /// True when the disposition is closed: BeforeChange lets every change through without
        /// asking, and Validacija and btnDelete_Click refuse to save or delete.
        /// </summary>
        private bool close;
        
        PrilogService prilog_service = new PrilogService();
        PrilogService01 service = new PrilogService01();
        /// <summary>
        /// Item being edited. It is null while a new, not yet inserted item is entered, which makes
        /// SaveObject create one and Save insert it.
        /// </summary>
        private vw_DispozicijaPrilog objekt;

        /// <summary>
        /// Runs Save or Delete off the UI thread; bw_DoWork chooses between them by save001 and
        /// delete001.
        /// </summary>
        BackgroundWorker bw = new BackgroundWorker();
        BusyWindow busyWindow = new BusyWindow(false, false);

        /// <summary>
        /// The worker sets save and delete only on success, and StoryBoard2_Completed reads them.
        /// save01 and delete01 hold the button states captured by GetEnabled, so SetEnabled can
        /// restore them when the run fails.
        /// </summary>
        bool save, delete, save01, delete01;
        /// <summary>
        /// SaveObject sets insert to true when objekt was null. canRunUspjeh records that the
        /// worker succeeded before the first storyboard ended, so StoryBoard_Completed shows
        /// success later.
        /// </summary>
        bool insert, canRunUspjeh;
        /// <summary>
        /// save001 and delete001 are set on the UI thread before RunWorkerAsync and choose what
        /// bw_DoWork does.
        /// </summary>
        bool save001;
        bool delete001;
        /// <summary>
        /// True at start and after a delete, while no item is selected or started; BeforeChange
        /// then lets the change through without asking.
        /// </summary>
        bool empty = true;

        List<vw_DispozicijaPrilog> objekti = new List<vw_DispozicijaPrilog>();
        List<Prilog> objekti001 = new List<Prilog>();

        /// <summary>
        /// Takes the disposition id, the document kind, the attachment rows, the selectable Prilog
        /// list and the closed flag. The lists are kept by reference, so saves and deletes change
        /// the caller's list objects.
        /// </summary>
        public Prilog001(int dispozicijaId, string vrstaDokumenta,
                         List<vw_DispozicijaPrilog> objekti, List<Prilog> objekti001,
                         bool close)
        {
            InitializeComponent();

            this.close = close;

            grid001.EqualWidth = false;
            this.Closing += Prilog001_Closing;
            this.grid001.SelectionChanged += grid_SelectionChanged;
            this.grid001.PreviewKeyDown += grid001_PreviewKeyDown;
            this.grid001.PreviewMouseLeftButtonDown += grid001_PreviewMouseLeftButtonDown;
            btnPrilog.MoveNext += btnPrilog_MoveNext;

            // Save and Delete stay off until a row is selected or New is pressed.
            btnSave.IsEnabled = false;
            btnDelete.IsEnabled = false;

            this.gridNaziv.Visibility = Visibility.Hidden;
            bw.DoWork += bw_DoWork;
            bw.RunWorkerCompleted += bw_RunWorkerCompleted;
            // The first storyboard and the worker can finish in either order. StoryBoard_Completed
            // and bw_RunWorkerCompleted each check what the other has recorded, so that Uspjeh is
            // called from whichever finishes second.
            busyWindow.StoryBoard.Completed += StoryBoard_Completed;
            busyWindow.StoryBoard2.Completed += StoryBoard2_Completed;
            this.dispozicijaId = dispozicijaId;
            this.vrstaDokumenta = vrstaDokumenta;
            this.objekti = objekti;
            this.objekti001 = objekti001;
            this.Loaded += Prilog001_Loaded;
        }

        #region RadnjeKadJeFormaKreirana

        /// <summary>
        /// Asks about unsaved changes before closing; Cancel in the prompt, or a failed save, keeps
        /// the window open. It returns without asking when Main.IsRadnik001(false) is false.
        /// </summary>
        private void Prilog001_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!Main.IsRadnik001(false)) return;
            // Positions the busy window in case BeforeChange ends up saving.
            this.SetBusyWindowPosition();
            bool canContinue = true;
            BeforeChange(false, e, ref canContinue);
            e.Cancel = !canContinue;
        }

        private void Prilog001_Loaded(object sender, RoutedEventArgs e)
        {
            this.MyBind();
        }
        #endregion

        #region StoryBoard

        /// <summary>
        /// Marks the first storyboard as finished. If the worker has already succeeded
        /// (canRunUspjeh), success is shown here instead of in bw_RunWorkerCompleted.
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
        /// Applies the outcome the worker recorded. After a save the buttons go to edit mode, and
        /// for an insert the grid is rebound so the new row appears and is selected. After a delete
        /// the row leaves the list and the form is hidden. With neither flag set, the button states
        /// captured by GetEnabled come back.
        /// </summary>
        private void StoryBoard2_Completed(object sender, EventArgs e)
        {
            this.busyWindow.Visibility = Visibility.Collapsed;
            this.Cursor = Cursors.Arrow;
            empty = false;
            if (save)
            {
                this.EnableButtons();
                if (insert)
                {
                    // Setting ItemsSource to null before assigning the same list again makes the
                    // grid rebind to it, which picks up the item Save added.
                    this.grid001.ItemsSource = null;
                    this.grid001.ItemsSource = objekti;
                    this.grid001.Items.Refresh();
                    this.grid001.SelectedItem = objekt;
                    this.grid001.ScrollIntoView(objekt);
                }
                else
                {
                    this.grid001.Items.Refresh();
                }

            }
            else if (delete)
            {
                // empty goes back to true, so the next BeforeChange with no selection does not
                // prompt.
                empty = true;
                this.objekti.Remove(this.objekt);
                this.grid001.Items.Refresh();
                this.DisableButtons();
                this.gridNaziv.Visibility = Visibility.Hidden;
            }
            else
            {
                this.SetEnabled();
            }
        }

        /// <summary>
        /// e.Result holds error text only when Save or Delete failed. On failure the busy window is
        /// hidden, the message is shown, a still running first storyboard is stopped and the
        /// buttons are restored. On success Uspjeh runs now if the first storyboard has ended;
        /// otherwise StoryBoard_Completed runs it.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
            if (e.Result != null)
            {
                this.Cursor = Cursors.Arrow;
                this.busyWindow.Visibility = Visibility.Collapsed;
                Xceed.Wpf.Toolkit.MessageBox.Show(e.Result.ToString(), "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Hand);

                if (!this.busyWindow.Storyboard1End)
                {
                    this.busyWindow.StoryBoard.Stop();
                }

                this.SetEnabled();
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
        /// Runs on the worker thread and reports in two ways: on failure e.Result gets the error
        /// text, and on success the save or delete field is set for StoryBoard2_Completed and
        /// Save01 to read.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            string error = string.Empty;

            if (this.save001)
            {
                if (!this.Save(ref error))
                {
                    e.Result = error;
                }
                else
                {
                    this.save = true;
                }
            }
            else if (this.delete001)
            {
                if (!this.Delete(ref error))
                {
                    e.Result = error;
                }
                else
                {
                    delete = true;
                }
            }
        }

        #endregion

        #region NarigacijsaGrida

        /// <summary>
        /// Key presses in the grid pass through BeforeChange. When it refuses (Cancel, or a failed
        /// save), marking the event handled stops the key from acting on the grid.
        /// </summary>
        private void grid001_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (!Main.IsRadnik001(false)) return;
            bool goTo = true;
            BeforeChange(true, e, ref goTo);
            e.Handled = !goTo;
        }

        /// <summary>
        /// Walks up the visual tree from the click target to the enclosing cell or column header.
        /// Clicks outside both, and clicks on a header, are not guarded; a click on a cell is
        /// blocked when BeforeChange refuses.
        /// </summary>
        private void grid001_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (!Main.IsRadnik001(false)) return;
            DependencyObject parent = e.OriginalSource as DependencyObject;
            while (parent != null && !(parent is DataGridCell) && !(parent is System.Windows.Controls.Primitives.DataGridColumnHeader))
                parent = VisualTreeHelper.GetParent(parent);
            if (parent == null) return;
            if (parent is System.Windows.Controls.Primitives.DataGridColumnHeader)
            {
                e.Handled = false;
                return;
            }
            bool goTo = true;
            BeforeChange(true, e, ref goTo);
            e.Handled = !goTo;
        }

        /// <summary>
        /// When the attachment picker raises MoveNext, focus moves on to the description box.
        /// </summary>
        private void btnPrilog_MoveNext(object sender, RoutedEventArgs e)
        {
            this.txtOpis.Focus();
        }
        #endregion

        #region Metode

        /// <summary>
        /// Copies the selected row into the edit controls and shows them. A null selection, such as
        /// the one New sets, is ignored, so the cleared form stays empty. The picker gets the
        /// Prilog from objekti001 whose PrilogId matches the row, or null if none matches.
        /// </summary>
        private void grid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.grid001.SelectedItem == null) return;
            objekt = grid001.SelectedItem as vw_DispozicijaPrilog;
            this.EnableButtons();
            this.gridNaziv.Visibility = Visibility.Visible;
            Prilog posrednik = objekti001.Where(n => n.PrilogId == objekt.PrilogId).FirstOrDefault();
            this.chIsprava.IsChecked = objekt.Isprava;
            this.btnPrilog.SelectedItem = posrednik;
            this.txtOpis.Text = this.objekt.Opis;
            this.dateDatum.SelectedDate = this.objekt.Datum;
            this.txtIznos.Text = this.objekt.Iznos.ToString001();
            this.txtValuta.Text = this.objekt.Valuta;
        }

        /// <summary>
        /// Decides whether a pending action may go ahead and returns the answer through
        /// canContinue. It lets the action through when the disposition is closed, when a click
        /// hits the row already selected, when nothing is being edited, or when the controls still
        /// match objekt. Otherwise it asks Yes/No/Cancel: No discards the edits, Cancel blocks, and
        /// Yes continues only if Save01 saved.
        /// </summary>
        public void BeforeChange(bool gridChange, EventArgs e, ref bool canContinue)
        {
            try
            {
                if (close)
                {
                    canContinue = true;
                    return;
                }

                // From here on, an exception leaves canContinue false, so the action stays blocked
                // after the error is shown.
                canContinue = false;
                // Stays -1 for key presses, so answering No to a key press sets SelectedIndex to
                // -1, which clears the selection.
                int selectedIndex = -1;
                if (gridChange)
                {
                    // The click target may be the cell's border with a content presenter, a text
                    // block or a check box inside, the cell itself, or an element whose parent is
                    // the cell. Each branch goes from that target to the owning DataGridCell to
                    // get the row index.
                    if (e is MouseEventArgs)
                    {
                        MouseEventArgs me = e as MouseEventArgs;
                        if (me.OriginalSource != null && me.OriginalSource is System.Windows.Controls.Border)
                        {
                            object content = (((Border)me.OriginalSource).Child as ContentPresenter).Content;
                            if (content is ContentPresenter)
                            {
                                selectedIndex = grid001.GetRowIndex(((System.Windows.Controls.ContentPresenter)content).Parent as DataGridCell);
                            }
                            else if (content is System.Windows.Controls.TextBlock)
                            {
                                selectedIndex = grid001.GetRowIndex(((System.Windows.Controls.TextBlock)content).Parent as DataGridCell);
                            }
                            else if (content is System.Windows.Controls.CheckBox)
                            {
                                selectedIndex = grid001.GetRowIndex(((System.Windows.Controls.CheckBox)content).Parent as DataGridCell);
                            }
                        }
                        else if (me.OriginalSource != null && me.OriginalSource is System.Windows.Controls.DataGridCell)
                        {
                            selectedIndex = grid001.GetRowIndex(me.OriginalSource as DataGridCell);
                        }
                        else
                        {
                            selectedIndex = grid001.GetRowIndex(((FrameworkElement)me.OriginalSource).Parent as DataGridCell);
                        }
                    }
                    // Clicking the row that is already selected changes nothing, so there is no
                    // prompt.
                    if (e is MouseEventArgs && this.grid001.SelectedIndex == selectedIndex)
                    {
                        canContinue = true;
                        return;
                    }
                }

                // With no objekt, empty separates a form that was never started (no prompt) from a
                // new item being entered (prompt).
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

                string pom = string.Empty;
                if (objekt == null)
                {
                    pom = "Novi prilog nije spremljen. Hoćete li spremiti novi prilog?";
                }
                else
                {
                    pom = "Prilog je promijenjen. Hoćete li spremiti promjene?";
                }

                MessageBoxResult mbr = Xceed.Wpf.Toolkit.MessageBox.Show(pom, "Dispozicija", MessageBoxButton.YesNoCancel, MessageBoxImage.Exclamation);
                if (mbr == MessageBoxResult.No)
                {
                    canContinue = true;
                    if (gridChange)
                    {
                        // After No, the selection moves by index to the clicked row.
                        grid001.SelectedIndex = selectedIndex;
                    }
                }
                else if (mbr == MessageBoxResult.Cancel)
                {
                    canContinue = false;
                }
                else
                {
                    // Save01 blocks on the modal busy window and returns whether the worker saved.
                    canContinue = Save01();
                }
            }
            catch (Exception bc_ex)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show(bc_ex.Message);
            }
        }

        /// <summary>
        /// Returns true as soon as any control differs from objekt, and a missing picker selection
        /// counts as a change. Iznos is compared as text through ToString001, the same conversion
        /// grid_SelectionChanged uses to fill txtIznos, so an amount that was not edited matches.
        /// </summary>
        private bool IsKompanijaChanged()
        {
            if (objekt == null) return true;
            if (this.chIsprava.IsChecked != objekt.Isprava) return true;
            if (!Pomocna.AreEqual(objekt.Opis, txtOpis.Text)) return true;
            if (btnPrilog.SelectedItem == null) return true;
            if (this.btnPrilog.SelectedItem.PrilogId != objekt.PrilogId) return true;
            if (objekt.Datum != this.dateDatum.SelectedDate) return true;
            if (!Pomocna.AreEqual(objekt.Iznos.ToString001(), txtIznos.Text)) return true;
            if (!Pomocna.AreEqual(objekt.Valuta, this.txtValuta.Text)) return true;
            return false;
        }

        /// <summary>
        /// Used after a delete, so that only New stays available.
        /// </summary>
        private void DisableButtons()
        {
            this.btnNew.IsEnabled = true;
            this.btnDelete.IsEnabled = false;
            this.btnSave.IsEnabled = false;
        }

        public bool MyLoad(ref string error)
        {
            return true;
        }

        /// <summary>
        /// Labels the Isprava check box and the first grid column by document kind, or hides both
        /// for any other kind, then binds the rows and the picker list.
        /// </summary>
        public void MyBind()
        {
            if (this.Binded) return;

            if (this.vrstaDokumenta == Main.Vrsta.Ulazne.ToString().Substring(0, 1))
            {
                this.chIsprava.Content = "Isprava za unos robe";
                this.grid001.Columns[0].Header = "Isprava za unos robe";

            }
            else if (this.vrstaDokumenta == Main.Vrsta.Izlazne.ToString().Substring(0, 1))
            {
                this.chIsprava.Content = "Isprava za iznos robe";
                this.grid001.Columns[0].Header = "Isprava za iznos robe";

            }
            else
            {
                this.chIsprava.Visibility = Visibility.Collapsed;
                this.grid001.Columns[0].Visibility = Visibility.Collapsed;
            }

            this.grid001.ItemsSource = objekti;
            this.btnPrilog.Source = objekti001;

            this.Binded = true;
        }

        #endregion

        #region Button_Click_Metode

        /// <summary>
        /// Asks for confirmation, then runs Delete on the worker behind the modal busy window; only
        /// Yes goes on, and both No and Cancel abort. The message reads objekt.Naziv, so objekt
        /// must be set. The button is enabled by EnableButtons, which runs after a row is selected
        /// or saved.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(false)) return;
            if (close)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show("Ne možete mijenjati zatvorenu dispoziciju", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            this.SetBusyWindowPosition();
            if (Xceed.Wpf.Toolkit.MessageBox.Show("Jeste li sigurni da hoćete izbrisati prilog " + this.objekt.Naziv + " .", "Dispozicija", MessageBoxButton.YesNoCancel, MessageBoxImage.Question) != MessageBoxResult.Yes)
            {
                return;
            }
            this.busyWindow.Visibility = Visibility.Visible;
            this.busyWindow.Text = "Brisanje priloga uspješno.";
            this.busyWindow.Text01 = "Brišem prilog...";
            // Captures the button states so a failure can restore them, then disables Delete while
            // the run is in progress.
            this.GetEnabled();
            this.btnDelete.IsEnabled = false;
            this.Cursor = Cursors.Wait;
            this.save = false;
            this.delete = false;
            this.empty = false;

            this.save001 = false;
            this.delete001 = true;

            this.busyWindow.Begin();

            this.bw.RunWorkerAsync();
            // ShowDialog blocks here until the busy window closes.
            this.busyWindow.ShowDialog();
        }

        /// <summary>
        /// Deletes by DispozicijaPrilogId. An exception becomes error text. A false from the
        /// service returns false with error still empty; bw_DoWork stores that empty string, and
        /// because it is non-null, bw_RunWorkerCompleted takes the failure path.
        /// </summary>
        private bool Delete(ref string error)
        {
            try
            {
                if (this.service.Delete(this.objekt.DispozicijaPrilogId, Main.Korisnik.KorisnikId))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                error = Pomocna.Error(ex, "prilog", "");
                return false;
            }
        }

        private void GetEnabled()
        {
            this.delete01 = this.btnDelete.IsEnabled;
            this.save01 = this.btnSave.IsEnabled;
        }

        private void SetEnabled()
        {
            btnDelete.IsEnabled = delete01;
            btnSave.IsEnabled = save01;
        }

        /// <summary>
        /// Refuses when the disposition is closed, then requires a picker selection, a description
        /// and a date, and lists every missing one in a single message. For example, a missing
        /// picker and date give "Potrebno je unijeti oznaku, datum, "; removing the last two
        /// characters and adding a period gives "Potrebno je unijeti oznaku, datum.".
        /// </summary>
        private bool Validacija()
        {
            if (this.close)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show("Ne možete mijenjati zatvorenu dispoziciju", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            string pom = "Potrebno je unijeti ";

            if (btnPrilog.SelectedItem == null)
            {
                pom += "oznaku, ";
            }

            if (String.IsNullOrWhiteSpace(txtOpis.Text))
            {
                pom += "opis, ";
            }

            if (!this.dateDatum.SelectedDate.HasValue)
            {
                pom += "datum, ";
            }

            // Each missing field extends the prefix, so any difference from the bare prefix means
            // something is missing.
            if (pom != "Potrebno je unijeti ")
            {
                pom = pom.Remove(pom.Length - 2, 2);
                Xceed.Wpf.Toolkit.MessageBox.Show(pom + ".", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs on the worker thread, with objekt already filled by SaveObject. An insert gets the
        /// new id back through the out parameter. The local save hides the field of the same name;
        /// bw_DoWork sets that field from this method's return value.
        /// </summary>
        private bool Save(ref string error)
        {
            try
            {
                bool save = false;

                if (this.insert)
                {
                    int prilogId = 0;
                    this.objekt.DispozicijaId = this.dispozicijaId;
                    save = service.Insert(this.objekt, out prilogId, Main.Korisnik.KorisnikId);

                    int count = this.objekti.Count;

                    if (save)
                    {
                        this.objekt.DispozicijaPrilogId = prilogId;
                        // When the list was empty before this insert, the first attachment becomes
                        // the Isprava one. Update then writes this flag after the insert; its
                        // return value does not affect the result.
                        if (count == 0)
                        {
                            this.objekt.Isprava = true;
                        }

                        this.service.Update(this.objekt, Main.Korisnik.KorisnikId);
                        this.objekti.Add(this.objekt);
                    }
                    else
                    {
                        this.objekt = null;
                    }
                }
                else
                {
                    save = service.Update(this.objekt, Main.Korisnik.KorisnikId);
                }

                // Keeps Isprava on one item in the local list: saving an item with Isprava set
                // clears it on every other row.
                if (save && this.objekt.Isprava)
                {
                    foreach (var item in objekti)
                    {
                        if (item.DispozicijaPrilogId != objekt.DispozicijaPrilogId)
                        {
                            item.Isprava = false;
                        }
                    }
                }

                // Returns false with an error message when Insert or Update reported false. On a
                // failed insert objekt is set to null, so the check above tests save first.
                if (!save)
                {
                    error = "Spremanje priloga nije uspjelo.";
                }
                return save;
            }
            catch (Exception e1)
            {
                // A failed insert drops the new object, so the next save makes SaveObject start a
                // fresh insert.
                if (this.insert)
                {
                    this.objekt = null;
                }

                error = Pomocna.Error(e1, "prilog", "");
                return false;
            }
        }

        private void AfterSave()
        {
            if (insert)
            {
                this.grid001.ItemsSource = null;
                this.grid001.ItemsSource = objekti;
                this.grid001.Items.Refresh();
                this.grid001.SelectedItem = objekt;
                this.grid001.ScrollIntoView(objekt);
            }
            else
            {
                this.grid001.Items.Refresh();
            }
        }

        /// <summary>
        /// Fills objekt from the controls on the UI thread before the worker starts, and creates a
        /// new item, setting insert, when nothing is selected. Reading the picker and casting
        /// SelectedDate rely on Validacija having required a picker selection and a date.
        /// </summary>
        private void SaveObject()
        {
            if (objekt == null)
            {
                this.insert = true;
                this.objekt = new vw_DispozicijaPrilog();
            }
            else
            {
                this.insert = false;
            }

            this.objekt.Isprava = (bool)this.chIsprava.IsChecked;
            this.objekt.PrilogId = this.btnPrilog.SelectedItem.PrilogId;
            this.objekt.Oznaka = this.btnPrilog.SelectedItem.Oznaka;
            this.objekt.Naziv = this.btnPrilog.SelectedItem.Naziv;
            this.objekt.Opis = txtOpis.Text;
            this.objekt.Datum = (DateTime)this.dateDatum.SelectedDate;
            this.objekt.Iznos = this.txtIznos.Text.ToNullableDecimal();
            this.objekt.Valuta = this.txtValuta.Text.EmptyToNull();
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(false)) return;
            this.SetBusyWindowPosition();
            this.Save01();
        }

        /// <summary>
        /// Places the busy window 100 units right of and below this window's top-left corner; it is
        /// called before the busy window is shown.
        /// </summary>
        public void SetBusyWindowPosition()
        {
            this.busyWindow.Left = this.Left+100;
            this.busyWindow.Top = this.Top+100;
        }

        /// <summary>
        /// Validates, copies the controls into objekt, and runs Save on the worker behind the modal
        /// busy window. The save field is reset before the run and read after ShowDialog returns,
        /// so the result is true only if the worker saved, and BeforeChange continues only then.
        /// </summary>
        private bool Save01()
        {
            if (this.Validacija() == false) return false;
            this.busyWindow.Visibility = Visibility.Visible;
            this.busyWindow.Text = "Uspješno spremanje priloga.";
            this.busyWindow.Text01 = "Spremam prilog...";
            this.SaveObject();
            this.GetEnabled();
            this.btnSave.IsEnabled = false;
            this.Cursor = Cursors.Wait;
            this.save = false;
            this.delete = false;
            this.empty = false;

            this.save001 = true;
            this.delete001 = false;
            this.busyWindow.Begin();

            this.bw.RunWorkerAsync();
            this.busyWindow.ShowDialog();
            return this.save;
        }

        /// <summary>
        /// Edit mode for a selected or saved item: all three buttons are on, and the Save text
        /// switches from the new-item wording.
        /// </summary>
        private void EnableButtons()
        {
            this.btnNew.IsEnabled = true;
            this.btnSave.IsEnabled = true;
            this.btnDelete.IsEnabled = true;
            this.btnSave.Content = "Spremi promjene";
        }

        /// <summary>
        /// Starting a new item first runs the unsaved-changes guard. empty is cleared so that
        /// leaving the blank form later prompts to save it.
        /// </summary>
        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(false)) return;
            bool canContinue = false;
            // Passing null for the event arguments works because gridChange is false, and the
            // arguments are read only for grid input.
            this.BeforeChange(false, null, ref canContinue);

            if (canContinue)
            {
                this.empty = false;
                this.New();
            }
        }

        /// <summary>
        /// Clears objekt and the controls so the next save inserts. New stays disabled until
        /// EnableButtons or DisableButtons turns it back on.
        /// </summary>
        private void New()
        {
            try
            {
                this.objekt = null;
                this.btnNew.IsEnabled = false;
                this.btnSave.IsEnabled = true;
                this.btnDelete.IsEnabled = false;
                this.btnSave.Content = "Spremi";
                this.ClearTextBoxes();
                // Any SelectionChanged this raises is ignored by grid_SelectionChanged, because
                // the selected item is null.
                this.grid001.SelectedItem = null;
                this.gridNaziv.Visibility = Visibility.Visible;
                this.btnPrilog.Focus();
            }
            catch (Exception ex)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show("Došlo je do pogreške. Greška je:\r\n" + ex.Message, "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        private void ClearTextBoxes()
        {
            this.chIsprava.IsChecked = false;
            this.btnPrilog.SelectedItem = null;
            this.txtOpis.Text = string.Empty;
            this.dateDatum.SelectedDate = null;
            this.txtIznos.Text = string.Empty;
            this.txtValuta.Text = string.Empty;
        }

        /// <summary>
        /// Closing raises Prilog001_Closing, where the unsaved-changes guard may cancel the close.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
