/*
 * Keeps persons in a static list shared by every Osobe instance and supplies the MyWindow steps
 * over it. Loading copies the list into objekti, SetTexts shows objekt in two text boxes, and
 * SaveObjekt01 copies them back into objekt01. Add01, Update01, Paste01 and Izbrisi01 then write
 * to the list. New ids come from NoviId, which is one more than the largest id present.
 */
using System.Collections.Generic;
using System.Linq;
using ControlLibrary;

namespace Example
{
    public class Osoba
    {
        public int Id { get; set; }
        public string Ime { get; set; }
        public string Prezime { get; set; }
    }

    /// <summary>
    /// A MyWindow over a list of persons held in memory (the store stands for a service).
    /// </summary>
    public partial class Osobe
    {
        /// <summary>
        /// Seeded with one person whose id is 1, so the first NoviId call returns 2.
        /// </summary>
        private static readonly List<Osoba> store = new List<Osoba> { new Osoba { Id = 1, Ime = "Ana", Prezime = "Horvat" } };

        public Osobe()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the control fields passed here are assigned
            // there.
            MyWindow01(btnOtkazi, poruka, osvjeziPoruka, false, "", "", "", null, null, null, null,
                GridModeEnum.Desno, TipEnum.ReadWrite, false, grid001, myGrid, txtView, btnNew, btnSave, btnIzbrisi);
        }

        protected override MyWindowText SetMyWindowText()
        {
            return new MyWindowText
            {
                Novi = new MyText("nova osoba"),
                Izbrisi = new MyText("izbriši"),
                View = new MyText("osobe"),
                NoviUpitnik = new MyText("želite li spremiti novu osobu?"),
                SaveUpitnik = new MyText("želite li spremiti promjene?"),
                BusyWindow = new MyText("osoba je spremljena"),
                BusyWindow01 = new MyText("spremam osobu"),
                Brisanje = new MyText("osoba je izbrisana"),
                Brisanje01 = new MyText("brišem osobu"),
                Copy = new MyText("osoba je kopirana"),
                Copy01 = new MyText("kopiram osobu"),
                Osvjezi = new MyText("popis je osvježen")
            };
        }

        protected override void MyLoad01()
        {
            // Each record is copied, so edits made to objekti items never reach store until
            // Update01 writes them back.
            objekti = store.Select(n => new Osoba { Id = n.Id, Ime = n.Ime, Prezime = n.Prezime }).ToList();
        }

        protected override void SetTexts()
        {
            txtIme.Text = objekt.Ime;
            txtPrezime.Text = objekt.Prezime;
        }

        protected override void SaveObjekt01()
        {
            // A null objekt gives id 0; Add01 then replaces it with NoviId.
            objekt01.Id = objekt == null ? 0 : objekt.Id;
            objekt01.Ime = txtIme.Text;
            objekt01.Prezime = txtPrezime.Text;
        }

        protected override void Validation01(ref string text)
        {
            // With both fields blank, text gains "ime, prezime, ".
            if (string.IsNullOrWhiteSpace(objekt01.Ime))
                text += "ime, ";
            if (string.IsNullOrWhiteSpace(objekt01.Prezime))
                text += "prezime, ";
        }

        protected override bool Add01(ref string error)
        {
            objekt01.Id = NoviId();
            // Adds a copy, so later changes to objekt01 do not alter the stored record.
            store.Add(new Osoba { Id = objekt01.Id, Ime = objekt01.Ime, Prezime = objekt01.Prezime });
            return true;
        }

        protected override bool Update01(ref string error)
        {
            // First throws InvalidOperationException when no stored record has this id.
            Osoba osoba = store.First(n => n.Id == objekt01.Id);
            osoba.Ime = objekt01.Ime;
            osoba.Prezime = objekt01.Prezime;
            return true;
        }

        protected override void ChangeMObjekt()
        {
            // The pasted copy gets a fresh id before Paste01 adds it, so it never shares an id
            // with its source.
            mObjekt.Id = NoviId();
        }

        protected override bool Paste01(ref string error)
        {
            store.Add(new Osoba { Id = mObjekt.Id, Ime = mObjekt.Ime, Prezime = mObjekt.Prezime });
            return true;
        }

        protected override bool Izbrisi01(ref string error)
        {
            // Reports success only when exactly one record matched; if several shared the id, all
            // are removed and false is returned.
            return store.RemoveAll(n => n.Id == objekt.Id) == 1;
        }

        private static int NoviId()
        {
            // With ids 1 and 3 this gives 4, and an empty list gives 1; gaps are never reused.
            return store.Count == 0 ? 1 : store.Max(n => n.Id) + 1;
        }

        protected override string GetTextIzbrisi()
        {
            // For the seeded record this reads "Želite li izbrisati osobu Ana Horvat?".
            return "Želite li izbrisati osobu " + objekt.Ime + " " + objekt.Prezime + "?";
        }
    }
}
