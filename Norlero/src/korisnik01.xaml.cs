/*
 * Edits the user accounts held in the grid, together with each user's partner, partner group, role
 * and print rights. MyLoad fills the shared lists from the services and MyBind attaches them to
 * the controls, so MyLoad has to run first. Save and delete share one path: Save01 or
 * btnDelete_Click set the mode flags and snapshot the buttons, then start the BackgroundWorker and
 * show the busy window. bw_DoWork runs the service call and records success in save or delete. The
 * completion and storyboard handlers then either report the error or update the grid once the
 * animations finish. BeforeChange guards every change of the selected user against losing unsaved
 * edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Data01;
using Entities01;
using PomocniLibrary;
using Service01;
using Xceed.Wpf.Toolkit;
using Action = System.Action;
using MessageBox = Xceed.Wpf.Toolkit.MessageBox;
namespace Norlero
{
    public partial class Korisnik01 : UserControl, IWindow
    {
        /// <summary>
        /// Once true, MyLoad and MyBind both return at once, so the lists are loaded and bound only
        /// a single time.
        /// </summary>
        public bool Binded { get; set; }
      
        /// <summary>
        /// Returns true unconditionally, whatever the state of the form.
        /// </summary>
        public  bool Closing()
        {
            return true;
        }
        /// <summary>
        /// Supplies GetAll, Insert, Update, Delete and GeneratePassword for users.
        /// </summary>
        private MyMembership service = new MyMembership();
        private BackgroundWorker bw = new BackgroundWorker();
        private BusyWindow busyWindow = new BusyWindow(false, false);
        /// <summary>
        /// kompanije and gp are the lookup lists behind btnKompanija and btnGP; the Bind helpers
        /// search them by id.
        /// </summary>
        private List<vw_Partner> kompanije = new List<vw_Partner>();
        private List<GrupaPartnera> gp = new List<GrupaPartnera>();
        /// <summary>
        /// True while the form holds nothing that should trigger the unsaved-changes prompt when
        /// objekt is null. btnNew_Click and the save and delete paths set it to false, and a
        /// successful delete sets it back to true.
        /// </summary>
        bool empty = true;
        /// <summary>
        /// Grid source; a successful insert puts the new user at index 0, and a successful delete
        /// removes it.
        /// </summary>
        private List<vw_Korisnik> objekti = new List<vw_Korisnik>();
        private List<MyMembership.MyRoles> objekt01 = new List<MyMembership.MyRoles>();
       private KorisnikPrintService korisnikPrintService = new KorisnikPrintService();
        /// <summary>
        /// Local copy of the user-to-print links; the print toggles change it together with the
        /// service, so rebuilding the rights grid needs no reload.
        /// </summary>
        private List<KorisnikPrint> korisnikPrints = new List<KorisnikPrint>();
        private List<Print> prints = new List<Print>();
        /// <summary>
        /// The user being edited; null means the form holds a new, unsaved user.
        /// </summary>
        private Data01.vw_Korisnik objekt;
        /// <summary>
        /// save and delete are set by the worker only after the service call succeeds; the
        /// storyboard handler reads them to decide how to update the grid.
        /// </summary>
        private bool save;
        private bool delete;
        /// <summary>
        /// Button states captured by GetEnabled before an operation and restored by SetEnabled when
        /// it fails.
        /// </summary>
        private bool save01;
        private bool delete01;
        /// <summary>
        /// Set by SaveObject: true when objekt was null and a new entity was created, so Save
        /// inserts rather than updates.
        /// </summary>
        private bool insert;
        /// <summary>
        /// Records that the worker finished before the first storyboard did, so
        /// StoryBoard_Completed must start the success animation itself.
        /// </summary>
        private bool canRunUspjeh;
        /// <summary>
        /// Choose which operation bw_DoWork performs; exactly one of the two is set true before
        /// each RunWorkerAsync.
        /// </summary>
        private bool save001;
        private bool delete001;
        /// <summary>
        /// Whether the plain-text password box is currently shown instead of the masked one.
        /// </summary>
        private bool visible;

        /// <summary>
        /// Save, delete, preview and rights start disabled and the detail panel starts hidden; they
        /// become available only when a grid row is selected or New is used.
        /// </summary>
        public Korisnik01()
        {
            InitializeComponent();

            
            grid001.EqualWidth = true;
            grid001.SelectionChanged += grid_SelectionChanged;
            grid001.PreviewKeyDown += grid001_PreviewKeyDown;
            grid001.PreviewMouseLeftButtonDown += grid001_PreviewMouseLeftButtonDown;
            btnKompanija.MoveNext += btnKompanija_MoveNext;
            btnKompanija.SelectedItemChanged += btnKompanija_Change;
            btnPregled.IsEnabled = false;
            btnSave.IsEnabled = false;
            btnDelete.IsEnabled = false;
            btnView.Visibility = Visibility.Hidden;
            btnPravaKorisnika.IsEnabled = false;
            gridNaziv.Visibility = Visibility.Hidden;
          
           
            bw.DoWork += bw_DoWork;
            bw.RunWorkerCompleted += bw_RunWorkerCompleted;
            busyWindow.StoryBoard.Completed += StoryBoard_Completed;
            busyWindow.StoryBoard2.Completed += StoryBoard2_Completed;
            busyWindow.Left = 185;
            busyWindow.Top = 175;
            // Checked only for an admin who is not a company user.
            chPravaEnable.IsChecked = Main.IsAdmin && !Main.IsKompanija;
        }

        /// <summary>
        /// Moves focus to the label field once the partner picker signals it is done.
        /// </summary>
        void btnKompanija_MoveNext(object sender, RoutedEventArgs e)
        {
            txtOznaka.Focus();
        }

        /// <summary>
        /// A user tied to a partner cannot be a business-entity officer, so picking a partner
        /// clears and locks that checkbox; clearing the partner unlocks it again.
        /// </summary>
        void btnKompanija_Change(object sender, RoutedEventArgs e)
        {
            if (btnKompanija.SelectedItem == null)
            {
                chReferentPoslovnogSubjekta.IsEnabled = true;
                return;
            }
            else
            {
                chReferentPoslovnogSubjekta.IsChecked = false;
                chReferentPoslovnogSubjekta.IsEnabled = false;
                return;
            }

        }

        /// <summary>
        /// The first (working) animation has ended. If the worker has already succeeded, the
        /// success animation starts now. Otherwise the user name field is refreshed from objekt.
        /// </summary>
        void StoryBoard_Completed(object sender, EventArgs e)
        {
            busyWindow.Storyboard1End = true;
            if (canRunUspjeh)
            {
                canRunUspjeh = false;
                busyWindow.Uspjeh();
                return;
            }
            if (objekt != null)
            {
                txtKorisnickoIme.Text = objekt.UserName;
            }
        }
        /// <summary>
        /// The closing animation has ended, so the busy window is hidden and the grid is brought up
        /// to date for the operation that ran.
        /// </summary>
        void StoryBoard2_Completed(object sender, EventArgs e)
        {
            busyWindow.Visibility = Visibility.Collapsed;
            Cursor = Cursors.Arrow;
            empty = false;            
            if (save)
            {
                EnableButtons();
                // After an insert the list changed length, so ItemsSource is rebound and the new
                // user is selected and scrolled into view. Selecting it also runs
                // grid_SelectionChanged, which refills the form.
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
                    // An update changes the same object in place, so a refresh is enough.
                    grid001.Items.Refresh();
                }
                txtKorisnickoIme.Text = objekt.UserName;
            }
            else if (delete)
            {
                // After a delete the form is emptied and hidden, and only New stays enabled.
                empty = true;
                objekti.Remove(objekt);                
                grid001.Items.Refresh();
                DisableButtons();
                gridNaziv.Visibility = Visibility.Hidden;
            }
            else
            {
                // Neither flag is set, so nothing succeeded and the earlier button states are
                // restored.
                SetEnabled();
            }
        }

        /// <summary>
        /// Runs on the UI thread after bw_DoWork. A non-null Result is the error text from Save or
        /// Delete; null means success.
        /// </summary>
        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Cursor = Cursors.Arrow;
            if (e.Result != null)
            {
                Cursor = Cursors.Arrow;
                busyWindow.Visibility = Visibility.Collapsed;
                MessageBox.Show(e.Result.ToString(), "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);
                // The working animation is stopped only if it is still running, so its Completed
                // handler does not go on to start the success animation.
                if (!busyWindow.Storyboard1End)
                {
                    busyWindow.StoryBoard.Stop();
                }
                SetEnabled();
            }
            else
            {
                // The success animation may start only after the first storyboard ends. If that
                // has not happened yet, canRunUspjeh defers the start to StoryBoard_Completed.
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
        /// Runs on the worker thread. It touches no controls, only objekt, the service and the
        /// flags. It leaves Result null on success.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            string error = string.Empty;
            if (save001)
            {
               
                // On failure, save stays false, because Save01 and btnDelete_Click cleared it
                // before starting the worker, so Save01 returns false.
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
        /// Any key on the grid first goes through the unsaved-changes check. Marking the event
        /// handled blocks the key when the user cancels or the save fails. When
        /// Main.IsRadnik001(true) is false, the event passes through untouched.
        /// </summary>
        private void grid001_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (!Main.IsRadnik001(true))
            {
                return;
            }            
            bool canContinue = true;
            BeforeChange(true, e, ref canContinue);
            e.Handled = !canContinue;
        }

        /// <summary>
        /// Walks up the visual tree from the clicked element to the nearest cell or column header.
        /// Header clicks pass through without a prompt, and clicks outside any cell are ignored. A
        /// cell click is checked by BeforeChange and blocked if it returns false.
        /// </summary>
        void grid001_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!Main.IsRadnik001(true))
            {
                return;
            }
            DependencyObject dep = (DependencyObject)e.OriginalSource;
            while ((dep != null) && !(dep is DataGridCell) && !(dep is DataGridColumnHeader))
            {
                dep = VisualTreeHelper.GetParent(dep);
            }
            if (dep == null) return;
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
        /// Loads the selected user into the form. A null selection, as when New clears it, leaves
        /// the fields as they are.
        /// </summary>
        private void grid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (grid001.SelectedItem == null)
            {
                return;
            }
           
            objekt = grid001.SelectedItem as vw_Korisnik;
            EnableButtons();
            gridNaziv.Visibility = Visibility.Visible;

            // The officer flag is shown only for users without a partner and without a partner
            // group. Otherwise it is forced off and locked, matching what SaveObject stores.
            if (objekt.PartnerId != null || objekt.GrupaPlatiteljaId != null)
            {
                chReferentPoslovnogSubjekta.IsChecked = false;
                chReferentPoslovnogSubjekta.IsEnabled = false;
            }
            else
            {
                chReferentPoslovnogSubjekta.IsChecked = objekt.ReferentPoslovnogSubjekta;
                chReferentPoslovnogSubjekta.IsEnabled = true;
            }
            if (objekt.PartnerId != null)
            {
                BindKompanija(objekt.PartnerId.Value, btnKompanija);
            }
            else
            {
                btnKompanija.Empty();
            }
            if (objekt.GrupaPlatiteljaId != null)
            {
                BindGP(objekt.GrupaPlatiteljaId.Value, btnGP);
            }
            else
            {
                btnGP.Empty();
            }
            
            cmbPrava.Text = objekt.RoleName;            
            txtOznaka.Text = objekt.Oznaka;
            txtOIB.Text = objekt.OIB;
            txtIme.Text = objekt.Ime;
            txtPrezime.Text = objekt.Prezime;
            txtOpisFunkcije.Text = objekt.OpisFunkcije;
            txtPhone.Text = objekt.Phone;
            txtKorisnickoIme.Text = objekt.UserName;
            txtPassword.Text = objekt.Password;
            pbPassword.Password = objekt.Password;
            // Builds one row per print, with Pravo true when this user has a link to that print.
            // Example: prints A, B, C and a single link to B give rows A=false, B=true, C=false.
            List<KorisnikPrint> kp = korisnikPrints.Where(n => n.KorisnikId == objekt.KorisnikId).ToList();
            List<MyKorisnikPrint> print = new List<MyKorisnikPrint>();
            foreach (Print pr in prints)
            {
                KorisnikPrint match = kp.FirstOrDefault(n => n.PrintId == pr.PrintId);
                print.Add(new MyKorisnikPrint()
                {
                    KorisnikId = objekt.KorisnikId,
                    PrintId = pr.PrintId,
                    PrintNaziv = pr.Naziv,
                    Pravo = match != null
                });
            }
            // Setting the source to null first forces the grid to drop the previous user's rows
            // before the new list is shown.
            gridPrintPrava.ItemsSource = null;
            gridPrintPrava.ItemsSource = print;
            gridPrintPrava.Items.Refresh();
        }

        /// <summary>
        /// Decides whether the current edit may be left. canContinue is cleared first, so an
        /// exception leaves the change blocked. For mouse events it works out which row was
        /// clicked. A click on the row already selected, an empty new form, or an unchanged
        /// existing user passes at once; otherwise the user is asked whether to save.
        /// </summary>
        public void BeforeChange(bool gridChange, EventArgs e, ref bool canContinue)
        {
            try
            {
                canContinue = false;                
                int nextSelectedIndex = -1;
                if (gridChange)
                {
                    // The click may land on a cell's Border, on the cell itself, or on an inner
                    // element. Each case is traced to its DataGridCell to get the row index. Key
                    // events leave the index at -1.
                    if (e is MouseEventArgs)
                    {
                        MouseEventArgs e01 = e as MouseEventArgs;
                        if (e01.OriginalSource != null && e01.OriginalSource is Border)
                        {
                            object o = ((e01.OriginalSource as Border).Child as ContentPresenter).Content;
                            if (o is ContentPresenter)
                            {
                                nextSelectedIndex = grid001.GetRowIndex(((o as ContentPresenter).Parent as DataGridCell));
                            }
                            else
                            {
                                nextSelectedIndex = grid001.GetRowIndex(((o as TextBlock).Parent as DataGridCell));
                            }                            
                        }
                        else if (e01.OriginalSource != null && e01.OriginalSource is DataGridCell)
                        {
                            nextSelectedIndex = grid001.GetRowIndex(e01.OriginalSource as DataGridCell);
                        }
                        else
                        {
                            nextSelectedIndex = grid001.GetRowIndex(((FrameworkElement)e01.OriginalSource).Parent as DataGridCell);
                        }
                    }
                    // A click on the row already selected changes nothing, so no prompt is needed.
                    if (e is MouseEventArgs && nextSelectedIndex == grid001.SelectedIndex)
                    {
                        canContinue = true;
                        return;
                    }
                }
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
                // The wording depends on whether an existing user was edited or a new one was
                // never saved.
                string message = string.Empty;
                if (objekt == null)
                {
                    message = "Novi korisnik nije spremljen. Hoćete li spremiti novog korisnika?";
                }
                else
                {
                    message = "Korisnik je promijenjen. Hoćete li spremiti promjene?";
                }
                MessageBoxResult result = MessageBox.Show(message, "Dispozicija", MessageBoxButton.YesNoCancel, MessageBoxImage.Warning);
                if (result == MessageBoxResult.No)
                {
                    canContinue = true;
                    // Choosing No discards the edits and selects the clicked row directly.
                    // canContinue is also true, so the click itself is not blocked.
                    if (gridChange && nextSelectedIndex >= 0)
                    {
                        grid001.SelectedIndex = nextSelectedIndex;
                    }
                    return;
                }
                else if (result == MessageBoxResult.Cancel)
                {
                    // Cancel keeps the current user and blocks the key, click or New.
                    canContinue = false;
                    return;
                }
                // Yes saves through the normal save path, and the change goes ahead only if that
                // save succeeded.
                canContinue = Save01();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Compares the form with objekt and returns true at the first difference. A null objekt
        /// counts as changed. The partner is compared by id, and the text fields and role are
        /// compared with AreEqual.
        /// </summary>
        private bool IsKompanijaChanged()
        {
            if (objekt == null)
            {
                return true;
            }
            if (btnKompanija.SelectedItem == null)
            {
                if (objekt.PartnerId != null)
                {
                    return true;
                }
            }
            else
            {
                if (objekt.PartnerId.ToInt() != btnKompanija.SelectedItem.PartnerId)
                {
                    return true;
                }
            }            
            if (!objekt.Ime.AreEqual(txtIme.Text))
            {
                return true;
            }
            if (!objekt.OIB.AreEqual(txtOIB.Text))
            {
                return true;
            }
            if (!objekt.OpisFunkcije.AreEqual(txtOpisFunkcije.Text))
            {
                return true;
            }
            if (!objekt.Oznaka.AreEqual(txtOznaka.Text))
            {
                return true;
            }
            if (!objekt.Password.AreEqual(txtPassword.Text))
            {
                return true;
            }
            if (!objekt.Phone.AreEqual(txtPhone.Text))
            {
                return true;
            }
            if (!objekt.Prezime.AreEqual(txtPrezime.Text))
            {
                return true;
            }
            if (!objekt.RoleName.AreEqual(cmbPrava.Text))
            {
                return true;
            }
            if (!objekt.UserName.AreEqual(txtKorisnickoIme.Text))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The state after a delete: only New is available and the password toggle is hidden.
        /// </summary>
        private void DisableButtons() 
        {
            btnNew.IsEnabled = true;
            btnDelete.IsEnabled = false;
            btnSave.IsEnabled = false; 
            btnView.Visibility = Visibility.Hidden;
}

        /// <summary>
        /// Fetches partners, partner groups, users, user-print links and prints into the fields. It
        /// reports any exception through error with a fixed prefix and returns false.
        /// </summary>
        public bool MyLoad(ref string error)
        {
            if (Binded)
            {
                return true;
            }
            try
            {
                KompanijaService kompanijaService = new KompanijaService();
                GrupaPartneraService gp01 = new GrupaPartneraService();
                kompanije = kompanijaService.GetAll().ToList();
                gp = gp01.GetAll().ToList();
                objekti = service.GetAll();
                korisnikPrints = korisnikPrintService.GetAll().ToList();
                prints = korisnikPrintService.GetAllPrint().ToList();
            }
            catch (Exception ex)
            {
                error = "greškica8" + ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Selects the partner with the given id. FirstOrDefault yields null when the id is not in
        /// kompanije, which leaves the picker with no selection.
        /// </summary>
        private void BindKompanija(int objektId, myKompanijaButton btnKompanija)
        {
            vw_Partner bindSouce = kompanije.FirstOrDefault(n => n.PartnerId == objektId);
            btnKompanija.SelectedItem = bindSouce;
        }
        /// <summary>
        /// Looks up the partner group with the given id in gp and assigns it to btnGP.
        /// </summary>
        private void BindGP(int objektId, myKompanijaButton001 btnGp)
        {
            GrupaPartnera bindSouce = gp.FirstOrDefault(n => n.GrupaPartneraId == objektId);
            btnGP.SelectedItem = bindSouce;
        }
        /// <summary>
        /// Attaches the lists MyLoad filled to the pickers and the grid and fills the role list.
        /// The blank first entry lets a user have no role.
        /// </summary>
        public void MyBind()
        {
            if (Binded)
            {
                return;
            }
            btnKompanija.Source = kompanije;
            btnGP.Source = gp;
            grid001.ItemsSource = objekti;
            cmbPrava.Items.Add("");
            cmbPrava.Items.Add(Main.Admin);
            cmbPrava.Items.Add(Main.Radnik);
            cmbPrava.Items.Add(Main.ReadOnly);
            cmbPrava.SelectedIndex = 0;            
            Binded = true;
        }

        /// <summary>
        /// Confirms and then deletes the selected user on the worker. Any answer other than Yes,
        /// including Cancel, leaves everything unchanged.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsAdmin01())
            {
                return;
            }
            var result = MessageBox.Show("Jeste li sigurni da hoćete izbrisati korisnika " + objekt.UserName + ".", "Dispozicija", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }
            // The busy window shows Text01 while working and Text after success.
            busyWindow.Visibility = Visibility.Visible;
            busyWindow.Text = "Brisanje korisnika uspješno.";
            busyWindow.Text01 = "Brišem korisnika...";
            GetEnabled();
            btnDelete.IsEnabled = false;
            Cursor = Cursors.Wait;
            save = false;
            delete = false;
            empty = false;
            // Selects the delete branch in bw_DoWork. The outcome flags are cleared so that only
            // this run's result is read afterwards.
            save001 = false;
            delete001 = true;
            busyWindow.Begin();
            bw.RunWorkerAsync();
            // Modal, so this handler returns only after the busy window closes.
            busyWindow.ShowDialog();
        }

        /// <summary>
        /// Deletes by KorisnikId. Service failures come back through error, and exceptions are
        /// turned into a message by Pomocna.Error.
        /// </summary>
        private bool Delete(ref string error)
        {
            try
            {
                if (!service.Delete(objekt.KorisnikId, ref error))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                error = Pomocna.Error(ex, "korisnik");
                return false;
            }
        }

        /// <summary>
        /// Snapshot of the save and delete buttons, taken before an operation disables them.
        /// </summary>
        private void GetEnabled()
        {
            delete01 = btnDelete.IsEnabled;
            save01 = btnSave.IsEnabled;
        }

        /// <summary>
        /// Restores the snapshot; used when an operation fails or ends without success.
        /// </summary>
        private void SetEnabled()
        {
            btnDelete.IsEnabled = delete01;
            btnSave.IsEnabled = save01;
        }

        /// <summary>
        /// Collects every missing required field into one message and then checks the OIB format if
        /// one was entered. Example: with the first name and password empty, the text becomes
        /// "Potrebno je unijeti ime, lozinku, ". The last two characters are removed and a period
        /// is added.
        /// </summary>
        private bool Validacija()
        {
            string error = "Potrebno je unijeti ";
            if (string.IsNullOrWhiteSpace(txtIme.Text))
            {
                error += "ime, ";
            }
            if (string.IsNullOrWhiteSpace(txtPrezime.Text))
            {
                error += "prezime, ";
            }
            if (string.IsNullOrWhiteSpace(txtOznaka.Text))
            {
                error += "oznaku, ";
            }            
            if (string.IsNullOrWhiteSpace(txtKorisnickoIme.Text))
            {
                error += "korisničko ime, ";
            }
            if (string.IsNullOrWhiteSpace(txtPassword.Text))
            {
                error += "lozinku, ";
            }
            // The text grew only if at least one field was missing.
            if (error != "Potrebno je unijeti ")
            {
                error = error.Remove(error.Length - 2, 2);
                MessageBox.Show(error + ".", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            string error01 = string.Empty;
            // OIB is optional, and only a non-blank value is checked.
            if (!string.IsNullOrWhiteSpace(txtOIB.Text) && !Pomocna.CheckOIB(txtOIB.Text, ref error01))
            {
                MessageBox.Show(error01, "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs on the worker. A successful insert adds the new user at the top of objekti. A
        /// failed or throwing insert resets objekt to null, so the form still counts as a new user
        /// and the next save inserts again.
        /// </summary>
        private bool Save(ref string error)
        {
            try
            {
                bool result = false;
                if (insert)
                {
                    result = service.Insert(objekt, ref error);
                    if (result)
                    {
                        objekti.Insert(0, objekt);
                    }
                    else
                    {
                        objekt = null;
                    }
                }
                else
                {
                    result = service.Update(objekt, ref error);
                }
                return result;
            }
            catch (Exception ex)
            {
                if (insert)
                {
                    objekt = null;
                }
                error = Pomocna.Error(ex, "korisnik");
                return false;
            }
        }

        /// <summary>
        /// Copies the form into objekt, creating a new entity when there is none, and sets insert
        /// to match.
        /// </summary>
        private void SaveObject()
        {
            if (objekt == null)
            {
                insert = true;
                objekt = new Data01.vw_Korisnik();
            }
            else
            {
                insert = false;
            }
            // The officer flag is kept only when neither a partner nor a partner group is chosen;
            // otherwise it is stored as false.
            if (btnKompanija.SelectedItem == null && btnGP.SelectedItem == null)
            {
                objekt.ReferentPoslovnogSubjekta = chReferentPoslovnogSubjekta.IsChecked.Value;
            }
            else
            {
                objekt.ReferentPoslovnogSubjekta = false;
            }
            if (btnKompanija.SelectedItem != null)
            {
                objekt.PartnerId = btnKompanija.SelectedItem.PartnerId;
            }
            else
            {
                objekt.PartnerId = null;
            }
            if (btnGP.SelectedItem != null)
            {
                objekt.GrupaPlatiteljaId = btnGP.SelectedItem.GrupaPartneraId;
            }
            else
            {
                objekt.GrupaPlatiteljaId = null;
            }            
            objekt.Ime = txtIme.Text;
            objekt.OIB = txtOIB.Text;
            objekt.OpisFunkcije = txtOpisFunkcije.Text;
            objekt.Oznaka = txtOznaka.Text;
            objekt.Password = txtPassword.Text;
            objekt.Phone = txtPhone.Text;
            objekt.Prezime = txtPrezime.Text;
            objekt.RoleName = cmbPrava.Text;
            objekt.UserName = txtKorisnickoIme.Text;
          
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsAdmin01())
            {
                return;
            }
            Save01();
        }

        /// <summary>
        /// Validates the form, checks admin rights, copies the form into objekt and runs the save
        /// on the worker while the modal busy window is shown. It returns false on validation or
        /// rights failure without touching objekt.
        /// </summary>
        private bool Save01()
        {
            if (!Validacija())
            {
                return false;
            }
            if (!Main.IsAdmin01())
            {
                return false;
            }
            busyWindow.Visibility = Visibility.Visible;
            busyWindow.Text = "Uspješno spremanje korisnika.";
            busyWindow.Text01 = "Spremam korisnika...";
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
            // ShowDialog has returned by now, and save is true only if bw_DoWork completed the
            // service call successfully.
            return save;
        }

        /// <summary>
        /// The state for an existing user: all actions are enabled, and the save button reads as
        /// saving changes.
        /// </summary>
        private void EnableButtons() 
        {
            btnNew.IsEnabled = true;
            btnSave.IsEnabled = true;
            btnDelete.IsEnabled = true;
            btnView.Visibility = Visibility.Visible;
            btnSave.Content = "Spremi promjene";
        }

        /// <summary>
        /// Starts a new user only after BeforeChange has dealt with any pending edits. Passing
        /// false and null skips the row-index logic.
        /// </summary>
        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsAdmin01())
            {
                return;
            }
            bool canContinue = false;
            BeforeChange(false, null, ref canContinue);
            if (canContinue)
            {
                empty = false;
                New();
            }
        }

        /// <summary>
        /// Clears the form for a new user and fills it with a generated password. objekt becomes
        /// null so the next save inserts. Delete stays disabled until the user exists.
        /// </summary>
        private void New() 
        {
            try
            {
                objekt = null;
                btnNew.IsEnabled = false;
                btnSave.IsEnabled = true;
                btnDelete.IsEnabled = false;
                btnView.Visibility = Visibility.Visible;
                btnSave.Content = "Spremi";
                ClearTextBoxes();
                grid001.SelectedItem = null;
                gridPrintPrava.ItemsSource = null;
                gridNaziv.Visibility = Visibility.Visible;
                cmbPrava.Focus();
                // The masked box is set separately because only the visible box copies its value
                // to the other one.
                txtPassword.Text = service.GeneratePassword();
                pbPassword.Password = txtPassword.Text;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Došlo je do pogreške. Greška je:\r\n" + ex.Message, "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Resets every field, including both pickers, and unlocks the officer checkbox for a blank
        /// user.
        /// </summary>
        private void ClearTextBoxes()
        {
            cmbPrava.Text = string.Empty;
            btnKompanija.Empty();
            btnGP.Empty();
            chReferentPoslovnogSubjekta.IsChecked = false;
            chReferentPoslovnogSubjekta.IsEnabled = true;
            txtIme.Text = string.Empty;
            txtOIB.Text = string.Empty;
            txtOpisFunkcije.Text = string.Empty;
            txtOznaka.Text = string.Empty;
            txtPassword.Text = string.Empty;
            pbPassword.Password = string.Empty;
            txtPhone.Text = string.Empty;
            txtPrezime.Text = string.Empty;
            txtKorisnickoIme.Text = string.Empty;
        }

        /// <summary>
        /// txtPassword and pbPassword mirror each other. Only the box that is visible pushes its
        /// value to the hidden one, so the two handlers do not keep setting each other.
        /// </summary>
        private void txtPassword_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (txtPassword.Visibility == Visibility.Visible)
            {
                pbPassword.Password = txtPassword.Text;
            }
        }

        /// <summary>
        /// Switches between the plain and masked password box and updates the button text to match.
        /// </summary>
        private void btnView_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsAdmin01())
            {
                return;
            }
            visible = !visible;
            if (visible)
            {
                tbView.Text = "Sakrij\r\nlozinku";
                txtPassword.Visibility = Visibility.Visible;
                pbPassword.Visibility = Visibility.Collapsed;
            }
            else
            {
                tbView.Text = "Pokaži\r\nlozinku";
                txtPassword.Visibility = Visibility.Collapsed;
                pbPassword.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Sets the user name to the converted first name, a dot, and the converted last name. Any
        /// manual edit of the user name is replaced each time this runs.
        /// </summary>
        private void txtIme_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtKorisnickoIme.Text = Pomocna.ConvertCroatianChars(txtIme.Text) + "." + Pomocna.ConvertCroatianChars(txtPrezime.Text);
        }

        /// <summary>
        /// Copies the masked password into the plain box only while the masked box is the visible
        /// one.
        /// </summary>
        private void pbPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (pbPassword.Visibility == Visibility.Visible)
            {
                txtPassword.Text = pbPassword.Password;
            }
        }

        /// <summary>
        /// If the label is 11 characters long, the OIB is still empty and the label passes the OIB
        /// check, the label is copied into the OIB field. Exceptions are swallowed so typing is
        /// never interrupted.
        /// </summary>
        private void txtOznaka_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (txtOznaka.Text.Length == 11 && string.IsNullOrWhiteSpace(txtOIB.Text))
                {
                    string error = string.Empty;
                    bool result = Pomocna.CheckOIB(txtOznaka.Text, ref error);
                    if (result)
                    {
                        txtOIB.Text = txtOznaka.Text;
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Adds the print right through the service and then to the local cache. Changes made while
        /// the toggle has neither mouse capture nor keyboard focus are ignored.
        /// </summary>
        private void chPravo_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                ToggleSwitch.HorizontalToggleSwitch toggle = sender as ToggleSwitch.HorizontalToggleSwitch;
                // Skips changes the user did not make through this toggle.
                if (!toggle.IsMouseCaptureWithin && !toggle.IsKeyboardFocusWithin)
                {
                    return;
                }
                MyKorisnikPrint print = toggle.Tag as MyKorisnikPrint;
                korisnikPrintService.Add(print.KorisnikId, print.PrintId);
                korisnikPrints.Add(new KorisnikPrint()
                {
                    KorisnikId = print.KorisnikId,
                    PrintId = print.PrintId
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show("GREŠKICA2 : " + ex.Message);
            }
        }

        /// <summary>
        /// Removes the print right through the service and then from the local cache. A missing
        /// cache entry is tolerated.
        /// </summary>
        private void chPravo_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                ToggleSwitch.ToggleSwitchBase toggle = sender as ToggleSwitch.ToggleSwitchBase;
                MyKorisnikPrint print = toggle.Tag as MyKorisnikPrint;
                korisnikPrintService.Remove(print.KorisnikId, print.PrintId);
                KorisnikPrint match = korisnikPrints.FirstOrDefault(n => n.KorisnikId == print.KorisnikId && n.PrintId == print.PrintId);
                if (match != null)
                {
                    korisnikPrints.Remove(match);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("GREŠKICA: " + ex.Message);
            }
        }
    }
}
