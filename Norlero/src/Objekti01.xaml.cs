/*
 * Lists the dispositions of the current location (Main.Mjesto01) and shows, for the selected one,
 * its containers in a second grid. Window1 drives it in a fixed order: SetObjekti stores what to
 * show, MyLoad runs on the background worker and fills the lists, and MyBind runs afterwards on
 * the UI thread and binds them. Changing the kind or refreshing goes back through
 * Window1.LoadObjekti, which reuses this kept page and repeats that sequence. Opening or creating
 * a disposition hands the lists already held to the editor through Window1.LoadObjekt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Data01;
using Service01;

namespace Norlero
{
    /// <summary>
    /// The disposition list of the chosen location: the dispositions of one kind (Main.Vrsta01)
    /// and their containers; a client user sees only the client's. Opens a disposition, or a new
    /// one of a chosen case and document, in the editor.
    /// </summary>
    public partial class Objekti01 : UserControl, IWindow
    {
        /// <summary>
        /// Used from both threads: MyLoad calls it on the background worker, and Otvori calls it on
        /// the UI thread.
        /// </summary>
        private DispozicijaService service = new DispozicijaService();

        /// <summary>
        /// The kind shown. MyLoad copies it into Main.Vrsta01, so the menu's list button and
        /// Window1's first load start from the last kind shown.
        /// </summary>
        private Main.Vrsta vrsta;
        /// <summary>
        /// The DispozicijaId to select after binding. Null selects no row.
        /// </summary>
        private int? selectObjektId;
        private bool refresh;
        private List<vw_MainDispozicija> objekti;
        /// <summary>
        /// The containers of every listed disposition. grid001_SelectionChanged filters them by
        /// DispozicijaId.
        /// </summary>
        private List<vw_MainDispozicijaKNT> objektiKnt;
        /// <summary>
        /// Read again on every MyLoad, whether or not the lists are refreshed. They are handed to
        /// Predmet001 and to the editor.
        /// </summary>
        private List<vw_Predmet> predmeti;
        private List<vw_Dokument> dokumenti;

        /// <summary>
        /// Set while MyBind fills the combo boxes, so their change handlers don't reload the list.
        /// </summary>
        private bool binding;

        /// <summary>
        /// False after SetObjekti and true once MyBind has finished.
        /// </summary>
        public bool Binded { get; set; }

        public Objekti01()
        {
            InitializeComponent();
        }

        /// <summary>
        /// What the next MyLoad and MyBind show; with refresh the lists are read from the server.
        /// </summary>
        public void SetObjekti(Main.Vrsta vrsta, int? selectObjektId, List<vw_MainDispozicija> objekti, List<vw_MainDispozicijaKNT> objektiKnt, bool refresh)
        {
            this.vrsta = vrsta;
            this.selectObjektId = selectObjektId;
            // A missing list forces a read, so LoadObjekti(..., null, null, true) and any call
            // without both lists always go to the server. The old lists stay in the fields until
            // MyLoad replaces them.
            this.refresh = refresh || objekti == null || objektiKnt == null;
            if (!this.refresh)
            {
                this.objekti = objekti;
                this.objektiKnt = objektiKnt;
            }
            Binded = false;
        }

        public bool MyLoad(ref string error)
        {
            try
            {
                // Runs on the background worker, before any read, so the kind is remembered even
                // when the read fails.
                Main.Vrsta01 = vrsta;
                // A client user is limited to its partner and payer group. Other users pass null
                // for both.
                int? klijentId = Main.IsKompanija ? Main.Korisnik.PartnerId : null;
                int? grupaPlatiteljaId = Main.IsKompanija ? Main.Korisnik.GrupaPlatiteljaId : null;

                if (refresh)
                {
                    // Sve uses the methods that take no kind letter.
                    if (vrsta == Main.Vrsta.Sve)
                    {
                        objekti = service.GetSveDispozicije(Main.Korisnik.KorisnikId, Main.Mjesto01, klijentId, grupaPlatiteljaId);
                        objektiKnt = service.GetSveDispozicijeKNT(Main.Mjesto01, klijentId, grupaPlatiteljaId);
                    }
                    else
                    {
                        // The kind is stored as its first letter: U, I or O.
                        string oznaka = vrsta.ToString().Substring(0, 1);
                        objekti = service.GetDispozicije(Main.Korisnik.KorisnikId, Main.Mjesto01, oznaka, klijentId, grupaPlatiteljaId);
                        objektiKnt = service.GetDispozicijeKNT(Main.Mjesto01, oznaka, klijentId, grupaPlatiteljaId);
                    }
                    // Marks the lists now held as current until the next SetObjekti.
                    refresh = false;
                }

                predmeti = new PredmetService().GetAll().ToList();
                dokumenti = new DokumentService().GetAll().ToList();
            }
            catch (Exception ex)
            {
                // Window1 shows this text and does not add the page.
                error = ex.Message;
                return false;
            }

            return true;
        }

        public void MyBind()
        {
            // Setting ItemsSource and SelectedItem raises cmbVrsta_SelectionChanged. Without this
            // flag that handler would start another load of the list from inside this bind.
            binding = true;
            cmbVrsta.ItemsSource = new[] { Main.Vrsta.Ulazne, Main.Vrsta.Izlazne, Main.Vrsta.Ostale, Main.Vrsta.Sve };
            cmbVrsta.SelectedItem = vrsta;

            // New dispositions only for users who may write and are not client users.
            btnNova.IsEnabled = !Main.IsReadOnly && !Main.IsKompanija;
            binding = false;

            grid001.ItemsSource = objekti;
            // DispozicijaId is compared as int?, so a null selectObjektId matches no row. The row
            // is selected by its position in objekti.
            vw_MainDispozicija item = objekti.FirstOrDefault(n => n.DispozicijaId == selectObjektId);
            if (item != null)
                grid001.SelectRowByIndex(objekti.IndexOf(item), false);

            Binded = true;
        }

        public bool Closing()
        {
            // The list holds nothing unsaved, so leaving the page or closing the window is never
            // refused here.
            return true;
        }

        public void BeforeChange(bool gridChange, EventArgs w, ref bool canContinue)
        {
            canContinue = true;
        }

        private Window1 MainWindow01
        {
            get { return Application.Current.MainWindow as Window1; }
        }

        private void cmbVrsta_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!binding && cmbVrsta.SelectedItem != null)
                MainWindow01.LoadObjekti(false, (Main.Vrsta)cmbVrsta.SelectedItem, null, null, null, true);
        }

        private void btnOsvjezi_Click(object sender, RoutedEventArgs e)
        {
            vw_MainDispozicija item = grid001.SelectedItem as vw_MainDispozicija;
            // Passes the selected id so the same disposition is selected again after the reload.
            MainWindow01.LoadObjekti(false, vrsta, item == null ? (int?)null : item.DispozicijaId, null, null, true);
        }

        private void grid001_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            vw_MainDispozicija item = grid001.SelectedItem as vw_MainDispozicija;
            // No selection clears the container grid.
            gridKnt.ItemsSource = item == null ? null : objektiKnt.Where(n => n.DispozicijaId == item.DispozicijaId).ToList();
        }

        private void grid001_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Otvori();
        }

        private void btnOtvori_Click(object sender, RoutedEventArgs e)
        {
            Otvori();
        }

        private void Otvori()
        {
            vw_MainDispozicija item = grid001.SelectedItem as vw_MainDispozicija;
            if (item == null)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show("Odaberite dispoziciju.", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // Objekt01 marks a disposition in work for workers; one that another worker has open is
            // not opened a second time.
            try
            {
                // && stops early, so the service is asked only for workers. A disposition whose
                // last user is this user, or that has no last user, opens.
                if (Main.IsRadnik001(true) && service.CheckURadu(item.DispozicijaId) && item.ZadnjiKorisnikId.HasValue && item.ZadnjiKorisnikId != Main.Korisnik.KorisnikId)
                {
                    Xceed.Wpf.Toolkit.MessageBox.Show("Dispoziciju trenutno uređuje " + item.ZadnjiKorisnikImePrezime + ".", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
            }
            catch (Exception ex)
            {
                // A failing check leaves the editor unopened.
                Xceed.Wpf.Toolkit.MessageBox.Show(ex.Message, "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // The kind comes from the disposition's own document kind, so a row in the Sve list
            // opens as Ulazne, Izlazne or Ostale.
            MainWindow01.LoadObjekt(item.DispozicijaId, null, objekti, objektiKnt, predmeti, dokumenti, GetVrsta(item.VrstaDokumenta));
        }

        /// <summary>
        /// A new disposition of the case and document chosen in Predmet001: its number is reserved
        /// for that document now, and the editor releases it if the disposition is discarded.
        /// </summary>
        private void btnNova_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01())
                return;

            Predmet001 pred001 = new Predmet001(0, predmeti, 0, dokumenti);
            bool? result = pred001.ShowDialog();
            // A cancelled or closed dialog reserves no number.
            if (!result.HasValue || !result.Value)
                return;

            // Predmet001 chooses from these same lists, so its ids are looked up in them.
            vw_Predmet predmet = predmeti.First(n => n.PredmetId == pred001.PredmetId);
            vw_Dokument dokument = dokumenti.First(n => n.DokumentId == pred001.DokumentId);

            // Read once, so the year of the reserved number, the date and the time all come from
            // the same moment.
            DateTime now = DateTime.Now;
            int broj;
            try
            {
                // The number is reserved per document and year and comes back in broj.
                new DokumentBrojService().Insert(new DokumentBroj { DokumentId = dokument.DokumentId }, now.Year, out broj);
            }
            catch (Exception ex)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show(PomocniLibrary.Pomocna.Error(ex, "broj dokumenta"), "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Built in memory only. The editor receives objektId 0 and this object.
            vw_Dispozicija objekt = new vw_Dispozicija
            {
                PredmetId = predmet.PredmetId,
                PredmetBroj = predmet.Broj,
                PredmetOpis = predmet.Opis,
                PredmetPartnerId = predmet.PartnerId,
                DokumentId = dokument.DokumentId,
                DokumentOznaka = dokument.Oznaka,
                DokumentOpis = dokument.Opis,
                VrstaDokumenta = dokument.VrstaDokumenta,
                Broj = broj,
                Datum = now.Date,
                Vrijeme = new TimeSpan(now.Hour, now.Minute, 0),
                Mjesto01 = Main.Mjesto01,
                Mjesto01Opis = Main.Mjesto01Opis,
                KorisnikId = Main.Korisnik.KorisnikId
            };

            // The editor's kind follows the chosen document, not the kind of the list.
            MainWindow01.LoadObjekt(0, objekt, objekti, objektiKnt, predmeti, dokumenti, GetVrsta(dokument.VrstaDokumenta));
        }

        /// <summary>
        /// Maps a document kind letter to its Vrsta: "I" gives Izlazne. Any other letter, or null,
        /// gives Nista.
        /// </summary>
        private static Main.Vrsta GetVrsta(string vrstaDokumenta)
        {
            // Sve is left out, because it is no document's kind.
            foreach (Main.Vrsta item in new[] { Main.Vrsta.Ulazne, Main.Vrsta.Izlazne, Main.Vrsta.Ostale })
                if (item.ToString().Substring(0, 1) == vrstaDokumenta)
                    return item;

            return Main.Vrsta.Nista;
        }
    }
}
