/*
 * Drives a WPF screen for listing and editing "predmet" records, each tied to an optional partner
 * company. MyLoad fetches the company and record lists through the services, and MyBind attaches
 * them to btnKompanija and grid001. Saves and deletes run on a BackgroundWorker while a modal
 * BusyWindow shows progress. The worker records the outcome in shared flags that the storyboard
 * completion handlers later read to refresh the grid and buttons. Before the user leaves an edited
 * record, BeforeChange checks for unsaved edits and offers to save them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using PomocniLibrary;
using Data01;
using System.Windows.Controls.Primitives;
using Xceed.Wpf.Toolkit;
using System.Data.Linq.SqlClient;
using MessageBox = Xceed.Wpf.Toolkit.MessageBox;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for Predmet01.xaml
    /// </summary>
    public partial class Predmet01 : UserControl, IWindow
    {
        /// <summary>
        /// The record being edited, or null while a new record is being entered; grid selection,
        /// saves and deletes all read and replace it.
        /// </summary>
        private Data01.vw_Predmet predmet;
        /// <summary>
        /// Copy of the record's values taken in SaveObject before an update, so Save can put them
        /// back if the service call throws.
        /// </summary>
        private Data01.vw_Predmet stari;
        /// <summary>
        /// Outcome flags set by the worker: true once Save or Delete succeeded. Save01 and
        /// btnDelete_Click reset them before each run, and StoryBoard2_Completed branches on them.
        /// </summary>
        bool save = false;
        bool delete = false;
        /// <summary>
        /// Button enabled states captured by GetEnabled before an operation, so SetEnabled can
        /// restore them when it fails.
        /// </summary>
        bool save01 = false;
        bool delete01 = false;
        /// <summary>
        /// True when the pending save is a new record, so Save calls Insert and the grid is
        /// rebound; false when it is an update.
        /// </summary>
        bool insert = false;
        /// <summary>
        /// Set when the worker finishes before the first storyboard has ended, so
        /// StoryBoard_Completed knows to call Uspjeh later.
        /// </summary>
        bool canRunUspjeh = false;
        /// <summary>
        /// Tell bw_DoWork which operation to run; exactly one is set true just before
        /// RunWorkerAsync.
        /// </summary>
        bool save001 = false;
        bool delete001 = false;

        public bool Binded
        {
            get;
            set;
        }

        /// <summary>
        /// Always lets the host close the screen; unsaved edits are not checked here.
        /// </summary>
        public bool Closing()
        {
            return true;
        }

        /// <summary>
        /// Shared by Save and Delete, which both run on the worker thread.
        /// </summary>
        Service01.PredmetService service = new Service01.PredmetService();
        BackgroundWorker bw = new BackgroundWorker();
        /// <summary>
        /// One busy window is created with the control and reused for every save and delete; only
        /// its texts change per operation.
        /// </summary>
        BusyWindow busyWindow = new BusyWindow(false, false);
        private List<vw_Partner> kompanije = new List<vw_Partner>();

        /// <summary>
        /// True when nothing is being edited, such as at start or after a delete. With predmet
        /// null, BeforeChange then allows moving on without asking to save.
        /// </summary>
        bool empty = true;

        private List<vw_Predmet> predmeti = new List<vw_Predmet>();

        /// <summary>
        /// Wires grid, worker and storyboard events once. Edit buttons start disabled and the edit
        /// panel stays hidden until a row is selected or New is used.
        /// </summary>
        public Predmet01()
        {
            InitializeComponent();
            grid001.EqualWidth = false;

            grid001.SelectionChanged += new SelectionChangedEventHandler(grid_SelectionChanged);
            grid001.PreviewKeyDown += new KeyEventHandler(grid001_PreviewKeyDown);
            grid001.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(grid001_PreviewMouseLeftButtonDown);
            btnPregled.IsEnabled = false;
            btnSave.IsEnabled = false;
            btnDelete.IsEnabled = false;
            gridNaziv.Visibility = Visibility.Collapsed;

            bw.DoWork += new System.ComponentModel.DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

            btnKompanija.MoveNext += new RoutedEventHandler(btnKompanija_MoveNext);
            busyWindow.StoryBoard.Completed += new EventHandler(StoryBoard_Completed);
            busyWindow.StoryBoard2.Completed += new EventHandler(StoryBoard2_Completed);
            busyWindow.Left = 185;
            busyWindow.Top = 175;
        }

        /// <summary>
        /// After a company is picked, focus moves on to the number field.
        /// </summary>
        void btnKompanija_MoveNext(object sender, RoutedEventArgs e)
        {
            txtBroj.Focus();
        }

        /// <summary>
        /// The worker and this storyboard can finish in either order. Uspjeh runs here only if the
        /// worker already succeeded; otherwise bw_RunWorkerCompleted calls it once the work is
        /// done.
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
        /// Applies a finished operation's result to the UI. A save enables the buttons and, for an
        /// insert, rebinds the grid so the new first item shows, is selected and scrolled into
        /// view. A delete removes the record from the list and hides the edit panel. If neither
        /// flag is set, the saved button states come back.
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
                    grid001.ItemsSource = null;
                    grid001.ItemsSource = predmeti;
                    grid001.Items.Refresh();
                    grid001.SelectedItem = predmet;
                    grid001.ScrollIntoView(predmet);
                }
                else
                    grid001.Items.Refresh();
            }
            else if (delete)
            {
                empty = true;
                predmeti.Remove(predmet);
                grid001.Items.Refresh();
                DisableButtons();
                gridNaziv.Visibility = Visibility.Collapsed;
            }
            else
            {
                SetEnabled();
            }

        }

        /// <summary>
        /// A non-null Result means the worker returned an error string. It is shown, the busy
        /// window is hidden, a still-running first storyboard is stopped and button states are
        /// restored.
        /// </summary>
        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
            if (e.Result != null)
            {
                this.Cursor = Cursors.Arrow;
                busyWindow.Visibility = Visibility.Hidden;
                MessageBox.Show(e.Result.ToString(), "Predmeti", MessageBoxButton.OK, MessageBoxImage.Error);
                if (busyWindow.Storyboard1End == false)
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
                    canRunUspjeh = true;
            }
        }

        /// <summary>
        /// Runs off the UI thread. On failure the error text goes to e.Result for
        /// bw_RunWorkerCompleted. On success save or delete is set, which Save01's return value and
        /// StoryBoard2_Completed rely on.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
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
        /// A key press can move the selection, so it is routed through BeforeChange. Handling the
        /// event blocks the key when the user cancels or the save fails.
        /// </summary>
        void grid001_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (!Main.IsRadnik001(false))
                return;
            bool canContinue = true;
            BeforeChange(true, e, ref canContinue);
            e.Handled = !canContinue;
        }

        /// <summary>
        /// Walks up the visual tree from the clicked element to a cell or column header. Header
        /// clicks pass through untouched, and clicks on neither are ignored; only cell clicks go
        /// through the unsaved-changes check.
        /// </summary>
        void grid001_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!Main.IsRadnik001(false))
                return;
            DependencyObject p = (DependencyObject)e.OriginalSource;

            while (p != null && !(p is DataGridCell || p is DataGridColumnHeader))
                p = System.Windows.Media.VisualTreeHelper.GetParent(p);

            if (p == null)
                return;

            if (p is DataGridColumnHeader)
            {
                e.Handled = false;
                return;
            }

            bool canContinue = true;
            BeforeChange(true, e, ref canContinue);
            e.Handled = !canContinue;
        }

        /// <summary>
        /// A null selection, as set by New, is ignored so the cleared entry fields stay as they
        /// are. Otherwise the edit fields are filled from the selected record. The close button
        /// caption is chosen from its status: an open record offers "Zatvori predmet", any other
        /// offers "Otvori predmet".
        /// </summary>
        void grid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (grid001.SelectedItem == null)
                return;
            predmet = grid001.SelectedItem as Data01.vw_Predmet;
            EnableButtons();
            gridNaziv.Visibility = Visibility.Visible;
            if (predmet.PartnerId != null)
                BindKompanija(predmet.PartnerId.Value, btnKompanija);
            else
                btnKompanija.Empty();
            txtStatus.Text = predmet.Status01;
            txtBroj.Text = predmet.Broj;
            txtOpis.Text = predmet.Opis;

            if (predmet.Status == (int)Main.StatusPredmeta.Otvoren)
            {
                btnClose.Content = "Zatvori predmet";
            }
            else
            {
                btnClose.Content = "Otvori predmet";
            }
        }

        /// <summary>
        /// Sets canContinue to say whether the pending action may go on. It is reset to false first
        /// and stays false on an exception, because each earlier true is followed by a return.
        /// </summary>
        public void BeforeChange(bool gridChange, EventArgs e, ref bool canContinue)
        {
            try
            {
                canContinue = false;
                int index = -1;
                if (gridChange)
                {
                    // Works out the clicked row index from the original source. A Border's child
                    // content is either a ContentPresenter or a TextBlock whose parent is the
                    // cell. For key presses index stays -1.
                    if (e is MouseEventArgs)
                    {
                        MouseEventArgs args = e as MouseEventArgs;
                        if (args.OriginalSource != null && args.OriginalSource is Border)
                        {
                            object content = ((ContentPresenter)((args.OriginalSource as Border).Child)).Content;
                            if (content is ContentPresenter)
                            {
                                index = grid001.GetRowIndex((DataGridCell)((content as ContentPresenter).Parent));
                            }
                            else
                                index = grid001.GetRowIndex((DataGridCell)(((TextBlock)content).Parent));
                        }
                        else if (args.OriginalSource != null && args.OriginalSource is DataGridCell)
                        {
                            index = grid001.GetRowIndex((args.OriginalSource) as DataGridCell);
                        }
                        else
                        {
                            index = grid001.GetRowIndex((DataGridCell)(((FrameworkElement)args.OriginalSource).Parent));

                        }
                    }

                    // Clicking the row that is already selected never needs a save prompt.
                    if (e is MouseEventArgs && index == grid001.SelectedIndex)
                    {
                        canContinue = true;
                        return;
                    }
                }

                // With no record loaded the prompt is needed only while a new record is being
                // entered (empty false). With a record loaded, it is needed only if
                // IsKompanijaChanged finds an edit.
                if (predmet == null)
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
                string text = string.Empty;
                if (predmet == null)
                    text = "Novi predmet nije spremljen. Hoćete li spremiti novi predmet?";
                else
                    text = "Predmet je promijenjen. Hoćete li spremiti promjene?";
                MessageBoxResult result = MessageBox.Show(text, "Predmeti", MessageBoxButton.YesNoCancel, MessageBoxImage.Warning);

                // No discards the edits. For grid changes the selection is set to the clicked
                // index; for a key press that index is -1, which clears the selection before the
                // key is handled.
                if (result == MessageBoxResult.No)
                {
                    canContinue = true;
                    if (gridChange)
                        grid001.SelectedIndex = index;
                    return;
                }
                else if (result == MessageBoxResult.Cancel)
                {
                    canContinue = false;
                    return;
                }
                // Yes saves first, and the action goes on only if Save01 reports success.
                canContinue = Save01();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reports whether the entry fields differ from the loaded record. It checks the partner
        /// first, then Broj, then Opis, and returns at the first difference. A null record always
        /// counts as changed.
        /// </summary>
        private bool IsKompanijaChanged()
        {
            if (predmet == null)
                return true;
            if (btnKompanija.SelectedItem != null)
            {
                // A selected company differs if its id is not the record's partner id. No
                // selection differs only if the record has a partner.
                if (predmet.PartnerId.ToInt() != btnKompanija.SelectedItem.PartnerId)
                {
                    return true;
                }
            }
            else
            {
                if (predmet.PartnerId != null)
                    return true;
            }

            if (!Pomocna.AreEqual(predmet.Broj, txtBroj.Text))
            {
                return true;
            }
            if (!Pomocna.AreEqual(predmet.Opis, txtOpis.Text))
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
        /// Does nothing once bound. Users with a PartnerId get only their own company and its
        /// records; other users get all companies and records.
        /// </summary>
        public bool MyLoad(ref string error)
        {
            if (Binded)
                return true;
            try
            {
                Service01.KompanijaService serviceKompanija = new Service01.KompanijaService();
                Service01.PredmetService servicePredmet = new Service01.PredmetService();
                if (Main.Korisnik.PartnerId != null)
                    kompanije = serviceKompanija.Get(Main.Korisnik.PartnerId.Value).ToList();
                else
                    kompanije = serviceKompanija.GetAll().ToList();

                // Sorts records by number. A Broj with any non-digit character matches the LIKE
                // pattern and sorts last as int.MaxValue; for example "12", "3" and "A1" come out
                // as 3, 12, A1.
                if (Main.Korisnik.PartnerId != null)
                    predmeti = servicePredmet.Get(Main.Korisnik.PartnerId.Value).OrderBy(x => SqlMethods.Like(x.Broj, ("%[^0-9]%")) ? int.MaxValue : Convert.ToInt32(x.Broj)).ToList();
                else
                    predmeti = servicePredmet.GetAll().OrderBy(x => SqlMethods.Like(x.Broj, ("%[^0-9]%")) ? int.MaxValue : Convert.ToInt32(x.Broj)).ToList();
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
            return true;
        }

        private void BindKompanija(int objektId, myKompanijaButton btnKompanija)
        {
            vw_Partner selected = kompanije.FirstOrDefault(n => n.PartnerId == objektId);
            btnKompanija.SelectedItem = selected;
        }

        /// <summary>
        /// Must follow MyLoad, since it binds whatever lists are loaded at that moment. Setting
        /// Binded makes later MyLoad and MyBind calls no-ops.
        /// </summary>
        public void MyBind()
        {
            if (Binded)
                return;
            btnKompanija.Source = kompanije;
            grid001.ItemsSource = predmeti;
            Binded = true;
        }

        /// <summary>
        /// Any answer but Yes, including Cancel, stops the delete.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(false))
                return;

            // Confirm Delete
            if (MessageBox.Show("Jeste li sigurni da hoćete izbrisati predmet " + predmet.Broj + ".", "Predmeti", MessageBoxButton.YesNoCancel, MessageBoxImage.Question) != MessageBoxResult.Yes)
                return;

            busyWindow.Visibility = Visibility.Visible;
            busyWindow.Text = "Brisanje predmeta uspješno.";
            busyWindow.Text01 = "Brišem predmet...";
            // Button states are captured before the delete button is disabled, so a failed delete
            // gets back the earlier states.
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
            // ShowDialog blocks here while the worker deletes; the storyboard handlers update the
            // grid afterwards.
            busyWindow.ShowDialog();
        }


        /// <summary>
        /// A false return from the service gives a failure with the error left empty; an exception
        /// fills error via Pomocna.Error.
        /// </summary>
        private bool Delete(ref string error)
        {
            try
            {
                if (service.Delete(predmet.PredmetId))
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                error = Pomocna.Error(ex, "predmet", string.Empty);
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
        /// Collects every missing required field into one message. For example, with both empty the
        /// text becomes "Potrebno je unijeti broj, opis". The trailing ", " is cut off and "."
        /// added. The return value is true only when nothing was added.
        /// </summary>
        private bool Validacija()
        {
            string error = "Potrebno je unijeti ";

            if (string.IsNullOrWhiteSpace(txtBroj.Text))
                error += "broj, ";
            if (string.IsNullOrWhiteSpace(txtOpis.Text))
                error += "opis, ";
            if (error != "Potrebno je unijeti ")
            {
                error = error.Remove(error.Length - 2, 2);
                MessageBox.Show(error + ".", "Predmeti", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs on the worker thread after SaveObject has already written the form values into
        /// predmet. On a failed insert predmet is set back to null so the form stays in new-record
        /// mode. On an update exception the fields are restored from stari.
        /// </summary>
        private bool Save(ref string error)
        {
            try
            {
                if (insert)
                {
                    int id = 0;
                    if (service.Insert(predmet, out id))
                    {
                        predmet.PredmetId = id;
                        // New records go to the top of the list, matching StoryBoard2_Completed,
                        // which then selects and scrolls to them.
                        predmeti.Insert(0, predmet);
                    }
                    else
                    {
                        predmet = null;
                        error = "Došlo je do pogreške prilikom spremanja predmeta.";
                        return false;
                    }
                }
                else
                    service.Update(predmet);
                return true;
            }
            catch (Exception ex)
            {
                if (insert)
                    predmet = null;
                else
                    Prepisi(stari, predmet);
                error = Pomocna.Error(ex, "predmet", string.Empty);
                return false;
            }
        }
        
        private void AfterSave()
        {
            if (insert)
            {
                grid001.ItemsSource = null;
                grid001.ItemsSource = predmeti;
                grid001.Items.Refresh();
                grid001.SelectedItem = predmet;
                grid001.ScrollIntoView(predmet);

            }
        }

        /// <summary>
        /// Copies the form into predmet, creating a new record when none is loaded and marking
        /// insert. Status is Otvoren only when txtStatus holds exactly the Otvoren name; any other
        /// text saves as Zatvoren.
        /// </summary>
        private void SaveObject()
        {
            if (predmet == null)
            {
                insert = true;
                predmet = new Data01.vw_Predmet();
            }
            else
            {
                insert = false;
                stari = new Data01.vw_Predmet();
                Prepisi(predmet, stari);
            }
            if (btnKompanija.SelectedItem != null)
            {
                predmet.PartnerId = btnKompanija.SelectedItem.PartnerId;
                predmet.PartnerNaziv = btnKompanija.SelectedItem.Naziv;
            }
            else
                predmet.PartnerId = null;

            predmet.Broj = txtBroj.Text;
            predmet.Opis = txtOpis.Text;
            if (txtStatus.Text == Main.StatusPredmeta.Otvoren.ToString())
            {
                predmet.Status = (int)Main.StatusPredmeta.Otvoren;
                predmet.Status01 = Main.StatusPredmeta.Otvoren.ToString();
            }
            else
            {
                predmet.Status = (int)Main.StatusPredmeta.Zatvoren;
                predmet.Status01 = Main.StatusPredmeta.Zatvoren.ToString();
            }
        }
        /// <summary>
        /// Copies six display and edit fields from iz to u. PredmetId is not among them, so
        /// restoring from stari keeps the record's id.
        /// </summary>
        private void Prepisi(Data01.vw_Predmet iz, Data01.vw_Predmet u)
        {
            u.PartnerId = iz.PartnerId;
            u.PartnerNaziv = iz.PartnerNaziv;
            u.Broj = iz.Broj;
            u.Opis = iz.Opis;
            u.Status = iz.Status;
            u.Status01 = iz.Status01;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(false))
                return;
            Save01();
        }

        /// <summary>
        /// Validates, loads the form into predmet and starts the worker. ShowDialog blocks until
        /// the busy window closes, and the worker sets save on success, so the return value is the
        /// save outcome. BeforeChange and btnClose_Click depend on it.
        /// </summary>
        private bool Save01()
        {
            if (!Validacija())
                return false;

            busyWindow.Visibility = Visibility.Visible;
            busyWindow.Text = "Uspješno spremanje predmeta.";
            busyWindow.Text01 = "Spremam predmet...";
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
            btnSave.Content = "Spremi promjene";
        }

        /// <summary>
        /// A new record is started only after any pending edits were saved or discarded.
        /// </summary>
        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(false))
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
        /// Puts the form into new-record mode: predmet becomes null, Save reads "Spremi", and
        /// status defaults to Otvoren. Users tied to a partner get the first loaded company
        /// preselected; if that list is empty, the indexing throws and the catch shows the error.
        /// </summary>
        private void New()
        {
            try
            {
                predmet = null;
                btnNew.IsEnabled = false;
                btnSave.IsEnabled = true;
                btnDelete.IsEnabled = false;
                btnSave.Content = "Spremi";
                ClearTextBoxes();
                gridNaziv.Visibility = Visibility.Visible;

                if (Main.Korisnik.PartnerId != null)
                {
                    btnKompanija.SelectedItem = kompanije[0];
                    txtBroj.Focus();
                }
                else
                {
                    btnKompanija.Empty();
                    btnKompanija.Focus();
                }

                grid001.SelectedItem = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Došlo je do pogreške. Greška je:\r\n" + ex.Message, "Predmeti", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void ClearTextBoxes()
        {
            txtStatus.Text = Main.StatusPredmeta.Otvoren.ToString();
            txtBroj.Text = string.Empty;
            txtOpis.Text = string.Empty;
        }

        /// <summary>
        /// Toggles the record between open and closed by changing txtStatus and saving through
        /// Save01. The current caption decides the direction.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsAdmin01())
                return;
            if (predmet == null)
            {
                MessageBox.Show("Morate prvo spremiti predmet.", "Predmeti", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            this.Cursor = Cursors.Wait;
            try
            {
                if (btnClose.Content.ToString() == "Zatvori predmet")
                {
                    // Only closing checks linked open dispositions. A positive count needs a Yes
                    // to go on, a negative count is reported as an error, and zero goes on
                    // directly.
                    int brojOtvorenihDispozicija = service.GetBrojOtvorenihDispozicija(predmet.PredmetId);
                    if (brojOtvorenihDispozicija > 0)
                    {
                        this.Cursor = Cursors.Arrow;
                        if (MessageBox.Show("Uz ovaj predmet su vezane otvorene dispozicije. Želite li ih zatvoriti?", "Predmeti", MessageBoxButton.YesNoCancel, MessageBoxImage.Warning) != MessageBoxResult.Yes)
                            return;
                    }
                    else if (brojOtvorenihDispozicija < 0)
                    {
                        this.Cursor = Cursors.Arrow;
                        MessageBox.Show("Došlo je do pogreške prilikom provjera broja nezatvorenih dispozicija.", "Predmeti", MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                    else
                        this.Cursor = Cursors.Arrow;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Arrow;

                MessageBox.Show("Došlo je do pogreške prilikom provjera broja nezatvorenih dispozicija. Greška je:\r\n" + ex.Message, "Predmeti", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            if (btnClose.Content.ToString() == "Zatvori predmet")
            {
                txtStatus.Text = Main.StatusPredmeta.Zatvoren.ToString();
            }
            else
            {
                txtStatus.Text = Main.StatusPredmeta.Otvoren.ToString();
            }
            // The caption flips only after a successful save. On failure txtStatus is reset to the
            // status the record had before the toggle.
            if (Save01())
            {
                if (btnClose.Content.ToString() == "Zatvori predmet")
                {
                    btnClose.Content = "Otvori predmet";
                }
                else
                {
                    btnClose.Content = "Zatvori predmet";
                }
            }
            else
            {
                if (btnClose.Content.ToString() == "Zatvori predmet")
                {
                    txtStatus.Text = Main.StatusPredmeta.Otvoren.ToString();
                }
                else
                {
                    txtStatus.Text = Main.StatusPredmeta.Zatvoren.ToString();
                }
            }
        }
    }
}
