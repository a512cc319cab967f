/*
 * Reads and maintains the attachment rows of a dispozicija: lookups go through the
 * vw_DispozicijaPrilog view, while writes copy view fields onto DispozicijaPrilog table rows. Each
 * write starts from a fresh context, calls EmptyIspravePriloga first when the row is flagged
 * Isprava, submits, and then stamps the parent dispozicija with the user id and the local time
 * through a direct SQL update. MyPrilog carries a trimmed projection of the rows that have an
 * amount, taken across several dispozicije.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.Linq;
using Data01;

namespace Service01
{
    public class PrilogService01 
    {
        private WelvetiaDataContext context = new WelvetiaDataContext();
        public IQueryable<vw_DispozicijaPrilog> Get(int dispozicijaId)
        {
            return context.vw_DispozicijaPrilogs.Where(n => n.DispozicijaId == dispozicijaId).OrderBy(n => n.DispozicijaPrilogId);
        }

        /// <summary>
        /// Contains is translated into an SQL IN list, so an empty list yields no rows. Rows
        /// without Iznos are dropped first, so Iznos.Value always has a value to read.
        /// </summary>
        public IQueryable<MyPrilog> Get(List<int> dispozicijeId)
        {
            return context.vw_DispozicijaPrilogs.Where(n => n.Iznos != null && dispozicijeId.Contains(n.DispozicijaId)).Select(n => new MyPrilog() { DispozicijaId = n.DispozicijaId, Iznos = n.Iznos.Value, Valuta = n.Valuta, Opis = n.Opis, Oznaka = n.Oznaka });
        }

        public bool Insert(vw_DispozicijaPrilog objekt, out int objektId, int korisnikId)
        {
            context = new WelvetiaDataContext();
            DispozicijaPrilog p = new DispozicijaPrilog();
            p.Datum = objekt.Datum;
            p.DispozicijaId = objekt.DispozicijaId;
            p.Iznos = objekt.Iznos;
            p.Opis = objekt.Opis;
            p.PrilogId = objekt.PrilogId;
            p.Valuta = objekt.Valuta;
            // The procedure runs before the new row is submitted and gets 0 as its second
            // argument; Update passes the row's own id there instead.
            if (objekt.Isprava)
            {
                context.EmptyIspravePriloga(objekt.DispozicijaId, 0);
            }
            p.Isprava = objekt.Isprava;
            context.DispozicijaPrilogs.InsertOnSubmit(p);
            context.SubmitChanges();
            // The generated key is read after SubmitChanges and is also written back to the
            // caller's view object.
            objektId = p.DispozicijaPrilogId;
            objekt.DispozicijaPrilogId = objektId;

            // ExecuteCommand sends its placeholders as parameters and runs at once outside change
            // tracking, so it does not wait for the following SubmitChanges.
            context.ExecuteCommand("update dispozicija set ZadnjiKorisnik01 = {0}, Datum01 = {1} where dispozicijaId = {2}", korisnikId, DateTime.Now, objekt.DispozicijaId);
            context.SubmitChanges();

            return true;
        }

        public bool Update(vw_DispozicijaPrilog objekt, int korisnikId)
        {
            context = new WelvetiaDataContext();
            DispozicijaPrilog p = context.DispozicijaPrilogs.FirstOrDefault(n => n.DispozicijaPrilogId == objekt.DispozicijaPrilogId);
            p.Datum = objekt.Datum;
            p.DispozicijaId = objekt.DispozicijaId;
            p.Iznos = objekt.Iznos;
            p.Opis = objekt.Opis;
            p.PrilogId = objekt.PrilogId;
            p.Valuta = objekt.Valuta;
            if (objekt.Isprava)
            {
                context.EmptyIspravePriloga(objekt.DispozicijaId, objekt.DispozicijaPrilogId);
            }
            p.Isprava = objekt.Isprava;
            context.SubmitChanges();

            context.ExecuteCommand("update dispozicija set ZadnjiKorisnik01 = {0}, Datum01 = {1} where dispozicijaId = {2}", korisnikId, DateTime.Now, objekt.DispozicijaId);
            context.SubmitChanges();

            return true;
        }


        public bool Delete(int objektId, int korisnikId)
        {
            context = new WelvetiaDataContext();
            DispozicijaPrilog p = context.DispozicijaPrilogs.FirstOrDefault(n => n.DispozicijaPrilogId == objektId);
            context.DispozicijaPrilogs.DeleteOnSubmit(p);
            context.SubmitChanges();

            // p still holds its DispozicijaId after the delete has been submitted, so the parent
            // can still be stamped here.
            context.ExecuteCommand("update dispozicija set ZadnjiKorisnik01 = {0}, Datum01 = {1} where dispozicijaId = {2}", korisnikId, DateTime.Now, p.DispozicijaId);
            context.SubmitChanges();

            return true;
        }    
    }

    /// <summary>
    /// Projection filled by Get(List&lt;int&gt;), with Iznos already unwrapped to a non-null
    /// decimal.
    /// </summary>
    public class MyPrilog
    {
        public int DispozicijaId { get; set; }
        public decimal Iznos { get; set; }
        public string Opis { get; set; }
        public string Oznaka { get; set; }
        public string Valuta { get; set; }
    }
}
