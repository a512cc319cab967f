/*
 * Hosts an editor for one PoslovniSubjekt record. The constructor stores the record and the lookup
 * lists it is given, MyBind copies the record into the form once, and Save01 validates the form,
 * writes it back into the record and saves it through myKompanijaService on a BackgroundWorker.
 * While the worker runs, a modal BusyWindow plays a first animation. That animation and the worker
 * can finish in either order, so the canRunUspjeh flag and the busy window's Storyboard1End flag
 * decide which of the two shows the success state. BeforeChange is the exit check: it compares the
 * form with the record and asks whether to save, discard or stay.
 */
using Data01;
using PomocniLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Xceed.Wpf.Toolkit;
using MessageBox = Xceed.Wpf.Toolkit.MessageBox;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for MyKompanija.xaml
    /// </summary>
    public partial class MyKompanija : UserControl, IWindow
    {
        /// <summary>
        /// The record being edited. It may be null; SaveObject then creates a new record on the
        /// first save.
        /// </summary>
        Data01.PoslovniSubjekt kompanija = null;
        /// <summary>
        /// BeforeChange reads this only when kompanija is null, letting the user leave without a
        /// prompt. StoryBoard2_Completed resets it to false.
        /// </summary>
        bool empty = false;
        Service01.myKompanijaService service = new Service01.myKompanijaService();

        private BackgroundWorker bw = new BackgroundWorker();
        BusyWindow busyWindow = new BusyWindow(false, false);
        /// <summary>
        /// Set to true by bw_DoWork only when Save succeeds. Save01 clears it before starting the
        /// worker and reads it after the busy dialog returns.
        /// </summary>
        bool save = false;
        /// <summary>
        /// True after a failed save. SaveObject has already copied the form into kompanija by then,
        /// so the field comparisons in IsKompanijaChanged would find nothing changed without this
        /// flag.
        /// </summary>
        bool unsavedEdits = false;
        /// <summary>
        /// Set when the worker succeeds before the first busy animation ends, so
        /// StoryBoard_Completed shows the success state later.
        /// </summary>
        bool canRunUspjeh = false;
        public bool Binded { get; set; }

        public bool Closing()
        {
            // Always lets the control close.
            return true;
        }

        private List<VrstaPartnera> r12 = new List<VrstaPartnera>();
        private List<GrupaPartnera> grupa01 = new List<GrupaPartnera>();
        private List<Drzava> countries = new List<Drzava>();
        private List<Mjesto> mjesta = new List<Mjesto>();

        public MyKompanija(Data01.PoslovniSubjekt kompanija, List<VrstaPartnera> r12, List<GrupaPartnera> grupa01, List<Drzava> countries,
            List<Mjesto> mjesta)
        {
            // Only event wiring and field storage happen here. The controls stay empty until
            // MyBind runs.
            InitializeComponent();

            this.txtOznaka.TextChanged += new TextChangedEventHandler(txtOznaka_TextChanged);
            btnCountry.SelectedItemChanged += new RoutedEventHandler(btnCountry_Change);
            btnCountry.MoveNext += new RoutedEventHandler(btnCountry_MoveNext);
            btnMjesto.MoveNext += new RoutedEventHandler(btnMjesto_MoveNext);

            btnSave.IsEnabled = true;

            gridNaziv.Visibility = Visibility.Visible;

            bw.DoWork +=new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted +=new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            busyWindow.StoryBoard.Completed += new EventHandler(StoryBoard_Completed);
            busyWindow.StoryBoard2.Completed += new EventHandler(StoryBoard2_Completed);

            // Busy window placement is fixed and does not depend on where this control sits.
            SetBusyWindowPosition();

            // The lists are kept by reference. MyBind later inserts into r12, which also changes
            // the caller's list.
            this.kompanija = kompanija;
            this.r12 = r12;
            this.grupa01 = grupa01;
            this.countries = countries;
            this.mjesta = mjesta;
        }

        public void SetBusyWindowPosition()
        {
            busyWindow.Left = 182d;
            busyWindow.Top = 175d;
        }

        private void btnCountry_MoveNext(object sender, RoutedEventArgs e)
        {
            btnMjesto.Focus();
        }

        private void btnMjesto_MoveNext(object sender, RoutedEventArgs e)
        {
            txtAdresa.Focus();
        }

        private void txtOznaka_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Runs only when Oznaka is exactly 11 characters long and OIB is still blank. An
                // OIB the user has already typed is never overwritten.
                if (txtOznaka.Text.Length == 11 && string.IsNullOrWhiteSpace(txtOIB.Text))
                {
                    string result = string.Empty;
                    // Only text that passes Pomocna.CheckOIB is copied into OIB. Any exception
                    // thrown here is swallowed, so typing is never interrupted.
                    if (Pomocna.CheckOIB(txtOznaka.Text, ref result))
                    {
                        txtOIB.Text = txtOznaka.Text;
                    }
                }
            }
            catch
            {

            }
        }

        private void btnCountry_Change(object sender, RoutedEventArgs e)
        {
            // Clearing the country also clears the place selection and its list, so a place from
            // another country cannot stay selected.
            if (btnCountry.SelectedItem == null)
            {
                btnMjesto.SelectedItem = null;
                btnMjesto.Source = null;
                btnMjesto.Empty();
                return;
            }
            
            // Restricts the places to the chosen country, sorted by Naziv. The previous place
            // selection is dropped because it may belong to the old country.
            List<Data01.Mjesto> source = mjesta.Where(p => p.DrzavaId == btnCountry.SelectedItem.DrzavaId).OrderBy(n => n.Naziv).ToList();
            btnMjesto.SelectedItem = null;
            btnMjesto.Source = source;
        }

        private void StoryBoard_Completed(object sender, EventArgs e)
        {
            // Marks the end of the first animation. If the worker already succeeded, canRunUspjeh
            // is true and the success state is shown now.
            busyWindow.Storyboard1End = true;
            if (canRunUspjeh == true)
            {
                canRunUspjeh = false;
                busyWindow.Uspjeh();
            }
        }

        private void StoryBoard2_Completed(object sender, EventArgs e)
        {
            // Final step of a successful save: hides the busy window, restores the cursor and
            // re-enables saving.
            busyWindow.Visibility = Visibility.Collapsed;
            Cursor = Cursors.Arrow;
            empty = false;

            btnSave.IsEnabled = true;
        }

        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Cursor = Cursors.Arrow;
            // A non-null result is the error text that bw_DoWork set when Save failed. A null
            // result means success.
            if (e.Result != null)
            {
                Cursor = Cursors.Arrow;
                busyWindow.Visibility = Visibility.Collapsed;
                MessageBox.Show(e.Result.ToString(), "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);
                // The first animation is stopped only if it is still running.
                if (busyWindow.Storyboard1End == false)
                {
                    busyWindow.StoryBoard.Stop();
                }
                btnSave.IsEnabled = true;
            }
            else
            {
                // If the first animation has ended, success is shown at once. Otherwise
                // canRunUspjeh hands that step to StoryBoard_Completed.
                if (busyWindow.Storyboard1End == true)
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
        /// Runs on the worker thread and touches no controls. The form was already copied into
        /// kompanija by SaveObject on the UI thread.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            string error = string.Empty;
            if (Save(ref error) == false)
            {
                e.Result = error;
                return;
            }
            save = true;
        }

        private void GetMjesto()
        {
            bool found = false;
            // Resolves the stored place id to a place and then to its country. Both boxes are
            // filled only when both lookups succeed. Otherwise both are cleared.
            if (kompanija.MjestoId.HasValue == true)
            {
                Data01.Mjesto mjesto = mjesta.Where(n => n.MjestoId == kompanija.MjestoId.Value).FirstOrDefault();
                if (mjesto != null)
                {
                    Data01.Drzava drzava = countries.Where(n => n.DrzavaId == mjesto.DrzavaId).FirstOrDefault();
                    if (drzava != null)
                    {
                        found = true;
                        btnCountry.SelectedItem = drzava;
                        // The place is set after the country, because btnCountry_Change resets
                        // btnMjesto.SelectedItem whenever it runs.
                        btnMjesto.SelectedItem = mjesto;
                    }
                }
            }

            if (found == false)
            {
                btnCountry.SelectedItem = null;
                btnMjesto.SelectedItem = null;
                btnCountry.Empty();
                btnMjesto.Empty();
            }
        }

        public void BeforeChange(bool gridChange, EventArgs e, ref bool canContinue)
        {
            try
            {
                // Defaults to false, so an exception caught below keeps the user on this control.
                canContinue = false;
                if (this.kompanija == null)
                {
                    if (empty == true)
                    {
                        canContinue = true;
                        return;
                    }
                }
                else 
                {
                    if (IsKompanijaChanged() == false)
                    {
                        canContinue = true;
                        return;
                    }
                }

                // Yes saves and continues only if the save succeeds. No continues and discards the
                // edits. Cancel stays on the control.
                MessageBoxResult result = MessageBox.Show("Poslovni subjekt nije spremljen. Hoćete li spremiti poslovni subjekt?", "Dispozicija", MessageBoxButton.YesNoCancel, MessageBoxImage.Warning);
                if (result == MessageBoxResult.No)
                {
                    canContinue = true;
                    return;
                }
                if (result == MessageBoxResult.Cancel)
                {
                    canContinue = false;
                    return;
                }
                else
                {
                    canContinue = Save01();
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private bool IsKompanijaChanged()
        {
            // A record that is still null always counts as changed.
            if (kompanija == null)
            {
                return true;
            }

            if (unsavedEdits)
            {
                return true;
            }

            if (Pomocna.AreEqual(kompanija.Naziv, txtNaziv.Text) == false)
            {
                return true;
            }
            
            if (btnMjesto.SelectedItem != null)
            {
                // The selected place's id is passed through NulaToNull before it is compared with
                // the stored MjestoId. With no place selected, a stored MjestoId alone counts as a
                // change.
                int? mjestoId = btnMjesto.SelectedItem.MjestoId.NulaToNull();
                if (mjestoId != kompanija.MjestoId)
                {
                    return true;
                }
            }
            else
            {
                if (kompanija.MjestoId.HasValue == true)
                {
                    return true;
                }
            }

            if (Pomocna.AreEqual(kompanija.Oznaka, txtOznaka.Text) == false)
            {
                return true;
            }

            if (Pomocna.AreEqual(kompanija.VrstaPartnera, cmbR12.Text) == false)
            {
                return true;
            }

            // OIB is compared as a number, so a null record value matches a blank box only if
            // ToNullableDecimal returns null for it.
            decimal? oib = kompanija.OIB;
            if (oib != txtOIB.Text.ToNullableDecimal())
            {
                return true;
            }

            if (kompanija.BrojIspostave != txtBrojIspostave.Text)
            {
                return true;
            }

            if (Pomocna.AreEqual(kompanija.Adresa, txtAdresa.Text) == false)
            {
                return true;
            }

            if (Pomocna.AreEqual(kompanija.EORI, txtEORI.Text) == false)
            {
                return true;
            }

            if (Pomocna.AreEqual(kompanija.IBAN, txtIBAN.Text) == false)
            {
                return true;
            }

            if (Pomocna.AreEqual(kompanija.SWIFT, txtSWIFT.Text) == false)
            {
                return true;
            }

            if (Pomocna.AreEqual(kompanija.KontaktOsoba, txtKontaktOsoba.Text) == false)
            {
                return true;
            }

            if (Pomocna.AreEqual(kompanija.Phone, txtPhone.Text) == false)
            {
                return true;
            }

            return false;
        }

        public bool MyLoad(ref string error)
        {
            // Returns true once bound, leaving error untouched.
            if (Binded)
            {
                return true;
            }

            try
            {
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
            return true;
        }

        public void MyBind()
        {
            // The Binded guard ensures the blank entry below is inserted only once.
            if (Binded)
            {
                return;
            }

            // The blank entry lets the type be cleared. Validacija still rejects an empty type on
            // save.
            r12.Insert(0, new VrstaPartnera() { Naziv = "" });
            cmbR12.ItemsSource = r12;
            cmbR12.DisplayMemberPath = "Naziv";
            // Both paths are Naziv, so cmbR12.Text is the type name stored in
            // kompanija.VrstaPartnera.
            cmbR12.SelectedValuePath = "Naziv";

            btnCountry.Source = countries;
            // Starts with every place. GetMjesto narrows the list through the country selection
            // when a stored place is found.
            btnMjesto.Source = mjesta;

            if (this.kompanija != null)
            {
                txtOznaka.Text = kompanija.Oznaka;
                txtNaziv.Text = kompanija.Naziv;
                cmbR12.Text = kompanija.VrstaPartnera;
                txtOIB.Text = kompanija.OIB.ToString();
                txtBrojIspostave.Text = kompanija.BrojIspostave;
                GetMjesto();
                txtAdresa.Text = kompanija.Adresa;
                txtEORI.Text = kompanija.EORI;
                txtIBAN.Text = kompanija.IBAN;
                txtSWIFT.Text = kompanija.SWIFT;
                txtKontaktOsoba.Text = kompanija.KontaktOsoba;
                txtPhone.Text = kompanija.Phone;
            }
            Binded = true;
        }

        private bool Validacija()
        {
            // Each missing required field appends "word, ". If anything was appended, the trailing
            // ", " is trimmed and a period added. For example, with type and name missing the
            // message is "Potrebno je unijeti vrstu, naziv."
            string error = "Potrebno je unijeti ";
            if (string.IsNullOrWhiteSpace(cmbR12.Text) == true)
            {
                error += "vrstu, ";
            }
            if (string.IsNullOrWhiteSpace(txtOznaka.Text) == true)
            {
                error += "oznaku, ";
            }
            if (string.IsNullOrWhiteSpace(txtNaziv.Text) == true)
            {
                error += "naziv, ";
            }
            if (error != "Potrebno je unijeti ")
            {
                error = error.Remove(error.Length - 2, 2);
                MessageBox.Show(error + ".", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            string result = string.Empty;
            // OIB is optional, but a non-blank value must pass Pomocna.CheckOIB.
            if (!string.IsNullOrWhiteSpace(txtOIB.Text))
            {
                if (Pomocna.CheckOIB(txtOIB.Text, ref result) == false)
                {
                    MessageBox.Show(result, "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                } 
            }
            return true;
        }

        private bool Save(ref string error)
        {
            try
            {
                // Any exception becomes a message built by Pomocna.Error, and the method returns
                // false.
                service.Update(kompanija);
                return true;
            }
            catch(Exception ex)
            {
                error = Pomocna.Error(ex, "poslovni subjekt", string.Empty);
                return false;
            }
        }

        private void SaveObject()
        {
            // A new record is created only when none was given, so later saves update the same
            // object.
            if (kompanija == null)
            {
                kompanija = new PoslovniSubjekt();
            }

            if (!string.IsNullOrWhiteSpace(txtOIB.Text))
            {
                // Save01 runs Validacija before this method, so a non-blank OIB has already passed
                // CheckOIB here.
                kompanija.OIB = Convert.ToDecimal(txtOIB.Text);
            }
            else
            {
                kompanija.OIB = null;
            }

            // Optional text fields are stored through EmptyToNull. Oznaka, Naziv and
            // VrstaPartnera, which validation requires, are stored as typed.
            kompanija.BrojIspostave = txtBrojIspostave.Text.EmptyToNull();
            kompanija.Oznaka = txtOznaka.Text;
            kompanija.Naziv = txtNaziv.Text;
            kompanija.VrstaPartnera = cmbR12.Text;
            kompanija.MjestoId = btnMjesto.SelectedItem == null ? (int?)null : btnMjesto.SelectedItem.MjestoId;
            kompanija.Adresa = txtAdresa.Text.EmptyToNull();
            kompanija.EORI = txtEORI.Text.EmptyToNull();
            kompanija.IBAN = txtIBAN.Text.EmptyToNull();
            kompanija.SWIFT = txtSWIFT.Text.EmptyToNull();
            kompanija.KontaktOsoba = txtKontaktOsoba.Text.EmptyToNull();
            kompanija.Phone = txtPhone.Text.EmptyToNull();
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Saving is skipped when Main.IsRadnik01(true) returns false.
            if (Main.IsRadnik01(true) == false)
            {
                return;
            }

            Save01();
        }

        private bool Save01()
        {
            // Nothing is copied into kompanija unless validation passes.
            if (Validacija() == false)
            {
                return false;
            }

            busyWindow.Visibility = Visibility.Visible;
            busyWindow.Text = "Uspješno spremanje poslovnog subjekta.";
            busyWindow.Text01 = "Spremam poslovni subjekt...";
            // The form is copied on the UI thread before the worker starts, because WPF controls
            // cannot be read from the worker thread.
            SaveObject();
            // Disabling Save stops a second click from calling RunWorkerAsync while the worker is
            // busy, which BackgroundWorker rejects.
            btnSave.IsEnabled = false;
            Cursor = Cursors.Wait;
            save = false;
            busyWindow.Begin();
            bw.RunWorkerAsync();
            // ShowDialog blocks until the busy window is dismissed, so afterwards save holds the
            // worker's outcome.
            busyWindow.ShowDialog();

            unsavedEdits = !save;
            return save;
        }
    }
}
