/*
 * Reads and writes disposition records through a LINQ to SQL data context: list methods query the
 * dispositions views, and write methods change, copy, renumber and delete rows in the Dispozicija,
 * DokumentBroj and child tables. The only state the methods share is the public context field.
 * Some methods replace it with a fresh data context before working, and the rest reuse whatever
 * context the last such call left behind. The list methods apply optional client and payer-group
 * filters and sort newest first. They then number the rows whose URadu flag is set and mark
 * whether the calling user may unlock each one. Copy and the six-argument Update run inside a
 * TransactionScope, so their several SubmitChanges calls commit together or not at all.
 */
using PomocniLibrary;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.SqlClient;
using System.Linq;
using Data01;
using System.Linq.Expressions;
using System.Transactions;
using System.Web.Security;

namespace Service01
{
    /// <summary>
    /// One instance keeps one data context in the context field. Entities returned by the read
    /// methods stay tracked by that context until a method that resets it runs.
    /// </summary>
    public class DispozicijaService
    {
        /// <summary>
        /// Shared by every method. CheckURadu, SetURadu, Open, UpdateDispozicijaStatus and the
        /// six-argument Update assign a new context here, so any later call on the same instance
        /// queries through that new one.
        /// </summary>
        public WelvetiaDataContext context = new WelvetiaDataContext();

        /// <summary>
        /// Reads the URadu flag of one disposition from the Dispozicijas table.
        /// </summary>
        public bool CheckURadu(int dispozicijaId)
        {
            // A fresh context means the flag comes from a new query rather than from an entity the
            // previous context may already be tracking.
            context = new WelvetiaDataContext();
            return context.Dispozicijas.FirstOrDefault(n => n.DispozicijaId == dispozicijaId).URadu;
        }

        /// <summary>
        /// Sets or clears the URadu flag and records korisnikId as ZadnjiKorisnikId. After
        /// SubmitChanges completes it returns true.
        /// </summary>
        public bool SetURadu(int dispozicijaId, bool uRadu, int korisnikId)
        {
            context = new WelvetiaDataContext();
            Dispozicija objekt = context.Dispozicijas.FirstOrDefault(n => n.DispozicijaId == dispozicijaId);
            objekt.URadu = uRadu;
            objekt.ZadnjiKorisnikId = korisnikId;
            context.SubmitChanges();
            return true;
        }

        /// <summary>
        /// Moves a disposition to the first document status whose Otvorena flag is true, and stamps
        /// who did it and when. It returns false without writing anything when no such status
        /// exists or the disposition id is not found.
        /// </summary>
        public bool Open(int dispozicijaId, int korisnikId)
        {
            context = new WelvetiaDataContext();
            // CommandTimeout is in seconds and applies only to this context instance; the next
            // method that creates a new context goes back to the default.
            context.CommandTimeout = 90;
            // The status with Otvorena set is looked up by that flag, not by a fixed id. If
            // several statuses have the flag, FirstOrDefault takes whichever the database returns
            // first.
            StatusDokumenta novi = context.StatusDokumentas.FirstOrDefault(n => n.Otvorena == true);
            if (novi == null)
            {
                return false;
            }
            Dispozicija objekt = context.Dispozicijas.FirstOrDefault(n => n.DispozicijaId == dispozicijaId);
            if (objekt == null)
            {
                return false;
            }
            // This path writes ZadnjiKorisnik01 and Datum01. The lock-related ZadnjiKorisnikId and
            // URadu are left unchanged.
            objekt.StatusDokumentaId = novi.StatusDokumentaId;
            objekt.ZadnjiKorisnik01 = korisnikId;
            objekt.Datum01 = DateTime.Now;
            context.SubmitChanges();
            return true;
        }

        /// <summary>
        /// Returns rows of the KNT view for one Mjesto01. Each filter value that is null is left
        /// out of the query. For example, klijentId 7 with grupaPlatiteljaId null matches every row
        /// of that place whose KlijentId is 7, whatever its payer group. The time argument is not
        /// read.
        /// </summary>
        public List<vw_MainDispozicijaKNT> GetSveDispozicijeKNT(string mjesto01, int? klijentId, int? grupaPlatiteljaId, bool time = true)
        {
            context.CommandTimeout = 90;
            IQueryable<vw_MainDispozicijaKNT> upit = context.vw_MainDispozicijaKNTs;
            // The four branches cover the null/non-null combinations of the two filters. Mjesto01
            // is compared in every branch, so a null mjesto01 only matches rows whose Mjesto01 is
            // null in the database.
            if (klijentId.HasValue && grupaPlatiteljaId.HasValue)
            {
                upit = context.vw_MainDispozicijaKNTs.Where(n => n.Mjesto01 == mjesto01 && n.KlijentId == klijentId.Value && n.GrupaPlatiteljaId == grupaPlatiteljaId.Value);
            }
            else
            {
                if (klijentId.HasValue)
                {
                    upit = context.vw_MainDispozicijaKNTs.Where(n => n.Mjesto01 == mjesto01 && n.KlijentId == klijentId.Value);
                }
                else
                {
                    if (grupaPlatiteljaId.HasValue)
                    {
                        upit = context.vw_MainDispozicijaKNTs.Where(n => n.Mjesto01 == mjesto01 && n.GrupaPlatiteljaId == grupaPlatiteljaId.Value);
                    }
                    else
                    {
                        upit = context.vw_MainDispozicijaKNTs.Where(n => n.Mjesto01 == mjesto01);
                    }
                }
            }

            return upit.ToList();
        }

        /// <summary>
        /// Loads the whole partner view into memory.
        /// </summary>
        public List<vw_Partner> GetAllPartneri()
        {
            try
            {
                return context.vw_Partners.ToList();
            }
            catch
            {
                // Any exception becomes a null result, so a caller can tell a failed read (null)
                // from an empty table (empty list).
                return null;
            }
        }

        /// <summary>
        /// Returns the table entity for one id, or null both when no row matches and when the query
        /// throws. It uses the current shared context, so the entity may be one that context
        /// already tracks.
        /// </summary>
        public Dispozicija GetDispozicija(int dispozicijaID)
        {
            try
            {
                return context.Dispozicijas.Where(x => x.DispozicijaId == dispozicijaID).FirstOrDefault();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Sets StatusDokumentaId directly to the given status id on a fresh context. It returns
        /// false only when an exception is thrown.
        /// </summary>
        public bool UpdateDispozicijaStatus(int dispozicijaID, int status)
        {
            try
            {
                context = new WelvetiaDataContext();
                context.CommandTimeout = 90;
                Dispozicija diz = context.Dispozicijas.Where(x => x.DispozicijaId == dispozicijaID).FirstOrDefault();
                // When the id is not found nothing is changed. The following SubmitChanges then
                // has nothing to send and the method still returns true.
                if (diz != null)
                    diz.StatusDokumentaId = status;
                context.SubmitChanges();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds KNT view objects in memory from dispositions the caller already holds, instead of
        /// querying the KNT view.
        /// </summary>
        public List<vw_MainDispozicijaKNT> GetDispozicijeKNT(List<vw_MainDispozicija> objekti)
        {
            context.CommandTimeout = 90;
            Table<DispozicijaKNT> promKNT = context.DispozicijaKNTs;


            // Pulls the DispozicijaId and Broj of every DispozicijaKNT row into memory, not just
            // the rows for the given dispositions, because the join with the caller's list cannot
            // run in SQL.
            var objekti01 = (from n in promKNT select new { DispozicijaId = n.DispozicijaId, Broj = n.Broj }).ToList();

            // In-memory join yields one result per matching KNT row. For example, a disposition
            // with three KNT rows gives three objects that differ only in Broj, and one with none
            // gives nothing. KlijentId is filled from NaruciteljId, and the objects are newly
            // built rather than loaded from the view.
            var ob = (from t1 in objekti from t2 in objekti01 where t1.DispozicijaId == t2.DispozicijaId select new vw_MainDispozicijaKNT() { Broj = t2.Broj, DispozicijaId = t1.DispozicijaId, GrupaPlatiteljaId = t1.GrupaPlatiteljaId, KlijentId = t1.NaruciteljId, Mjesto01 = t1.Mjesto01, VrstaDokumenta = t1.VrstaDokumenta }).ToList();
            return ob;

        }

        /// <summary>
        /// Same filtering as GetSveDispozicijeKNT, with VrstaDokumenta equal to vrsta added in
        /// every branch. The time argument is not read.
        /// </summary>
        public List<vw_MainDispozicijaKNT> GetDispozicijeKNT(string mjesto01, string vrsta, int? klijentId, int? grupaPlatiteljaId, bool time = true)
        {
            context.CommandTimeout = 90;
            IQueryable<vw_MainDispozicijaKNT> upit = context.vw_MainDispozicijaKNTs;
            if (klijentId.HasValue && grupaPlatiteljaId.HasValue)
            {
                upit = context.vw_MainDispozicijaKNTs.Where(n => n.Mjesto01 == mjesto01 && n.VrstaDokumenta == vrsta && n.KlijentId == klijentId.Value && n.GrupaPlatiteljaId == grupaPlatiteljaId.Value);
            }
            else
            {
                if (klijentId.HasValue)
                {
                    upit = context.vw_MainDispozicijaKNTs.Where(n => n.Mjesto01 == mjesto01 && n.VrstaDokumenta == vrsta && n.KlijentId == klijentId.Value);
                }
                else
                {
                    if (grupaPlatiteljaId.HasValue)
                    {
                        upit = context.vw_MainDispozicijaKNTs.Where(n => n.Mjesto01 == mjesto01 && n.VrstaDokumenta == vrsta && n.GrupaPlatiteljaId == grupaPlatiteljaId.Value);
                    }
                    else
                    {
                        upit = context.vw_MainDispozicijaKNTs.Where(n => n.Mjesto01 == mjesto01 && n.VrstaDokumenta == vrsta);
                    }
                }
            }
            return upit.ToList();
        }
        /// <summary>
        /// Returns the vw_Dispozicija row for the id, or null when none matches.
        /// </summary>
        public vw_Dispozicija Get(int objektId)
        {
            context.CommandTimeout = 90;
            vw_Dispozicija objekt = context.vw_Dispozicijas.FirstOrDefault(n => n.DispozicijaId == objektId);
            return objekt;
        }

        /// <summary>
        /// Builds a short display caption for a disposition from three view columns. The projection
        /// fetches only those columns instead of the whole row.
        /// </summary>
        public string Get01(int objektId)
        {
            var o = context.vw_Dispozicijas.Where(p => p.DispozicijaId == objektId).Select(p => new { DokumentOznaka = p.DokumentOznaka, DokumentOpis = p.DokumentOpis, Broj = p.Broj }).FirstOrDefault();
            if (o != null)
            {
                // Example: DokumentOznaka "AB", DokumentOpis "Opis" and Broj 12 give "AB - Opis
                // Broj: 12", with four spaces before Broj. A missing id gives an empty string.
                return o.DokumentOznaka + " - " + o.DokumentOpis + "    Broj: " + o.Broj.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Loads one row of the main view and sets Otkljucaj on it, or returns null when the id is
        /// unknown.
        /// </summary>
        public vw_MainDispozicija GetMainDispozicija(int korisnikId, int dispozicijaId)
        {
            context.CommandTimeout = 90;
            var objekt = context.vw_MainDispozicijas.FirstOrDefault(n => n.DispozicijaId == dispozicijaId);
            if (objekt != null)
            {
                // Otkljucaj is true only when the disposition is marked URadu and its
                // ZadnjiKorisnikId, passed through MyExtensions.ToInt, equals the caller. A
                // disposition that is not URadu is never unlockable.
                if (objekt.URadu && MyExtensions.ToInt(objekt.ZadnjiKorisnikId) == korisnikId)
                {
                    objekt.Otkljucaj = true;
                }
                else
                {
                    objekt.Otkljucaj = false;
                }
            }
            return objekt;
        }

        public vw_MainDispozicijaKNT GetMainDispozicijaKnt(int dispozicijaId)
        {

            var objekt = context.vw_MainDispozicijaKNTs.FirstOrDefault(n => n.DispozicijaId == dispozicijaId);
            return objekt;
        }

        /// <summary>
        /// Lists every main-view disposition for a place, newest Datum first with Vrijeme breaking
        /// ties. Client and payer-group filters apply only when given. The time argument is not
        /// read.
        /// </summary>
        public List<vw_MainDispozicija> GetSveDispozicije(int korisnikId, string mjesto01, int? klijentId, int? grupaPlatiteljaId, bool time = true)
        {

            IQueryable<vw_MainDispozicija> upit;

            if (klijentId.HasValue && grupaPlatiteljaId.HasValue)
            {
                // The query is only composed here. It runs against the database at the ToList
                // below, after the branch has chosen its filters.
                upit = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && n.NaruciteljId == klijentId.Value && n.GrupaPlatiteljaId == grupaPlatiteljaId.Value).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme);
            }
            else
            {
                if (klijentId.HasValue)
                {
                    upit = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && n.NaruciteljId == klijentId.Value).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme);
                }
                else
                {
                    if (grupaPlatiteljaId.HasValue)
                    {
                        upit = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && n.GrupaPlatiteljaId == grupaPlatiteljaId.Value).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme);
                    }
                    else
                    {
                        upit = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme);
                    }
                }
            }



            // The counter starts at 1 and only advances for URadu rows, so RedniBroj numbers just
            // those rows, in the list's date order.
            int red = 1;
            List<vw_MainDispozicija> rez = upit.ToList();
            // The filtered list holds the same objects as rez, so values set in the loop appear in
            // the returned list. Rows that are not URadu keep RedniBroj and Otkljucaj as loaded.
            var query = rez.Where(x => x.URadu).ToList();
            foreach (vw_MainDispozicija disp in query)
            {
                // Example: with rows ordered A, B, C where only A and C are URadu, A gets "1." and
                // C gets "2.".
                disp.RedniBroj = red.ToString() + ".";
                red++;
                // Every row reaching here is URadu, so the test comes down to whether the row's
                // last user is korisnikId.
                if (disp.URadu && MyExtensions.ToInt(disp.ZadnjiKorisnikId) == korisnikId)
                {
                    disp.Otkljucaj = true;
                }
                else
                {
                    disp.Otkljucaj = false;
                }
            }


            return rez;
        }

        /// <summary>
        /// Same as GetSveDispozicije, but at most 3000 rows are read.
        /// </summary>
        public List<vw_MainDispozicija> GetSveDispozicijeTake(int korisnikId, string mjesto01, int? klijentId, int? grupaPlatiteljaId, bool time = true)
        {

            IQueryable<vw_MainDispozicija> upit;

            if (klijentId.HasValue && grupaPlatiteljaId.HasValue)
            {
                // Take follows the descending sort, so the 3000 kept are the newest by Datum and
                // then Vrijeme. Rows beyond that are never loaded.
                upit = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && n.NaruciteljId == klijentId.Value && n.GrupaPlatiteljaId == grupaPlatiteljaId.Value).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme).Take(3000);
            }
            else
            {
                if (klijentId.HasValue)
                {
                    upit = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && n.NaruciteljId == klijentId.Value).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme).Take(3000);
                }
                else
                {
                    if (grupaPlatiteljaId.HasValue)
                    {
                        upit = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && n.GrupaPlatiteljaId == grupaPlatiteljaId.Value).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme).Take(3000);
                    }
                    else
                    {
                        upit = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme).Take(3000);
                    }
                }
            }



            int red = 1;
            List<vw_MainDispozicija> rez = upit.ToList();
            var query = rez.Where(x => x.URadu).ToList();
            foreach (vw_MainDispozicija disp in query)
            {
                disp.RedniBroj = red.ToString() + ".";
                red++;
                if (disp.URadu && MyExtensions.ToInt(disp.ZadnjiKorisnikId) == korisnikId)
                {
                    disp.Otkljucaj = true;
                }
                else
                {
                    disp.Otkljucaj = false;
                }
            }


            return rez;
        }

        /// <summary>
        /// Same as GetSveDispozicije, limited to dispositions whose Datum year is godina or later.
        /// The default godina of -1 lets every row through.
        /// </summary>
        public List<vw_MainDispozicija> GetSveDispozicijeByGodina(int korisnikId, string mjesto01, int? klijentId, int? grupaPlatiteljaId, bool time = true, int godina = -1)
        {

            IQueryable<vw_MainDispozicija> upit;

            if (klijentId.HasValue && grupaPlatiteljaId.HasValue)
            {
                // Example: godina 2023 keeps dates in 2023 and 2024 and drops 2022. The year test
                // is placed in the same Where as the other filters.
                upit = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && n.NaruciteljId == klijentId.Value && n.GrupaPlatiteljaId == grupaPlatiteljaId.Value && n.Datum.Year >= godina).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme);
            }
            else
            {
                if (klijentId.HasValue)
                {
                    upit = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && n.NaruciteljId == klijentId.Value && n.Datum.Year >= godina).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme);
                }
                else
                {
                    if (grupaPlatiteljaId.HasValue)
                    {
                        upit = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && n.GrupaPlatiteljaId == grupaPlatiteljaId.Value && n.Datum.Year >= godina).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme);
                    }
                    else
                    {
                        upit = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && n.Datum.Year >= godina).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme);
                    }
                }
            }



            int red = 1;
            List<vw_MainDispozicija> rez = upit.ToList();
            var query = rez.Where(x => x.URadu).ToList();
            foreach (vw_MainDispozicija disp in query)
            {
                disp.RedniBroj = red.ToString() + ".";
                red++;
                if (disp.URadu && MyExtensions.ToInt(disp.ZadnjiKorisnikId) == korisnikId)
                {
                    disp.Otkljucaj = true;
                }
                else
                {
                    disp.Otkljucaj = false;
                }
            }


            return rez;
        }

        /// <summary>
        /// Dispositions from month mjesec of year godina onward: with godina 2023 and mjesec 6, March
        /// 2024 is included and March 2023 is not. The defaults -1 disable the test.
        /// </summary>
        public List<vw_MainDispozicija> GetSveDispozicijeByMonth(int korisnikId, string mjesto01, int? klijentId, int? grupaPlatiteljaId, bool time = true, int godina = -1, int mjesec = -1)
        {
            // Raises the timeout only for this query. The other list methods keep whatever timeout
            // the current context has.
            context.CommandTimeout = 90;
            IQueryable<vw_MainDispozicija> upit;

            if (klijentId.HasValue && grupaPlatiteljaId.HasValue)
            {
                upit = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && n.NaruciteljId == klijentId.Value && n.GrupaPlatiteljaId == grupaPlatiteljaId.Value && (n.Datum.Year > godina || (n.Datum.Year == godina && n.Datum.Month >= mjesec))).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme);
            }
            else
            {
                if (klijentId.HasValue)
                {
                    upit = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && n.NaruciteljId == klijentId.Value && (n.Datum.Year > godina || (n.Datum.Year == godina && n.Datum.Month >= mjesec))).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme);
                }
                else
                {
                    if (grupaPlatiteljaId.HasValue)
                    {
                        upit = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && n.GrupaPlatiteljaId == grupaPlatiteljaId.Value && (n.Datum.Year > godina || (n.Datum.Year == godina && n.Datum.Month >= mjesec))).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme);
                    }
                    else
                    {
                        upit = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && (n.Datum.Year > godina || (n.Datum.Year == godina && n.Datum.Month >= mjesec))).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme);
                    }
                }
            }



            int red = 1;
            List<vw_MainDispozicija> rez = upit.ToList();
            var query = rez.Where(x => x.URadu).ToList();
            foreach (vw_MainDispozicija disp in query)
            {
                disp.RedniBroj = red.ToString() + ".";
                red++;
                if (disp.URadu && MyExtensions.ToInt(disp.ZadnjiKorisnikId) == korisnikId)
                {
                    disp.Otkljucaj = true;
                }
                else
                {
                    disp.Otkljucaj = false;
                }
            }
            return rez;
        }

        /// <summary>
        /// Lists a place's dispositions that are open and were created today within about the last
        /// hour. Numbering and unlock flags are applied afterwards as in GetSveDispozicije.
        /// </summary>
        public List<vw_MainDispozicija> GetSveZadnjeDispozicije(int korisnikId, string mjesto01, int? klijentId, int? grupaPlatiteljaId)
        {
            IQueryable<vw_MainDispozicija> upit;

            if (klijentId.HasValue && grupaPlatiteljaId.HasValue)
            {
                upit = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && n.NaruciteljId == klijentId.Value && n.GrupaPlatiteljaId == grupaPlatiteljaId.Value).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme);
            }
            else
            {
                if (klijentId.HasValue)
                {
                    upit = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && n.NaruciteljId == klijentId.Value).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme);
                }
                else
                {
                    if (grupaPlatiteljaId.HasValue)
                    {
                        upit = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && n.GrupaPlatiteljaId == grupaPlatiteljaId.Value).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme);
                    }
                    else
                    {
                        upit = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme);
                    }
                }
            }
            // Keeps rows dated today, marked Otvorena and not Zatvorena, whose Vrijeme placed on
            // today's date is at most 60 minutes before now. SqlMethods.DateDiffMinute runs only
            // inside LINQ to SQL and counts minute boundaries. Example: at 10:15 a Vrijeme of
            // 09:30 gives 45 and is kept, 09:10 gives 65 and is dropped. A Vrijeme later than now
            // gives a negative difference and is kept.
            upit = upit.Where(n => n.Datum.Date == DateTime.Now.Date && SqlMethods.DateDiffMinute(new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, n.Vrijeme.Hours, n.Vrijeme.Minutes, n.Vrijeme.Seconds), DateTime.Now) <= 60 && n.Otvorena == true && n.Zatvorena == false);

            int red = 1;
            List<vw_MainDispozicija> rez = upit.ToList();
            var query = rez.Where(x => x.URadu).ToList();
            foreach (vw_MainDispozicija disp in query)
            {
                disp.RedniBroj = red.ToString() + ".";
                red++;
                if (disp.URadu && MyExtensions.ToInt(disp.ZadnjiKorisnikId) == korisnikId)
                {
                    disp.Otkljucaj = true;
                }
                else
                {
                    disp.Otkljucaj = false;
                }
            }


            return rez;
        }

        /// <summary>
        /// Lists a place's print-relevant dispositions: type U or I, or type O whose DokumentOznaka
        /// starts with "DDR". Subject, client and payer group are each applied only when given. The
        /// result is sorted newest first.
        /// </summary>
        public List<vw_MainDispozicija> GetPrintDispozicije(string mjesto01, int? predmetId, int? klijentId, int? grupaPlatiteljaId)
        {
            context.CommandTimeout = 90;
            List<vw_MainDispozicija> rez;
            if (klijentId.HasValue && grupaPlatiteljaId.HasValue)
            {
                if (!predmetId.HasValue)
                {
                    // No predmetId, so every subject of the place qualifies. The following branch
                    // is the same query with PredmetId added.
                    rez = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && (n.VrstaDokumenta == "U" || n.VrstaDokumenta == "I" || (n.VrstaDokumenta == "O" && n.DokumentOznaka.StartsWith("DDR"))) && n.NaruciteljId == klijentId.Value && n.GrupaPlatiteljaId == grupaPlatiteljaId.Value).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme).ToList();
                }
                else
                {
                    // PredmetId is nullable here and compared to the nullable argument directly,
                    // so the query matches the given subject.
                    rez = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && n.PredmetId == predmetId && (n.VrstaDokumenta == "U" || n.VrstaDokumenta == "I" || (n.VrstaDokumenta == "O" && n.DokumentOznaka.StartsWith("DDR"))) && n.NaruciteljId == klijentId.Value && n.GrupaPlatiteljaId == grupaPlatiteljaId.Value).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme).ToList();
                }
            }
            else
            {
                if (klijentId.HasValue)
                {
                    if (!predmetId.HasValue)
                    {
                        rez = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && (n.VrstaDokumenta == "U" || n.VrstaDokumenta == "I" || (n.VrstaDokumenta == "O" && n.DokumentOznaka.StartsWith("DDR"))) && n.NaruciteljId == klijentId.Value).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme).ToList();
                    }
                    else
                    {
                        rez = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && n.PredmetId == predmetId && (n.VrstaDokumenta == "U" || n.VrstaDokumenta == "I" || (n.VrstaDokumenta == "O" && n.DokumentOznaka.StartsWith("DDR"))) && n.NaruciteljId == klijentId.Value).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme).ToList();
                    }
                }
                else
                {
                    if (grupaPlatiteljaId.HasValue)
                    {
                        if (!predmetId.HasValue)
                        {
                            rez = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && (n.VrstaDokumenta == "U" || n.VrstaDokumenta == "I" || (n.VrstaDokumenta == "O" && n.DokumentOznaka.StartsWith("DDR"))) && n.GrupaPlatiteljaId == grupaPlatiteljaId.Value).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme).ToList();
                        }
                        else
                        {
                            rez = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && n.PredmetId == predmetId && (n.VrstaDokumenta == "U" || n.VrstaDokumenta == "I" || (n.VrstaDokumenta == "O" && n.DokumentOznaka.StartsWith("DDR"))) && n.GrupaPlatiteljaId == grupaPlatiteljaId.Value).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme).ToList();
                        }
                    }
                    else
                    {
                        if (!predmetId.HasValue)
                        {
                            rez = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && (n.VrstaDokumenta == "U" || n.VrstaDokumenta == "I" || (n.VrstaDokumenta == "O" && n.DokumentOznaka.StartsWith("DDR")))).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme).ToList();
                        }
                        else
                        {
                            rez = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && n.PredmetId == predmetId && (n.VrstaDokumenta == "U" || n.VrstaDokumenta == "I" || (n.VrstaDokumenta == "O" && n.DokumentOznaka.StartsWith("DDR")))).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme).ToList();
                        }
                    }

                }

            }

            return rez;
        }

        /// <summary>
        /// Like GetSveDispozicije but restricted to VrstaDokumenta equal to vrsta. It applies the
        /// same numbering of URadu rows and the same unlock rule. The time argument is not read.
        /// </summary>
        public List<vw_MainDispozicija> GetDispozicije(int korisnikId, string mjesto01, string vrsta, int? klijentId, int? grupaPlatiteljaId, bool time = true)
        {

            IQueryable<vw_MainDispozicija> upit;

            if (klijentId.HasValue && grupaPlatiteljaId.HasValue)
            {
                upit = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && n.VrstaDokumenta == vrsta && n.NaruciteljId == klijentId.Value && n.GrupaPlatiteljaId == grupaPlatiteljaId.Value).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme);
            }
            else
            {
                if (klijentId.HasValue)
                {
                    upit = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && n.VrstaDokumenta == vrsta && n.NaruciteljId == klijentId.Value).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme);
                }
                else
                {
                    if (grupaPlatiteljaId.HasValue)
                    {
                        upit = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && n.VrstaDokumenta == vrsta && n.GrupaPlatiteljaId == grupaPlatiteljaId.Value).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme);
                    }
                    else
                    {
                        upit = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && n.VrstaDokumenta == vrsta).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme);
                    }
                }
            }



            int red = 1;
            List<vw_MainDispozicija> rez = upit.ToList();
            var query = rez.Where(x => x.URadu).ToList();
            foreach (vw_MainDispozicija disp in query)
            {
                disp.RedniBroj = red.ToString() + ".";
                red++;
                if (disp.URadu && MyExtensions.ToInt(disp.ZadnjiKorisnikId) == korisnikId)
                {
                    disp.Otkljucaj = true;
                }
                else
                {
                    disp.Otkljucaj = false;
                }
            }


            return rez;
        }

        /// <summary>
        /// Like GetSveZadnjeDispozicije, restricted to one VrstaDokumenta. Only open, not closed
        /// dispositions from today with a Vrijeme at most 60 minutes before now are returned.
        /// </summary>
        public List<vw_MainDispozicija> GetZadnjeDispozicije(int korisnikId, string mjesto01, string vrsta, int? klijentId, int? grupaPlatiteljaId)
        {
            IQueryable<vw_MainDispozicija> upit;

            if (klijentId.HasValue && grupaPlatiteljaId.HasValue)
            {
                upit = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && n.VrstaDokumenta == vrsta && n.NaruciteljId == klijentId.Value && n.GrupaPlatiteljaId == grupaPlatiteljaId.Value).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme);
            }
            else
            {
                if (klijentId.HasValue)
                {
                    upit = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && n.VrstaDokumenta == vrsta && n.NaruciteljId == klijentId.Value).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme);
                }
                else
                {
                    if (grupaPlatiteljaId.HasValue)
                    {
                        upit = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && n.VrstaDokumenta == vrsta && n.GrupaPlatiteljaId == grupaPlatiteljaId.Value).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme);
                    }
                    else
                    {
                        upit = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && n.VrstaDokumenta == vrsta).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme);
                    }
                }
            }

            // The same time window as GetSveZadnjeDispozicije: today's date, DateDiffMinute of at
            // most 60, Otvorena true and Zatvorena false. It is added after the branch filters,
            // and the result keeps their ordering.
            upit = upit.Where(n => n.Datum.Date == DateTime.Now.Date && SqlMethods.DateDiffMinute(new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, n.Vrijeme.Hours, n.Vrijeme.Minutes, n.Vrijeme.Seconds), DateTime.Now) <= 60 && n.Otvorena == true && n.Zatvorena == false);

            int red = 1;
            List<vw_MainDispozicija> rez = upit.ToList();
            var query = rez.Where(x => x.URadu).ToList();
            foreach (vw_MainDispozicija disp in query)
            {
                disp.RedniBroj = red.ToString() + ".";
                red++;
                if (disp.URadu && MyExtensions.ToInt(disp.ZadnjiKorisnikId) == korisnikId)
                {
                    disp.Otkljucaj = true;
                }
                else
                {
                    disp.Otkljucaj = false;
                }
            }


            return rez;
        }

        /// <summary>
        /// Returns the other dispositions of one subject whose VrstaDokumenta differs from vrsta,
        /// for one place. They are sorted by Datum only, so rows on the same date keep no defined
        /// time order.
        /// </summary>
        public List<vw_MainDispozicija> GetDispozicije01(string mjesto01, string vrsta, int predmetId)
        {
            return context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && n.PredmetId == predmetId && n.VrstaDokumenta != vrsta).OrderByDescending(n => n.Datum).ToList();
        }

        /// <summary>
        /// Applies the same document-type filter as the other GetPrintDispozicije, without a
        /// subject filter. The oznaka argument is not used by the query.
        /// </summary>
        public List<vw_MainDispozicija> GetPrintDispozicije(string mjesto01, string oznaka, int? klijentId, int? grupaPlatiteljaId)
        {
            List<vw_MainDispozicija> rez;
            if (klijentId.HasValue && grupaPlatiteljaId.HasValue)
            {
                rez = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && (n.VrstaDokumenta == "U" || n.VrstaDokumenta == "I" || (n.VrstaDokumenta == "O" && n.DokumentOznaka.StartsWith("DDR"))) && n.NaruciteljId == klijentId.Value && n.GrupaPlatiteljaId == grupaPlatiteljaId.Value).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme).ToList();
            }
            else
            {
                if (klijentId.HasValue)
                {
                    rez = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && (n.VrstaDokumenta == "U" || n.VrstaDokumenta == "I" || (n.VrstaDokumenta == "O" && n.DokumentOznaka.StartsWith("DDR"))) && n.NaruciteljId == klijentId.Value).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme).ToList();
                }
                else
                {
                    if (grupaPlatiteljaId.HasValue)
                    {
                        rez = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && (n.VrstaDokumenta == "U" || n.VrstaDokumenta == "I" || (n.VrstaDokumenta == "O" && n.DokumentOznaka.StartsWith("DDR"))) && n.GrupaPlatiteljaId == grupaPlatiteljaId.Value).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme).ToList();
                    }
                    else
                    {
                        rez = context.vw_MainDispozicijas.Where(n => n.Mjesto01 == mjesto01 && (n.VrstaDokumenta == "U" || n.VrstaDokumenta == "I" || (n.VrstaDokumenta == "O" && n.DokumentOznaka.StartsWith("DDR")))).OrderByDescending(n => n.Datum).ThenByDescending(n => n.Vrijeme).ToList();
                    }

                }

            }

            return rez;
        }

        /// <summary>
        /// Returns the highest Broj registered in DokumentBroj for a document, or 0 when it has
        /// none. The query has no year filter, so numbers from every godina count.
        /// </summary>
        private int GetMaxBroj(int dokumentId)
        {
            // The cast to int? makes Max over an empty set return null instead of throwing, and
            // that null is turned into 0 below.
            int? novi = context.DokumentBrojs.Where(p => p.DokumentId == dokumentId).Select(p => (int?)p.Broj).Max();
            if (novi.HasValue)
            {
                return novi.Value;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Reserves the next number for a document by inserting a DokumentBroj row. Example: a
        /// highest existing Broj of 41 gives 42, and no existing rows give 1. It always returns
        /// true; failures surface as exceptions from SubmitChanges.
        /// </summary>
        private bool InsertDokumentBroj(DokumentBroj dokumentBroj, out int broj)
        {
            // Reading the max and inserting are two separate round trips on the shared context.
            // The result depends on no other insert for the same DokumentId landing in between.
            broj = GetMaxBroj(dokumentBroj.DokumentId) + 1;
            dokumentBroj.Broj = broj;
            context.DokumentBrojs.InsertOnSubmit(dokumentBroj);
            context.SubmitChanges();
            return true;
        }
        /// <summary>
        /// Creates a new disposition from an existing one under dokumentId and predmetId, with a
        /// fresh number, and copies its attachments, goods and, conditionally, its KNT rows and
        /// goods-KNT links. The new id comes back in objektId01. On failure it returns false with
        /// the exception message placed in error.
        /// </summary>
        public bool Copy(bool zatvorena, int korisnikId, int objektId, int dokumentId, int predmetId, out int objektId01, ref string error)
        {
            // An out parameter must be set on every path, so a failed copy reports 0.
            objektId01 = 0;
            // The source row and its children are loaded through a second context, context01, and
            // then inserted as new rows through the shared context.
            WelvetiaDataContext context01 = new WelvetiaDataContext();
            try
            {
                Dokument dokument = context.Dokuments.Where(x => x.DokumentId == dokumentId).FirstOrDefault();
                StatusDokumenta status = context.StatusDokumentas.FirstOrDefault(n => n.Otvorena == true);
                // This entity becomes the copy. Its fields are overwritten below and it is
                // inserted, so the source row itself is reread later through context when it needs
                // changing.
                Dispozicija objekt = context01.Dispozicijas.FirstOrDefault(n => n.DispozicijaId == objektId);
                // Looks up the source's document so the next step can tell whether the copy keeps
                // the same document.
                Dokument dokument01 = context.Dokuments.Where(x => x.DokumentId == objekt.DokumentId).FirstOrDefault();

                List<DispozicijaPrilog> prilozi = context01.DispozicijaPrilogs.Where(n => n.DispozicijaId == objektId).ToList();
                List<DispozicijaRoba> robe = context01.DispozicijaRobas.Where(n => n.DispozicijaId == objektId).ToList();
                List<DispozicijaKNT> knts = context01.DispozicijaKNTs.Where(n => n.DispozicijaId == objektId).ToList();
                List<int> robaIds = new List<int>();
                List<int> KNTIds = new List<int>();

                // The old goods ids are kept so the goods-KNT link rows can be found before the
                // goods entities get new ids.
                robaIds = robe.Select(p => p.RobaId).ToList();

                bool b = true;
                // KNT rows are copied only when the target document is the source's own. Otherwise
                // KNTIds stays empty, robeKnt matches nothing, and neither KNT rows nor goods-KNT
                // links are copied.
                b = dokument.DokumentId == dokument01.DokumentId;
                if (b)
                {
                    KNTIds = knts.Select(p => p.KNT_Id).ToList();
                }

                // Loads the link rows whose goods and KNT ids both belong to the source. This runs
                // before the transaction and before any ids change.
                var robeKnt = (from n in context.DispozicijaRobaKNTs where robaIds.Contains(n.RobaId) && KNTIds.Contains(n.KNT_Id) select n).ToList();

                // Every SubmitChanges inside this scope, including the number reservation, is
                // rolled back if the scope is disposed without Complete. The catch returns before
                // Complete, so a failure leaves no partial copy.
                using (TransactionScope scope = new TransactionScope())
                {
                    try
                    {
                        int broj;
                        DokumentBroj data = new DokumentBroj();
                        data.DokumentId = dokumentId;
                        data.godina = DateTime.Now.Year;
                        // The reserved number's DokumentBroj row records the current year, and the
                        // copy gets that number as Broj.
                        InsertDokumentBroj(data, out broj);
                        objekt.Broj = broj;
                        objekt.Datum = DateTime.Now;
                        // Vrijeme is rebuilt from the new Datum to whole seconds, so date and time
                        // describe the same moment.
                        objekt.Vrijeme = new TimeSpan(objekt.Datum.Hour, objekt.Datum.Minute, objekt.Datum.Second);
                        objekt.DokumentId = dokumentId;
                        objekt.PredmetId = predmetId;
                        objekt.URadu = false;
                        objekt.StatusDokumentaId = status.StatusDokumentaId;
                        objekt.KorisnikId = null;
                        // Inserting the loaded entity makes the database assign a new identity,
                        // which SubmitChanges writes back into DispozicijaId.
                        context.Dispozicijas.InsertOnSubmit(objekt);
                        context.SubmitChanges();
                        // From here objekt.DispozicijaId holds the new id. objektId still holds
                        // the source id, and that is what the final lookup uses.
                        objektId01 = objekt.DispozicijaId;

                        foreach (DispozicijaPrilog item in prilozi)
                        {
                            // Attachments are repointed to the new disposition and inserted as new
                            // rows in one submit.
                            item.DispozicijaId = objektId01;
                        }
                        context.DispozicijaPrilogs.InsertAllOnSubmit(prilozi);
                        context.SubmitChanges();
                        // Maps each old goods id to its new id. Each item is submitted on its own
                        // so the database-generated id is known before the next one; for example,
                        // old 15 becomes new 88 and is stored as novi[15] = 88.
                        Dictionary<int, int> novi = new Dictionary<int, int>();
                        foreach (DispozicijaRoba item in robe)
                        {
                            item.DispozicijaId = objektId01;
                            var oldRobaId = item.RobaId;
                            novi.Add(oldRobaId, 0);
                            context.DispozicijaRobas.InsertOnSubmit(item);
                            context.SubmitChanges();
                            novi[oldRobaId] = item.RobaId;
                        }
                        Dictionary<int, int> noviKnt = new Dictionary<int, int>();
                        // Same old-to-new mapping for KNT rows, done only when the document did
                        // not change.
                        if (b)
                        {
                            foreach (DispozicijaKNT item in knts)
                            {
                                item.DispozicijaId = objektId01;
                                var oldKNT = item.KNT_Id;
                                Console.WriteLine(oldKNT);
                                noviKnt.Add(oldKNT, 0);
                                context.DispozicijaKNTs.InsertOnSubmit(item);
                                context.SubmitChanges();
                                noviKnt[oldKNT] = item.KNT_Id;
                                Console.WriteLine(noviKnt[oldKNT]);
                            }
                        }

                        List<DispozicijaRobaKNT> novaRobaKnt = new List<DispozicijaRobaKNT>();

                        foreach (DispozicijaRobaKNT r in robeKnt)
                        {
                            // New link rows take their quantities from the source row. KNT_Id and
                            // RobaId are translated through the two maps, so each link points at
                            // the copied KNT and goods rows.
                            DispozicijaRobaKNT novaRobaK = new DispozicijaRobaKNT
                            {
                                BrojKomada = r.BrojKomada,
                                KNT_Id = noviKnt[r.KNT_Id],
                                Netto = r.Netto,
                                Pakiranje = r.Pakiranje,
                                RobaId = novi[r.RobaId],
                                Volumen = r.Volumen
                            };
                            novaRobaKnt.Add(novaRobaK);

                        }
                        context.DispozicijaRobaKNTs.InsertAllOnSubmit(novaRobaKnt);
                        context.SubmitChanges();
                        // When zatvorena is false, the source disposition is released (URadu
                        // false) and ZadnjiKorisnikId is set to the caller. This happens inside
                        // the same transaction as the copy.
                        if (!zatvorena)
                        {
                            // The source row is reread through the shared context because the
                            // entity loaded earlier has become the copy.
                            var objekt01 = context.Dispozicijas.FirstOrDefault(n => n.DispozicijaId == objektId);
                            objekt01.URadu = false;
                            objekt01.ZadnjiKorisnikId = korisnikId;
                            context.SubmitChanges();
                        }
                        // Only here are all inserts and the release of the source committed.
                        // Returning true without this call would discard them.
                        scope.Complete();

                        return true;
                    }
                    catch (Exception ex)
                    {
                        // The inner catch handles failures inside the transaction; the outer one
                        // handles failures while loading before it.
                        error = "Došlo je do pogreške šrilikom kopiranja dispozicije. Greška je :\r\n" + ex.Message;
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                error = "Došlo je do pogreške šrilikom kopiranja dispozicije. Greška je :\r\n" + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Saves only the first linked-disposition fields from the given view object, and stamps
        /// ZadnjiKorisnik01 and Datum01 with the caller and the current time. The row is found in
        /// the current shared context.
        /// </summary>
        public bool Update(vw_Dispozicija01 objekt, int korisnikId)
        {
            var x = context.Dispozicijas.FirstOrDefault(n => n.DispozicijaId == objekt.DispozicijaId);
            x.VeznaDispozicija1Id = objekt.VeznaDispozicija1Id;
            x.VeznaDispozicija1DokumentOznaka = objekt.VeznaDispozicija1DokumentOznaka;
            x.VeznaDispozicija1DokumentBroj = objekt.VeznaDispozicija1DokumentBroj;
            x.ZadnjiKorisnik01 = korisnikId;
            x.Datum01 = DateTime.Now;
            context.SubmitChanges();
            return true;
        }

        /// <summary>
        /// Saves the four customs fields and records the caller as KorisnikId. It uses the shared
        /// context as it stands, without replacing it.
        /// </summary>
        public bool UpdateCarinski(vw_Dispozicija objekt, int korisnikId)
        {
            var x = context.Dispozicijas.FirstOrDefault(n => n.DispozicijaId == objekt.DispozicijaId);
            x.Kontrolnik = objekt.Kontrolnik;
            x.KontrolnikDatum = objekt.KontrolnikDatum;
            x.OznakaCarinskogPostupka = objekt.OznakaCarinskogPostupka;
            x.OznakaPrethodnogCarinskogPostupka = objekt.OznakaPrethodnogCarinskogPostupka;
            x.KorisnikId = korisnikId;
            context.SubmitChanges();
            return true;
        }

        /// <summary>
        /// Inserts a new disposition or saves an existing one, keeping the DokumentBroj registry in
        /// step when the year or number changes. godina and broj give the number the disposition
        /// had before editing. If the new number is already taken, broj_prosao is set false and
        /// false is returned. Other failures return false with error set.
        /// </summary>
        public bool Update(int zadnjiKorisnikid, vw_Dispozicija objekt, int godina, int broj, out bool broj_prosao, ref string error)
        {
            // Starts true so that every path except a number clash reports that the number was
            // accepted.
            broj_prosao = true;
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    bool novi = false;
                    try
                    {
                        // The fresh context is created inside the TransactionScope, so its
                        // connection joins the transaction.
                        context = new WelvetiaDataContext();
                        int check = 0;
                        var x = context.Dispozicijas.FirstOrDefault(n => n.DispozicijaId == objekt.DispozicijaId);
                        if (x == null)
                        {
                            x = new Dispozicija();
                            novi = true;
                        }
                        else
                        {
                            // For an existing row, the checksum from vw_DispozicijaChecksums is
                            // taken before saving. It is compared after SubmitChanges to decide
                            // whether anything actually changed.
                            check = context.vw_DispozicijaChecksums.FirstOrDefault(n => n.DispozicijaId == objekt.DispozicijaId).Checksum.Value;
                        }
                        if (novi)
                        {
                            // For a new row, the number is checked only when the year of Datum or
                            // Broj differs from the godina and broj passed in.
                            if (objekt.Datum.Year != godina || objekt.Broj != broj)
                            {
                                // The number counts as taken if DokumentBroj already has that
                                // document, year and number. Returning inside the scope without
                                // Complete leaves nothing written.
                                var novaDis = context.DokumentBrojs.FirstOrDefault(n => n.DokumentId == objekt.DokumentId && n.godina == objekt.Datum.Year && n.Broj == objekt.Broj);
                                if (novaDis != null)
                                {
                                    broj_prosao = false;
                                    return false;
                                }
                                // The number also counts as taken if a disposition already carries
                                // it, even without a DokumentBroj entry.
                                var istiBroj = context.Dispozicijas.FirstOrDefault(n => n.DokumentId == objekt.DokumentId && n.godina == objekt.Datum.Year && n.Broj == objekt.Broj);
                                if (istiBroj != null)
                                {
                                    broj_prosao = false;
                                    return false;
                                }
                            }
                        }
                        if (!novi)
                        {
                            // An existing row is compared against its stored Broj rather than the
                            // broj argument. Example: stored 15, edited to 17, and the check runs
                            // for 17 in the Datum year.
                            if (objekt.Datum.Year != godina || objekt.Broj != x.Broj)
                            {
                                var novaDis = context.DokumentBrojs.FirstOrDefault(n => n.DokumentId == objekt.DokumentId && n.godina == objekt.Datum.Year && n.Broj == objekt.Broj);
                                if (novaDis != null)
                                {
                                    broj_prosao = false;
                                    return false;
                                }

                                var istiBroj = context.Dispozicijas.FirstOrDefault(n => n.DokumentId == objekt.DokumentId && n.godina == objekt.Datum.Year && n.Broj == objekt.Broj);
                                if (istiBroj != null)
                                {
                                    broj_prosao = false;
                                    return false;
                                }
                            }
                        }
                        // Looks for the registry row of the old number. When there is one and the
                        // number or year changed, the registry is moved to the new number.
                        var stariBroj = context.DokumentBrojs.FirstOrDefault(n => n.DokumentId == objekt.DokumentId && n.godina == godina && n.Broj == broj);
                        if (stariBroj != null)
                        {
                            if (stariBroj.godina != objekt.Datum.Year || stariBroj.Broj != objekt.Broj)
                            {
                                // The old entry is deleted and the new one inserted in separate
                                // submits, so the registry briefly has neither. The transaction
                                // keeps that from being seen.
                                context.DokumentBrojs.DeleteOnSubmit(stariBroj);
                                context.SubmitChanges();
                                DokumentBroj data = new DokumentBroj();
                                data.DokumentId = objekt.DokumentId;
                                data.Broj = objekt.Broj;
                                data.godina = objekt.Datum.Year;
                                context.DokumentBrojs.InsertOnSubmit(data);
                                context.SubmitChanges();
                                // Raw SQL also renumbers references: dispositions with godina
                                // equal to the old year, VeznaDispozicija1DokumentOznaka equal to
                                // this document's oznaka and VeznaDispozicija1DokumentBroj equal
                                // to the old number get the new number. Example: 15 becomes 17 in
                                // those rows.
                                context.ExecuteCommand("update dispozicija set VeznaDispozicija1DokumentBroj = {0} where godina = {1} and VeznaDispozicija1DokumentOznaka = {2} and VeznaDispozicija1DokumentBroj = {3}", objekt.Broj, stariBroj.godina, objekt.DokumentOznaka, stariBroj.Broj);
                                context.SubmitChanges();
                            }
                        }

                        x.TicanjeId = objekt.TicanjeId;
                        x.Broj = objekt.Broj;
                        x.godina = objekt.Datum.Year;
                        x.KorisnikId = objekt.KorisnikId;
                        // Text fields pass through EmptyToNull from the helper library before
                        // being stored.
                        x.Ponuda = objekt.Ponuda.EmptyToNull();
                        x.UgovorId = objekt.UgovorId;
                        x.StatusDokumentaId = objekt.StatusDokumentaId;
                        x.AgentId = objekt.AgentId;
                        x.Booking = objekt.Booking;
                        x.Brod = objekt.Brod.EmptyToNull();
                        x.RegOznaka_CIM = objekt.RegOznaka_CIM.EmptyToNull();
                        x.BrodarId = objekt.BrodarId;
                        x.CarinskaPrijava = objekt.CarinskaPrijava.EmptyToNull();
                        x.Datum = objekt.Datum;
                        x.DodatnaUsluga1Id = objekt.DodatnaUsluga1Id;
                        x.DodatnaUsluga2Id = objekt.DodatnaUsluga2Id;
                        x.DodatnaUsluga3Id = objekt.DodatnaUsluga3Id;
                        x.DokumentId = objekt.DokumentId;
                        x.ExBrod = objekt.ExBrod.EmptyToNull();
                        x.IMO_Klasa = objekt.IMO_Klasa.EmptyToNull();
                        x.IzMjestoId = objekt.IzMjestoId;
                        x.KomentarLuke = objekt.KomentarLuke.EmptyToNull();
                        x.KomentarNarucitelja = objekt.KomentarNarucitelja.EmptyToNull();
                        x.Kontrolnik = objekt.Kontrolnik.EmptyToNull();
                        x.KontrolnikDatum = objekt.KontrolnikDatum;
                        x.Mjesto01 = objekt.Mjesto01;
                        x.MRN = objekt.MRN.EmptyToNull();
                        x.NaruciteljId = objekt.NaruciteljId;
                        x.Nivo1Id = objekt.Nivo1Id;
                        x.Nivo2Id = objekt.Nivo2Id;
                        x.OsnovnaUslugaId = objekt.OsnovnaUslugaId;
                        x.OznakaCarinskogPostupka = objekt.OznakaCarinskogPostupka.EmptyToNull();
                        x.OznakaPrethodnogCarinskogPostupka = objekt.OznakaPrethodnogCarinskogPostupka.EmptyToNull();
                        x.PlatiteljId = objekt.PlatiteljId;
                        x.PotvrdaCarine = objekt.PotvrdaCarine.EmptyToNull();
                        x.PozicijskaMapa = objekt.PozicijskaMapa.EmptyToNull();
                        x.PredmetId = objekt.PredmetId;
                        x.SmjerRobeId = objekt.SmjerRobeId;
                        x.StatusDokumentaId = objekt.StatusDokumentaId;
                        x.Temperatura = objekt.Temperatura.EmptyToNull();
                        x.Teretnica = objekt.Teretnica.EmptyToNull();
                        x.VeznaDispozicija1Id = objekt.VeznaDispozicija1Id;
                        x.VeznaDispozicija2Id = objekt.VeznaDispozicija2Id;
                        x.VeznaDispozicija3Id = objekt.VeznaDispozicija3Id;
                        x.VeznaDispozicija4Id = objekt.VeznaDispozicija4Id;
                        x.ViaMjestoId = objekt.ViaMjestoId;
                        x.Vrijeme = objekt.Vrijeme;
                        x.VrstaPrometa = objekt.VrstaPrometa;
                        x.ZaMjestoId = objekt.ZaMjestoId;
                        x.Phone = objekt.Phone;
                        x.Korisnik01 = objekt.Korisnik01;
                        x.Phone01 = objekt.Phone01;
                        // Saving always leaves the disposition marked URadu and owned by
                        // zadnjiKorisnikid, whether it is new or existing.
                        x.URadu = true;
                        x.ZadnjiKorisnikId = zadnjiKorisnikid;
                        // Only a new row is added to the table; an existing row is already tracked
                        // by the context, and its changed fields are written by the same
                        // SubmitChanges.
                        if (novi)
                        {
                            x.ZadnjiKorisnik01 = zadnjiKorisnikid;
                            x.Datum01 = DateTime.Now;
                            context.Dispozicijas.InsertOnSubmit(x);
                        }
                        context.SubmitChanges();
                        if (novi)
                        {
                            // The generated id is written back into the caller's object, so the
                            // caller sees the new id after a successful insert.
                            objekt.DispozicijaId = x.DispozicijaId;
                        }
                        else
                        {
                            int check2 = context.vw_DispozicijaChecksums.FirstOrDefault(n => n.DispozicijaId == objekt.DispozicijaId).Checksum.Value;

                            // ZadnjiKorisnik01 and Datum01 are stamped only when the checksum view
                            // reports a different value after the save. Saving with nothing
                            // changed leaves the previous values.
                            if (check != check2)
                            {
                                x.ZadnjiKorisnik01 = zadnjiKorisnikid;
                                x.Datum01 = DateTime.Now;
                                context.SubmitChanges();
                            }
                        }
                        // Commits the number registry changes, the reference renumbering and the
                        // disposition save together.
                        scope.Complete();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // The message is built by Pomocna.Error.
                        error = Pomocna.Error(ex, "dispozicija", "");
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                error = Pomocna.Error(ex, "dispozicija", "");
                return false;
            }
        }

        /// <summary>
        /// Deletes a disposition and its number registry row in one SubmitChanges, on the shared
        /// context as it stands.
        /// </summary>
        public bool Delete(int dispozicijaId)
        {
            Dispozicija objekt = context.Dispozicijas.FirstOrDefault(n => n.DispozicijaId == dispozicijaId);
            context.Dispozicijas.DeleteOnSubmit(objekt);
            // The registry row is matched on DokumentId and Broj only. No year is part of the
            // match, so FirstOrDefault takes the first entry with that number whatever its godina.
            DokumentBroj dokBroj = context.DokumentBrojs.FirstOrDefault(n => n.DokumentId == objekt.DokumentId && n.Broj == objekt.Broj);
            if (dokBroj != null)
            {
                context.DokumentBrojs.DeleteOnSubmit(dokBroj);
            }
            // The disposition and registry deletions are sent together, and the method returns
            // true once they succeed.
            context.SubmitChanges();
            return true;
        }
    }


}
