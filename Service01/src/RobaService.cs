/*
 * Maintains the goods lines of a dispozicija. Reads go through the vw_DispozicijaRoba view, and
 * writes copy view fields onto DispozicijaRoba rows, then stamp the parent dispozicija with the
 * user id and the local time by direct SQL. The roba001 flag decides whether piece count, gross
 * weight and packaging are copied as well. Delete closes the gap it leaves by renumbering every
 * remaining line through Update, so those calls share this instance's context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.Linq;
using Data01;

namespace Service01
{
    public class RobaService
    {
        private WelvetiaDataContext context = new WelvetiaDataContext();

        public IQueryable<vw_DispozicijaRoba> Get(int dispozicijaId, bool roba01)
        {
            return context.vw_DispozicijaRobas.Where(n => n.DispozicijaId == dispozicijaId).OrderBy(n => n.RedniBroj);
        }

        /// <summary>
        /// Replaces the shared context before looking up the row by RobaId; null comes back when no
        /// row matches.
        /// </summary>
        public DispozicijaRoba GetRobaRowByID(int robaID)
        {
            context = new WelvetiaDataContext();
            return context.DispozicijaRobas.Where(x => x.RobaId == robaID).FirstOrDefault();
        }

        public bool Insert(vw_DispozicijaRoba objekt, out int objektId, bool roba001, int korisnikId)
        {
            context = new WelvetiaDataContext();
            DispozicijaRoba p = new DispozicijaRoba();
            p.DispozicijaId = objekt.DispozicijaId;
            p.Markacija = objekt.Markacija;
            p.Naziv = objekt.Naziv;
            p.PakiranjeJmj = objekt.PakiranjeJmj;
            p.PrijevoznoSredstvo = objekt.PrijevoznoSredstvo;
            p.RedniBroj = objekt.RedniBroj;
            p.StatusRobeId = objekt.StatusRobeId;
            p.TrgovackiNaziv = objekt.TrgovackiNaziv;
            p.Volumen = objekt.Volumen;
            p.Tezina = objekt.Tezina;
            p.VlasnikRobe = objekt.VlasnikRobe;
            //---dodatna svojstva-----
            p.BrojKomadaUPakiranju = objekt.BrojKomadaUPakiranju;
            p.VrstaPakiranjaId = objekt.VrstaPakiranjaId;
            p.UobicajeniObliciRukovanja = objekt.UobicajeniObliciRukovanja;
            p.PodaciPoClanu = objekt.PodaciPoClanu;
            // Without roba001 these fields stay at the new entity's defaults instead of taking the
            // caller's values.
            if (roba001)
            {
                p.BrojKomada = objekt.BrojKomada;
                p.Brutto = objekt.Brutto;
                p.Pakiranje = objekt.Pakiranje;
                p.Volumen = objekt.Volumen;
            }
            context.DispozicijaRobas.InsertOnSubmit(p);
            context.SubmitChanges();
            // The new RobaId is read after SubmitChanges and is also copied back to the caller's
            // view row.
            objektId = p.RobaId;
            objekt.RobaId = objektId;
            //SPremeu vrijeme izmjene i izmjenio
            context.ExecuteCommand("update dispozicija set ZadnjiKorisnik01 = {0}, Datum01 = {1} where dispozicijaId = {2}", korisnikId, DateTime.Now, objekt.DispozicijaId);
            context.SubmitChanges();

            return true;
        }

        public bool Update(vw_DispozicijaRoba objekt, bool roba001, int korisnikId)
        {
            // Uses whatever context is current, so after an Insert or GetRobaRowByID on this
            // instance the row is looked up in that newer context.
            DispozicijaRoba p = context.DispozicijaRobas.FirstOrDefault(n => n.RobaId == objekt.RobaId);
            p.Markacija = objekt.Markacija;
            p.Naziv = objekt.Naziv;
            p.PakiranjeJmj = objekt.PakiranjeJmj;
            p.PrijevoznoSredstvo = objekt.PrijevoznoSredstvo;
            p.RedniBroj = objekt.RedniBroj;
            p.StatusRobeId = objekt.StatusRobeId;
            p.Tezina = objekt.Tezina;
            p.TrgovackiNaziv = objekt.TrgovackiNaziv;
            p.Volumen = objekt.Volumen;
            p.VlasnikRobe = objekt.VlasnikRobe;
            //---dodatna svojstva-----
            p.BrojKomadaUPakiranju = objekt.BrojKomadaUPakiranju;
            p.VrstaPakiranjaId = objekt.VrstaPakiranjaId;
            p.UobicajeniObliciRukovanja = objekt.UobicajeniObliciRukovanja;
            p.PodaciPoClanu = objekt.PodaciPoClanu;
            // When roba001 is false, these columns keep their stored values.
            if (roba001)
            {
                p.BrojKomada = objekt.BrojKomada;
                p.Brutto = objekt.Brutto;
                p.Pakiranje = objekt.Pakiranje;
                p.Volumen = objekt.Volumen;
            }
            context.SubmitChanges();
            //SPremeu vrijeme izmjene i izmjenio
            context.ExecuteCommand("update dispozicija set ZadnjiKorisnik01 = {0}, Datum01 = {1} where dispozicijaId = {2}", korisnikId, DateTime.Now, objekt.DispozicijaId);
            context.SubmitChanges();
            return true;
        }

        public bool Delete(int objektId, bool roba001, int korisnikId)
        {
            DispozicijaRoba p = context.DispozicijaRobas.FirstOrDefault(n => n.RobaId == objektId);
            // The parent id is saved before the delete so the remaining lines can be reloaded
            // afterwards.
            int dispId = p.DispozicijaId;
                    
            context.DispozicijaRobas.DeleteOnSubmit(p);
            context.SubmitChanges();

            // Reloads the remaining lines of the same dispozicija after the delete is submitted,
            // so the removed row is no longer among them.
            List<vw_DispozicijaRoba> all = Get(dispId, true).ToList();
            if (all != null && all.Count > 0)
            {
                all = all.OrderBy(n => n.RedniBroj).ToList();
                // Renumbers from 1 without gaps: lines numbered 1, 2 and 4 after deleting 3 become
                // 1, 2 and 3, with RedniBroj01 set to "1.", "2." and "3.". Each Update also issues
                // its own parent stamp, so n remaining lines cause n + 1 stamps.
                for (var i = 0; i < all.Count; i++)
                {
                    all[i].RedniBroj = i + 1;
                    all[i].RedniBroj01 = (i + 1).ToString() + ".";
                    Update(all[i], roba001, korisnikId);
                }
            }
            //SPremeu vrijeme izmjene i izmjenio
            context.ExecuteCommand("update dispozicija set ZadnjiKorisnik01 = {0}, Datum01 = {1} where dispozicijaId = {2}", korisnikId, DateTime.Now, p.DispozicijaId);
            context.SubmitChanges();
            return true;
        }
    }
}
