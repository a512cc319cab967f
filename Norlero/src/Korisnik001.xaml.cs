/*
 * Changes the signed-in user's password: three text fields are validated, then
 * service.ChangePassword runs for Main.Korisnik on a BackgroundWorker while busyWindow is shown
 * modally. Save01 copies the field texts into objekt and objekt01 before starting the worker,
 * because the worker reads those fields and not the controls. Whichever finishes second, the
 * worker or busyWindow's first storyboard, calls busyWindow.Uspjeh; Storyboard1End and
 * canRunUspjeh carry that state between the two handlers. An error result hides busyWindow and
 * shows a message box instead.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Data01;
using System.ComponentModel;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for Korisnik001.xaml
    /// </summary>
    public partial class Korisnik001 : UserControl, IWindow
    {
        Service01.MyMembership service = new Service01.MyMembership();
        BackgroundWorker bw = new BackgroundWorker();
        /// <summary>
        /// Set to true only by bw_DoWork when Save succeeds; Save01 resets it and returns it.
        /// </summary>
        private bool save = false;
        /// <summary>
        /// True when the worker succeeded before the first storyboard ended, so
        /// StoryBoard_Completed must call Uspjeh later.
        /// </summary>
        private bool canRunUspjeh = false;
        BusyWindow busyWindow = new BusyWindow(false, false);
        /// <summary>
        /// Snapshots of txtObjekt and txtObjekt01 taken on the UI thread, since WPF controls can't
        /// be read from the worker thread.
        /// </summary>
        private string objekt;
        private string objekt01;

        public bool Binded
        {
            get;
            set;
        }

        /// <summary>
        /// Never blocks a change.
        /// </summary>
        public void BeforeChange(bool gridChange, EventArgs e, ref bool canContinue)
        {
            canContinue = true;
        }

        public bool Closing()
        {
            return true;
        }

        public Korisnik001()
        {
            InitializeComponent();
            btnSave.IsEnabled = true;
            gridNaziv.Visibility = Visibility.Visible;
            // Handlers are attached once here, so every save reuses the same worker and busy
            // window.
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            busyWindow.StoryBoard.Completed += new EventHandler(StoryBoard_Completed);
            busyWindow.StoryBoard2.Completed += new EventHandler(StoryBoard2_Completed);
            this.Loaded += new RoutedEventHandler(Korisnik001_Loaded);
            SetBusyWindowPosition();
        }

        private void Korisnik001_Loaded(object sender, RoutedEventArgs e)
        {
            txtObjekt.Focus();
        }

        public void SetBusyWindowPosition()
        {
            busyWindow.Left = 182;
            busyWindow.Top = 175;
        }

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
        /// Ends a run: hides busyWindow and re-enables saving.
        /// </summary>
        void StoryBoard2_Completed(object sender, EventArgs e)
        {
            busyWindow.Visibility = Visibility.Collapsed;
            this.Cursor = System.Windows.Input.Cursors.Arrow;
            btnSave.IsEnabled = true;
        }

        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = System.Windows.Input.Cursors.Arrow;

            // A non-null Result is the error text set by bw_DoWork.
            if (e.Result != null)
            {
                this.Cursor = System.Windows.Input.Cursors.Arrow;
                busyWindow.Visibility = Visibility.Collapsed;
                Xceed.Wpf.Toolkit.MessageBox.Show(e.Result.ToString(), "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);
                if (!busyWindow.Storyboard1End)
                {
                    busyWindow.StoryBoard.Stop();
                }
                btnSave.IsEnabled = true;
                return;
            }

            // If the storyboard already ended, Uspjeh runs now; otherwise StoryBoard_Completed
            // runs it, so it runs once either way.
            if (busyWindow.Storyboard1End)
            {
                canRunUspjeh = false;
                busyWindow.Uspjeh();
            }
            else
                canRunUspjeh = true;
        }

        /// <summary>
        /// Runs on the worker thread and leaves Result null on success.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            string error = string.Empty;
            if (!Save(ref error))
            {
                e.Result = error;
                return;
            }
            save = true;
        }

        public bool MyLoad(ref string error)
        {
            return true;
        }

        public void MyBind()
        {
            this.txtKorisnickoIme.Text = Main.Korisnik.UserName;
            Binded = true;
        }

        /// <summary>
        /// Lists every blank field in one message. For example, if the first and third are blank,
        /// the text ends with "postojeću lozinku, lozinku ponovo, "; the trailing ", " is removed
        /// and "." is added.
        /// </summary>
        private bool Validacija()
        {
            string poruka = "Potrebno je unijeti ";

            if (string.IsNullOrWhiteSpace(txtObjekt.Text))
            {
                poruka += "postojeću lozinku, ";
            }

            if (string.IsNullOrWhiteSpace(txtObjekt01.Text))
            {
                poruka += "lozinku, ";
            }

            if (string.IsNullOrWhiteSpace(txtObjekt001.Text))
            {
                poruka += "lozinku ponovo, ";
            }

            // The message differs from its prefix only if some field was appended.
            if (poruka != "Potrebno je unijeti ")
            {
                poruka = poruka.Remove(poruka.Length - 2, 2);
                Xceed.Wpf.Toolkit.MessageBox.Show(poruka + ".", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            // This exact comparison runs only once all three fields are non-blank.
            if (txtObjekt01.Text != txtObjekt001.Text)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show("Lozinka i lozinka ponovo moraju biti iste.", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            return true;
        }

        private bool Save(ref string error)
        {
            try
            {
                // Exceptions become error text, so bw_DoWork reports them through Result like a
                // failed call.
                return service.ChangePassword(Main.Korisnik, objekt, objekt01, ref error);
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        #region ButtonMethods

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            Save01();
        }

        private bool Save01()
        {
            if (!Validacija())
            {
                return false;
            }

            busyWindow.Visibility = Visibility.Visible;
            busyWindow.Text = "Uspješna promjena lozinke.";
            busyWindow.Text01 = "Mijenjam lozinku...";
            // Disabling the button keeps RunWorkerAsync from being called again while the worker
            // is busy.
            btnSave.IsEnabled = false;
            this.Cursor = System.Windows.Input.Cursors.Wait;
            save = false;
            // Must come before RunWorkerAsync, because the worker reads these fields.
            SaveObject();
            busyWindow.Begin();
            bw.RunWorkerAsync();
            // Completion and storyboard handlers still run on the UI thread while this dialog is
            // open.
            busyWindow.ShowDialog();
            return save;
        }

        private void SaveObject()
        {
            objekt = txtObjekt.Text;
            objekt01 = txtObjekt01.Text;
        }

        #endregion
    }
}
