/*
 * Edits up to three additional services of a disposition through three pickers that share one
 * service list, and saves the choice in the background. When the window loads, each picker selects
 * the service whose UslugaId equals the stored id. Save01 runs on a Save click, or on Yes when
 * closing with unsaved changes. It writes the three selections into the record, runs
 * UslugaService01.Update on a BackgroundWorker, and holds the busy window modally. Storyboard1End
 * and canRunUspjeh start the success animation only after both the first storyboard and the save
 * have finished, and save makes the window close once the last storyboard ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Data01;
using PomocniLibrary;
using Service01;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for Usluga001.xaml
    /// </summary>
    public partial class Usluga001 : Window
    {
        // klase
        Data01.vw_Dispozicija myObjekt;
        /// <summary>
        /// Set by MyBind so the pickers get their list and selections only once; later calls leave
        /// the user's choices in place.
        /// </summary>
        public Boolean Binded { get; set; }
        /// <summary>
        /// Refuses with a warning when the disposition was opened as closed; Save01 checks this
        /// before changing anything.
        /// </summary>
        private Boolean Validacija()
        {
            if (close)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show("Ne možete mijenjati zatvorenu dispoziciju", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }
            return true;
        }
        UslugaService01 service = new UslugaService01();
        BackgroundWorker bw = new BackgroundWorker();
        BusyWindow busyWindow = new BusyWindow(false, false);
        Boolean close;
        /// <summary>
        /// The service list shared by all three pickers and searched by the Bind methods; the
        /// constructor replaces this empty list with the caller's.
        /// </summary>
        List<Data01.Usluga> objekti001 = new List<Data01.Usluga>();
        private Data01.vw_DodatnaUsluga objekt;
        /// <summary>
        /// The record takes the disposition's id here, so Save sees 0 only when the disposition's
        /// own id is 0. The worker and storyboard handlers are wired before any save can start.
        /// </summary>
        public Usluga001(Data01.vw_Dispozicija myObjekt, Data01.vw_DodatnaUsluga objekt, List<Data01.Usluga> objekti001, Boolean close)
        {
            InitializeComponent();
            this.close = close;
            this.myObjekt = myObjekt;
            objekt.DispozicijaId = myObjekt.DispozicijaId;
            // MoveNext on the first picker moves focus to the second, and on the second to the
            // third.
            btnObjekt1.MoveNext += new RoutedEventHandler(btnObjekt1_MoveNext);
            btnObjekt2.MoveNext += new RoutedEventHandler(btnObjekt2_MoveNext);
            this.Closing += Usluga001_Closing;
            btnSave.IsEnabled = true;
            bw.DoWork += bw_DoWork;
            bw.RunWorkerCompleted += bw_RunWorkerCompleted;
            busyWindow.StoryBoard.Completed += StoryBoard_Completed;
            busyWindow.StoryBoard2.Completed += StoryBoard2_Completed;
            this.objekt = objekt;
            this.objekti001 = objekti001;
            this.Loaded += Usluga001_Loaded;
        }
        void btnObjekt1_MoveNext(object sender, RoutedEventArgs e)
        {
            btnObjekt2.Focus();
        }
        void btnObjekt2_MoveNext(object sender, RoutedEventArgs e)
        {
            btnObjekt3.Focus();
        }
        void Usluga001_Closing(object sender, CancelEventArgs e)
        {
            // When this check returns false the handler returns with Cancel untouched, so the
            // window closes without the unsaved-changes prompt.
            if (!Main.IsRadnik001(true))
            {
                return;
            }
            SetBusyWindowPosition();
            Boolean canContinue = true;
            this.BeforeChange(false, e, ref canContinue);
            e.Cancel = !canContinue;
        }
        void Usluga001_Loaded(object sender, RoutedEventArgs e)
        {
            MyBind();
            btnObjekt1.Focus();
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
        /// <summary>
        /// Runs when the busy window's second storyboard ends; restores the cursor and Save, and
        /// closes the editor when the last save succeeded.
        /// </summary>
        void StoryBoard2_Completed(object sender, EventArgs e)
        {
            busyWindow.Visibility = Visibility.Hidden;
            this.Cursor = Cursors.Arrow;
            this.btnSave.IsEnabled = true;
            if (save)
            {
                try
                {
                    Close();
                }
                catch { }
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
                if(!busyWindow.Storyboard1End)
                {
                    busyWindow.StoryBoard.Stop();
                }
                btnSave.IsEnabled = true;
            }
        }
        /// <summary>
        /// Runs on the worker thread; a failed Save sends its message out through e.Result, and
        /// save is set only on success, which Save01 then returns.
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
        /// A closed disposition or an unchanged selection lets the close go ahead at once;
        /// otherwise Yes closes only if Save01 succeeds, No discards the changes, and Cancel stays
        /// open. canContinue is false before the prompt, so an exception while checking or saving
        /// shows its message and keeps the window open.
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
                    MessageBoxResult dr = Xceed.Wpf.Toolkit.MessageBox.Show("Dodatne usluge su promijenjene. Hoćete li spremiti promjene?", "Dispozicija", MessageBoxButton.YesNoCancel, MessageBoxImage.Exclamation);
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
        /// A missing record counts as changed. Each picker counts as changed when exactly one of
        /// its selection and its stored id is null, or when both are set but differ. For example,
        /// stored DodatnaUsluga1Id 5 with the first picker on UslugaId 7 returns true.
        /// </summary>
        Boolean IsKompanijaChanged()
        {
            if (objekt == null)
            {
                return true;
            }
            if (this.btnObjekt1.SelectedItem == null)
            {
                if (objekt.DodatnaUsluga1Id != null)
                {
                    return true;
                }
            }
            if (this.btnObjekt1.SelectedItem != null)
            {
                if (objekt.DodatnaUsluga1Id == null)
                {
                    return true;
                }
                if (btnObjekt1.SelectedItem.UslugaId != objekt.DodatnaUsluga1Id.Value)
                {
                    return true;
                }
            }
            if (this.btnObjekt2.SelectedItem == null)
            {
                if (objekt.DodatnaUsluga2Id != null)
                {
                    return true;
                }
            }
            if (this.btnObjekt2.SelectedItem != null)
            {
                if (objekt.DodatnaUsluga2Id == null)
                {
                    return true;
                }
                if (btnObjekt2.SelectedItem.UslugaId != objekt.DodatnaUsluga2Id.Value)
                {
                    return true;
                }
            }

            if (this.btnObjekt3.SelectedItem == null)
            {
                if (objekt.DodatnaUsluga3Id != null)
                {
                    return true;
                }
            }
            if (this.btnObjekt3.SelectedItem != null)
            {
                if (objekt.DodatnaUsluga3Id == null)
                {
                    return true;
                }
                if (btnObjekt3.SelectedItem.UslugaId != objekt.DodatnaUsluga3Id.Value)
                {
                    return true;
                }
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
            btnObjekt1.Source = objekti001;
            btnObjekt2.Source = objekti001;
            btnObjekt3.Source = objekti001;
            BindObjekt1();
            BindObjekt2();
            BindObjekt3();
            Binded = true;
        }
        /// <summary>
        /// A stored id with no match in the list leaves this picker empty, and IsKompanijaChanged
        /// then reports a change for it.
        /// </summary>
        void BindObjekt3()
        {
            if (objekt.DodatnaUsluga3Id == null)
            {
                btnObjekt3.SelectedItem = null;
                return;
            }
            Data01.Usluga dispo = objekti001.Where(n => n.UslugaId == objekt.DodatnaUsluga3Id).FirstOrDefault();
            btnObjekt3.SelectedItem = dispo;
        }
        void BindObjekt2()
        {
            if (objekt.DodatnaUsluga2Id == null)
            {
                btnObjekt2.SelectedItem = null;
                return;
            }
            Data01.Usluga dispo = objekti001.Where(n => n.UslugaId == objekt.DodatnaUsluga2Id).FirstOrDefault();
            btnObjekt2.SelectedItem = dispo;
        }
        void BindObjekt1()
        {
            if (objekt.DodatnaUsluga1Id == null)
            {
                btnObjekt1.SelectedItem = null;
                return;
            }
            Data01.Usluga dispo = objekti001.Where(n => n.UslugaId == objekt.DodatnaUsluga1Id).FirstOrDefault();
            btnObjekt1.SelectedItem = dispo;
        }
        /// <summary>
        /// With disposition id 0 the service is not called and only the in-memory disposition row
        /// gets the ids; otherwise that row is updated only after Update reports success.
        /// Exceptions become an error text through Error.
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
                        error = "Dodatne usluge nisu spremljene.";
                        return false;
                    }
                }
            }
            catch (Exception p)
            {
                error = p.Error("dodatna usluga", "");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Copies the saved ids back onto the disposition row the window was opened with.
        /// </summary>
        void SaveMyObjekt()
        {
            myObjekt.DodatnaUsluga1Id = objekt.DodatnaUsluga1Id;
            myObjekt.DodatnaUsluga2Id = objekt.DodatnaUsluga2Id;
            myObjekt.DodatnaUsluga3Id = objekt.DodatnaUsluga3Id;
        }
        /// <summary>
        /// Runs on the UI thread in Save01 before the worker starts; an empty picker stores null,
        /// and the Int32? cast gives the conditional a nullable type so null is allowed.
        /// </summary>
        void SaveObject()
        {
            objekt.DodatnaUsluga1Id = btnObjekt1.SelectedItem != null ? (Int32?)btnObjekt1.SelectedItem.UslugaId : null;
            objekt.DodatnaUsluga2Id = btnObjekt2.SelectedItem != null ? (Int32?)btnObjekt2.SelectedItem.UslugaId : null;
            objekt.DodatnaUsluga3Id = btnObjekt3.SelectedItem != null ? (Int32?)btnObjekt3.SelectedItem.UslugaId : null;
        }
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true))
            {
                return;
            }
            SetBusyWindowPosition();
            Save01();
        }
        public void SetBusyWindowPosition()
        {
            // Places the busy window at a fixed 100 by 100 offset from this window's top-left
            // corner.
            busyWindow.Left = this.Left + 100;
            busyWindow.Top = this.Top + 100;
        }
        /// <summary>
        /// Validation comes first, then the selections are copied into the record before the worker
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
            busyWindow.Text = "Uspješno spremanje dodatnih usluga.";
            busyWindow.Text01 = "Spremam dodatne usluge...";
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
