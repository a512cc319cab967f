/*
 * A dialog that edits the one linked dispozicija (VeznaDispozicija1) of a vw_Dispozicija record.
 * The user picks a document in btnObjekt1 or, for DDR documents, types a document mark and number
 * that Potvrdi resolves against the list. Save01 copies the controls into the vw_Dispozicija01
 * working copy, and a BackgroundWorker saves it through the service. On success the link fields
 * are copied back to myObjekt. A modal BusyWindow runs meanwhile; its two storyboards and the
 * worker's completion coordinate through Storyboard1End and canRunUspjeh, so the success animation
 * starts only after both the first animation and the work are done. On closing, the user is asked
 * to save if the link changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data01;
using System.ComponentModel;
using Xceed.Wpf.Toolkit;
using System.Windows;
using System.Windows.Input;
using Service01;
using ControlLibrary;
using Visibility = System.Windows.Visibility;
using MessageBox = Xceed.Wpf.Toolkit.MessageBox;
using PomocniLibrary;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Automation.Peers;

namespace Norlero
{
    public partial class Objekt001 : Window
    {
        /// <summary>
        /// Working copy that is edited and sent to the service; myObjekt gets the link fields only
        /// after a successful save.
        /// </summary>
        private vw_Dispozicija01 objekt;
        private vw_Dispozicija myObjekt;
        /// <summary>
        /// When true, the dispozicija is closed: BeforeChange lets the window close without asking,
        /// and Validacija refuses to save.
        /// </summary>
        private bool close;

        public bool Binded { get; set; }
        private DispozicijaService service = new DispozicijaService();
        private BackgroundWorker bw = new BackgroundWorker();
        private BusyWindow busyWindow = new BusyWindow(false, false);
        /// <summary>
        /// Set when the worker succeeds before the first storyboard ends, so that
        /// StoryBoard_Completed starts the success animation instead.
        /// </summary>
        private bool canRunUspjeh;
        /// <summary>
        /// Set on the worker thread after a successful save; StoryBoard2_Completed then closes the
        /// window, and Save01 returns it.
        /// </summary>
        private bool save;
        /// <summary>
        /// True only while Potvrdi assigns SelectedItem, so that btnObjekt1_Change does not
        /// overwrite the typed mark and number with the selection's values.
        /// </summary>
        private bool potvrdi;
        private List<vw_MainDispozicija01> objekti = new List<vw_MainDispozicija01>();
        private List<vw_Dokument> objekti01 = new List<vw_Dokument>();

        #region constructor
        public Objekt001(vw_Dispozicija myObjekt, vw_Dispozicija01 objekt, List<vw_MainDispozicija01> objekti, List<vw_Dokument> objekti01, bool close)
        {
            InitializeComponent();
            this.close = close;
            this.objekt = objekt;
            // Both lists keep only entries whose VrstaDokumenta is "U" or "O"; entries of any
            // other type can be neither picked nor matched.
            this.objekti = objekti.Where(n => n.VrstaDokumenta == "U" || n.VrstaDokumenta == "O").ToList();
            this.objekti01 = objekti01.Where(n => n.VrstaDokumenta == "U" || n.VrstaDokumenta == "O").ToList();
            this.myObjekt = myObjekt;
            #region postavljanje ostalih atributa
            // Save treats a DispozicijaId of 0 as an unsaved record and skips the service update.
            objekt.DispozicijaId = myObjekt.DispozicijaId;
            btnObjekt1.MoveNext += btnObjekt1_MoveNext;
            btnObjekt2.MoveNext += btnObjekt2_MoveNext;
            btnObjekt1.SelectedItemChanged += btnObjekt1_Change;
            #endregion
            this.Closing += Objekt001_Closing;
            btnSave.IsEnabled = true;
            #region BackgroundWorker and BusyWindow
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

            busyWindow.StoryBoard.Completed += new EventHandler(StoryBoard_Completed);
            busyWindow.StoryBoard2.Completed += new EventHandler(StoryBoard2_Completed);
            #endregion
            // Binding waits for Loaded; the Binded flag in MyBind keeps it from running twice.
            this.Loaded += Objekt001_Loaded;
        }
        #endregion
        /// <summary>
        /// Updates the selector caption from the vw_Dokument whose Oznaka matches the selected
        /// DokumentOznaka. For example, mark "U1" with Opis "Ulaz" and number 5 shows "U1 - Ulaz
        /// Broj: 5". Unless Potvrdi caused the change, it also copies the selection into
        /// txtDokument and txtBroj.
        /// </summary>
        private void btnObjekt1_Change(object sender, RoutedEventArgs e)
        {
            if (btnObjekt1.SelectedItem != null)
            {
                vw_Dokument item = objekti01.FirstOrDefault(n => n.Oznaka == btnObjekt1.SelectedItem.DokumentOznaka);
                if (item != null)
                {
                    btnObjekt1.textBlock.Text = item.Oznaka + " - " + item.Opis + "  "
                        + "Broj: " + btnObjekt1.SelectedItem.Broj.ToString();
                     btnObjekt1.button01.Visibility = Visibility.Visible;
                     if (!potvrdi)
                     {
                         txtDokument.Text = item.Oznaka;
                         txtBroj.Text = btnObjekt1.SelectedItem.Broj.ToString();
                     }
                }
                else
                {
                    // During Potvrdi, a selection with no matching vw_Dokument leaves the caption
                    // as it is.
                    if (!potvrdi)
                    {
                        btnObjekt1.textBlock.Text = string.Empty;
                        btnObjekt1.button01.Visibility = Visibility.Hidden;
                    }
                }
            }
            else
            {
                btnObjekt1.textBlock.Text = string.Empty;
                btnObjekt1.button01.Visibility = Visibility.Hidden;
                if (!potvrdi)
                {
                    txtDokument.Text = string.Empty;
                    txtBroj.Text = string.Empty;
                }
            }
        }
        private void btnObjekt1_MoveNext(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// The MoveNext event of btnObjekt2 moves the focus on to btnObjekt3.
        /// </summary>
        private void btnObjekt2_MoveNext(object sender, RoutedEventArgs e)
        {
            btnObjekt3.Focus();
        }

        private void Objekt001_Closing(object sender, CancelEventArgs e)
        {
            // If Main.IsRadnik001(true) returns false, the window closes without the change check.
            if (!Main.IsRadnik001(true))
                return;
            SetBusyWindowPosition();
            bool canClose = true;
            // BeforeChange may run a modal save; canClose comes back false on Cancel or on a
            // failed save, and that cancels the close.
            BeforeChange(false, e, ref canClose);
            e.Cancel = !canClose;
        }

        private void Objekt001_Loaded(object sender, RoutedEventArgs e)
        {
            MyBind();
            btnObjekt1.Focus();
        }

        /// <summary>
        /// Called when the first busy animation ends; if the worker has already succeeded, the
        /// success animation starts here.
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

        /// <summary>
        /// Called when the final animation ends: it restores the busy window, cursor and save
        /// button, and closes this window only after a successful save.
        /// </summary>
        void StoryBoard2_Completed(object sender, EventArgs e)
        {
            busyWindow.Visibility = Visibility.Hidden;
            this.Cursor = Cursors.Arrow;
            btnSave.IsEnabled = true;
            if (save)
                try
                {
                    this.Close();
                }
                catch { }
        }

        /// <summary>
        /// Runs on the UI thread. A non-null Result is the error text from bw_DoWork: it is shown,
        /// and the first animation is stopped if it is still running. On success, the success
        /// animation starts now if the first storyboard has ended; otherwise canRunUspjeh defers
        /// it.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
            if (e.Result != null)
            {
                this.Cursor = Cursors.Arrow;
                busyWindow.Visibility = Visibility.Hidden;
                MessageBox.Show(e.Result.ToString(), "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);
                if (!busyWindow.Storyboard1End)
                    busyWindow.StoryBoard.Stop();
                btnSave.IsEnabled = true;
            }
            else
                if (busyWindow.Storyboard1End)
                {
                    canRunUspjeh = false;
                    busyWindow.Uspjeh();
                }
                else
                    canRunUspjeh = true;
        }

        /// <summary>
        /// Runs on the background thread and reports a failure by putting the error message into
        /// Result.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            string error = string.Empty;
            if (!Save(ref error))
                e.Result = error;
            else
                save = true;
        }

        #region methods
        /// <summary>
        /// canContinue is true when the dispozicija is closed, when nothing changed, or when the
        /// user answers No. It is false on Cancel, and on Yes it takes the result of Save01. If an
        /// exception is thrown, its message is shown and canContinue stays false.
        /// </summary>
        public void BeforeChange(bool gridChange, EventArgs e, ref bool canContinue)
        {
            try
            {
                if(close)
                {
                    canContinue = true;
                    return ;
                }
                canContinue = false;
                if (!IsKompanijaChanged())
                {
                    canContinue = true;
                    return;
                }
                MessageBoxResult result = MessageBox.Show("Veza na dispoziciju je promijenjena. Hoćete li spremiti promjene?", "Dispozicija", MessageBoxButton.YesNoCancel, MessageBoxImage.Exclamation);
                if (result == MessageBoxResult.No)
                {
                    canContinue = true;
                    return;
                }
                else
                    if (result == MessageBoxResult.Cancel)
                    {
                        canContinue = false;
                        return;
                    }
                    
                canContinue = Save01();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Compares the controls with objekt. For example, a stored link id of 7 with nothing
        /// selected returns true, as does a selection whose DispozicijaId differs from the stored
        /// id. A null objekt also counts as changed.
        /// </summary>
        private bool IsKompanijaChanged()
        {
            if(objekt == null)
                return true;
            if (btnObjekt1.SelectedItem == null)
            {
                if (objekt.VeznaDispozicija1Id != null)
                    return true;
            }
            if (btnObjekt1.SelectedItem != null)
            {
                if (objekt.VeznaDispozicija1Id == null)
                    return true;
                if (btnObjekt1.SelectedItem.DispozicijaId != objekt.VeznaDispozicija1Id.Value)
                    return true;
            }
            // The typed mark and number count only while they are visible, and MyBind hides them
            // unless the document is a DDR document.
            if (txtDokument.Visibility == Visibility.Visible)
            {
                if (!Pomocna.AreEqual(txtDokument.Text, objekt.VeznaDispozicija1DokumentOznaka))
                    return true;
                if (!Pomocna.AreEqual(txtBroj.Text.ToInt01(null, null), objekt.VeznaDispozicija1DokumentBroj.ToInt()))
                    return true;
            }
            return false;
        }

        public bool MyLoad(ref string error) { return true; }

        public void MyBind()
        {
            if (Binded)
                return;
            // ToUpper makes the "DDR" test ignore case; for other documents the typed mark and
            // number fields are hidden.
            if (!myObjekt.DokumentOznaka.ToUpper().Contains("DDR"))
            {
                tbDokument.Visibility = Visibility.Hidden;
                txtDokument.Visibility = Visibility.Hidden;
                tbBroj.Visibility = Visibility.Hidden;
                panelBroj.Visibility = Visibility.Hidden;
            }
            btnObjekt1.Source = objekti;
            BindObjekt1();
            Binded = true;
        }

        /// <summary>
        /// If the stored link id is found in objekti, that item is selected and its mark and number
        /// are copied into the text fields. Otherwise the stored mark and number are shown with an
        /// empty caption, and a null number shows as empty text.
        /// </summary>
        private void BindObjekt1()
        {
            if (objekt.VeznaDispozicija1Id != null)
            {
                vw_MainDispozicija01 document = objekti.Where(n => n.DispozicijaId == objekt.VeznaDispozicija1Id).FirstOrDefault();
                if (document != null)
                {
                    btnObjekt1.SelectedItem = document;
                    btnObjekt1.button01.Visibility = Visibility.Visible;
                    txtDokument.Text = document.DokumentOznaka;
                    txtBroj.Text = document.Broj.ToString();
                }
                else
                {
                    txtDokument.Text = objekt.VeznaDispozicija1DokumentOznaka;
                    txtBroj.Text = objekt.VeznaDispozicija1DokumentBroj == null ? string.Empty : objekt.VeznaDispozicija1DokumentBroj.ToInt().ToString();
                    btnObjekt1.textBlock.Text = string.Empty;
                    btnObjekt1.button01.Visibility = Visibility.Hidden;
                }
            }
            else
            {
                txtDokument.Text = objekt.VeznaDispozicija1DokumentOznaka;
                txtBroj.Text = objekt.VeznaDispozicija1DokumentBroj == null ? string.Empty : objekt.VeznaDispozicija1DokumentBroj.ToInt().ToString();
                btnObjekt1.textBlock.Text = string.Empty;
                btnObjekt1.button01.Visibility = Visibility.Hidden;
            }
        }


        /// <summary>
        /// Runs on the worker thread. For a new record (id 0), the link fields are copied to
        /// myObjekt without a service call; otherwise they are copied only when service.Update
        /// returns true. False is returned only when an exception occurs, with the message built by
        /// Pomocna.Error.
        /// </summary>
        private bool Save(ref string error)
        {
            try
            {
                if (objekt.DispozicijaId == 0)
                    SaveMyObjekt();
                else if (service.Update(objekt, Main.Korisnik.KorisnikId))
                    SaveMyObjekt();
                return true;
            }
            catch (Exception ex)
            {
                error = Pomocna.Error(ex, "veza na dispoziciju", "");
                return false;
            }
        }

        /// <summary>
        /// Copies the three link fields so that the caller's record shows the saved state.
        /// </summary>
        private void SaveMyObjekt()
        {
            myObjekt.VeznaDispozicija1Id = objekt.VeznaDispozicija1Id;
            myObjekt.VeznaDispozicija1DokumentOznaka = objekt.VeznaDispozicija1DokumentOznaka;
            myObjekt.VeznaDispozicija1DokumentBroj = objekt.VeznaDispozicija1DokumentBroj;
        }
        /// <summary>
        /// Reads the controls into objekt. When a mark and a positive number are present, Potvrdi
        /// first selects the matching item, so the link id read afterwards comes from that match,
        /// or is null if nothing matches. For example, "U1" and "5" select the item with
        /// DokumentOznaka "U1" and Broj 5, and its DispozicijaId is stored.
        /// </summary>
        private void SaveObject()
        {
            objekt.VeznaDispozicija1DokumentOznaka = txtDokument.Text;
            objekt.VeznaDispozicija1DokumentBroj = txtBroj.Text.ToInt01(null, null).NulaToNull();
            if (!string.IsNullOrWhiteSpace(objekt.VeznaDispozicija1DokumentOznaka) && objekt.VeznaDispozicija1DokumentBroj.ToInt() > 0)
                Potvrdi();
            objekt.VeznaDispozicija1Id = btnObjekt1.SelectedItem == null ? (int?)null : btnObjekt1.SelectedItem.DispozicijaId;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Saving goes ahead only when Main.IsRadnik01(false) returns true.
            if (!Main.IsRadnik01(false))
                return;
            SetBusyWindowPosition();
            Save01();
        }

        public void SetBusyWindowPosition()
        {
            // Places the busy window 100 units right of and below this window's top-left corner.
            busyWindow.Left = this.Left + 100;
            busyWindow.Top = this.Top + 100;
        }

        private bool Validacija()
        {
            if (close)
            {
                MessageBox.Show("Ne možete mijenjati zatvorenu dispoziciju", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The UI-thread entry point for saving. Validacija stops a save on a closed dispozicija.
        /// SaveObject reads the controls before the worker starts, so the worker touches only
        /// objekt. The method then disables saving, starts the animation and the worker, waits in
        /// the modal busyWindow.ShowDialog, and returns the save flag.
        /// </summary>
        private bool Save01()
        {
            if (!Validacija())
                return false;
            busyWindow.Visibility = Visibility.Visible;
            busyWindow.Text = "Uspješno spremanje veze na dispoziciju.";
            busyWindow.Text01 = "Spremam vezu na dispoziciju...";
            SaveObject();
            btnSave.IsEnabled = false;
            this.Cursor = Cursors.Wait;
            busyWindow.Begin();
            bw.RunWorkerAsync();
            busyWindow.ShowDialog();
            return save;
        }

        #endregion methods

        private void btnPotvrdi_Click(object sender, RoutedEventArgs e)
        {
            Potvrdi();
        }

        /// <summary>
        /// Looks up the item whose mark equals txtDokument and whose Broj, as a string, equals
        /// txtBroj exactly, so "05" does not match a Broj of 5. It selects that item, or clears the
        /// selection if there is no match. The potvrdi flag keeps the change handler from rewriting
        /// the typed fields.
        /// </summary>
        private void Potvrdi()
        {
            potvrdi = true;
            vw_MainDispozicija01 document = objekti.Where(n => n.DokumentOznaka == txtDokument.Text && n.Broj.ToString() == txtBroj.Text).FirstOrDefault();
            btnObjekt1.SelectedItem = document;
            potvrdi = false;
        }


        private void btnObjekt1_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
