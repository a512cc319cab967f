/*
 * Edits a disposition's two comment texts in a small window and saves them in the background. When
 * the window loads, the record's Komentar1 and Komentar2 are copied into two text boxes. Save01
 * runs on a Save click, or on Yes when closing with unsaved edits. It writes the boxes into the
 * record, starts a BackgroundWorker that calls KomentarService.Update, and holds the busy window
 * modally. The worker result and the busy window's two storyboards share the Storyboard1End and
 * canRunUspjeh flags, so the success animation starts only after both have finished. The save flag
 * decides whether the window then closes.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Data01;
using PomocniLibrary;
using Service01;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for Komentar01.xaml
    /// </summary>
    public partial class Komentar01 : Window
    {
        // klase
        Data01.vw_Dispozicija myObjekt;
        /// <summary>
        /// Set by MyBind so the text boxes are filled from the record only once; later calls leave
        /// user edits in place.
        /// </summary>
        public Boolean Binded{get;set;}
        /// <summary>
        /// Refuses with a warning when the disposition was opened as closed; Save01 checks this
        /// before changing anything.
        /// </summary>
        private Boolean Validacija()
        {
            if(close)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show("Ne možete mijenjati zatvorenu dispoziciju", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }
            return true;
        }
        KomentarService service = new KomentarService();
        BackgroundWorker bw = new BackgroundWorker();
        BusyWindow busyWindow = new BusyWindow(false,false);
        Boolean close;
        Boolean closing;
        private Data01.vw_Komentar objekt;
        /// <summary>
        /// The record takes the disposition's id here, so Save sees 0 only when the disposition's
        /// own id is 0. The worker and storyboard handlers are wired before any save can start.
        /// </summary>
        public Komentar01(Data01.vw_Dispozicija myObjekt, Data01.vw_Komentar objekt, Boolean  close)
        {
            InitializeComponent();
            this.close = close;
            this.myObjekt = myObjekt;
            objekt.DispozicijaId = myObjekt.DispozicijaId;
            this.Closing += Komentar01_Closing;
            btnSave.IsEnabled = true;
            bw.DoWork += bw_DoWork;
            bw.RunWorkerCompleted += bw_RunWorkerCompleted;
            busyWindow.StoryBoard.Completed += StoryBoard_Completed;
            busyWindow.StoryBoard2.Completed += StoryBoard2_Completed;
            this.objekt = objekt;
            this.Loaded += Komentar01_Loaded;
        }
        void Komentar01_Closing(object sender, CancelEventArgs e)
        {
            // When this check returns false the handler returns with Cancel untouched, so the
            // window closes without the unsaved-changes prompt.
            if(!Main.IsRadnik001(false))
            {
                return;
            }
            SetBusyWindowPosition();
            Boolean canContinue = true;
            this.BeforeChange(false, e, ref canContinue);
            // Holds whether this close was allowed; StoryBoard2_Completed calls Close only while
            // this is false.
            closing = canContinue;
            e.Cancel = !canContinue;
        }
        void Komentar01_Loaded(object sender, RoutedEventArgs e)
        {
            MyBind();
            txtObjekt1.Focus();
        }
        Boolean canRunUspjeh;
        /// <summary>
        /// Whichever finishes second, this storyboard or a successful worker, starts Uspjeh; the
        /// flag is cleared so Uspjeh runs once.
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
        Boolean save;
        void StoryBoard2_Completed(object sender, EventArgs e)
        {
            busyWindow.Visibility = Visibility.Hidden;
            this.Cursor = Cursors.Arrow;
            this.btnSave.IsEnabled = true;
            if(save && !closing)
            {
                try
                {
                    Close();
                }
                catch  { }
            }
        }
        /// <summary>
        /// On failure e.Result holds the error text: the busy window is hidden, the message shown,
        /// the first storyboard stopped if still running, and Save re-enabled. On success Uspjeh
        /// starts now if the first storyboard has ended, otherwise canRunUspjeh defers it to
        /// StoryBoard_Completed.
        /// </summary>
        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
            if (e.Result != null)
            {
                this.Cursor = Cursors.Arrow;
                busyWindow.Visibility = Visibility.Hidden;
                Xceed.Wpf.Toolkit.MessageBox.Show(e.Result.ToString(), "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            else
            {
                if(busyWindow.Storyboard1End)
                {
                    canRunUspjeh = false;
                    busyWindow.Uspjeh();
                }
                else
                {
                    canRunUspjeh = true;
                }
            }
            if (e.Result != null)
            {
                if (!busyWindow.Storyboard1End)
                {
                    busyWindow.StoryBoard.Stop();
                }
                btnSave.IsEnabled = true;
            }
        }
        /// <summary>
        /// Runs on the worker thread; a failed Save sends its message out through e.Result, and
        /// save is set only on success.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            String error = String.Empty;
              if (!Save(ref error))
                {
                    e.Result = error;
                    return;
                }
            save = true;
        }
        /// <summary>
        /// A closed disposition or unchanged texts let the close go ahead at once; otherwise Yes
        /// closes only if Save01 succeeds, No discards the edits, and Cancel stays open.
        /// canContinue is false before the prompt, so an exception while checking or saving shows
        /// its message and keeps the window open.
        /// </summary>
        public void BeforeChange(Boolean gridChange, EventArgs e, ref Boolean canContinue)
        {
            try
            {
                if (close)
                {
                    canContinue = true;
                    return;
                }
                canContinue = false;
                // ako nije changed vrati se
                if (!IsKompanijaChanged())
                {
                    canContinue = true;
                    return;
                }
                String error = String.Empty;
                    MessageBoxResult dr = Xceed.Wpf.Toolkit.MessageBox.Show("Komentari su promijenjeni. Hoćete li spremiti promjene?", "Dispozicija", MessageBoxButton.YesNoCancel, MessageBoxImage.Exclamation);
                    if (dr == MessageBoxResult.No)
                    {
                        canContinue = true;
                        return;
                    }
                    else if (dr == MessageBoxResult.Cancel)
                    {
                        canContinue = false;
                        return;
                    }
                    canContinue = Save01();
            }
            catch (Exception ex)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Compares the stored texts with the text boxes through Pomocna.AreEqual; a missing record
        /// counts as changed.
        /// </summary>
        Boolean IsKompanijaChanged()
        {
            if (objekt == null)
            {
                return true;
            }
            if (!Pomocna.AreEqual(objekt.Komentar1, txtObjekt1.Text))
            {
                return true;
            }
            if (!Pomocna.AreEqual(objekt.Komentar2, txtObjekt2.Text))
            {
                return true;
            }
            return false;
        }
        public Boolean MyLoad(ref String error)
        {
            return true;
        }
        public void MyBind()
        {
            if (Binded)
            {
                return;
            }
            // BIND-anje svih objekata
            txtObjekt1.Text = objekt.Komentar1;
            txtObjekt2.Text = objekt.Komentar2;
            Binded = true;
        }
        /// <summary>
        /// With disposition id 0 the service is not called and only the in-memory disposition row
        /// gets the texts; otherwise that row is updated only after Update reports success.
        /// </summary>
        Boolean Save(ref String error)
        {
            try
            {
                if (objekt.DispozicijaId == 0)
                {
                    SaveMyObjekt();
                }
                else
                {
                    if (service.Update(objekt, Main.Korisnik.KorisnikId))
                    {
                        SaveMyObjekt();
                    }
                    else
                    {
                        error = "Komentari nisu spremljeni.";
                        return false;
                    }
                }
            }
            catch (Exception p)
            {
                error = p.Error("komentar", "");
                return false;
            }
            return true;
        }
        void SaveMyObjekt()
        {
            myObjekt.KomentarNarucitelja = objekt.Komentar1.EmptyToNull();
            myObjekt.KomentarLuke = objekt.Komentar2.EmptyToNull();
        }
        /// <summary>
        /// Runs on the UI thread in Save01 before the worker starts, so the worker reads only the
        /// record, not the controls.
        /// </summary>
        void SaveObject()
        {
            objekt.Komentar1 = txtObjekt1.Text.EmptyToNull();
            objekt.Komentar2 = txtObjekt2.Text.EmptyToNull();
        }
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(false))
            {
                return;
            }
            SetBusyWindowPosition();
            Save01();
        }
        public void SetBusyWindowPosition()
        {
            // Centres a 355-wide box on the button: a button at X 400 that is 75 wide gives 400 +
            // (75 − 355) / 2 = 260 from the window's left edge.
            Point point = btnSave.TranslatePoint(new Point(0, 0), this);//stvarna pozicija unutar cijelog mainwindowa
            busyWindow.Left = this.Left + point.X + ((btnSave.ActualWidth - 355) / 2);
            busyWindow.Top = this.Top + 135;
        }
        /// <summary>
        /// Validation comes first, then the texts are copied into the record before the worker
        /// starts, and Save is disabled against a second click. ShowDialog comes last because it
        /// blocks while the busy window is modal, so save is read only after it returns.
        /// </summary>
        Boolean Save01()
        {
            if (!Validacija())
            {
                return false;
            }
            busyWindow.Visibility = System.Windows.Visibility.Visible;
            busyWindow.Text = "Uspješno spremanje komentara.";
            busyWindow.Text01 = "Spremam komentare...";
            SaveObject();
            btnSave.IsEnabled = false;
            this.Cursor = Cursors.Wait;
            busyWindow.Begin();
            bw.RunWorkerAsync();
            busyWindow.ShowDialog();
            return save;
        }
    }
}
