/*
 * Reads the additional-service view of a dispozicija and saves its three DodatnaUsluga ids back
 * onto the Dispozicija row, together with the editing user and the local time.
 */
using System;
using System.Linq;
using System.Web;
using System.Data.Linq;
using Data01;

namespace Service01
{
    public class UslugaService01 
    {
        private WelvetiaDataContext context = new WelvetiaDataContext();

        public IQueryable<vw_DodatnaUsluga> Get(int dispozicijaId)
        {
            // Every returned row shares one DispozicijaId, so this ordering leaves their sequence
            // to the database.
            return context.vw_DodatnaUslugas.Where(n => n.DispozicijaId == dispozicijaId).OrderBy(n => n.DispozicijaId);
        }

        public bool Update(vw_DodatnaUsluga objekt, int korisnikId)
        {
            Dispozicija o = context.Dispozicijas.FirstOrDefault(n => n.DispozicijaId == objekt.DispozicijaId);
      
            o.DodatnaUsluga1Id = objekt.DodatnaUsluga1Id;
            o.DodatnaUsluga2Id = objekt.DodatnaUsluga2Id;
            o.DodatnaUsluga3Id = objekt.DodatnaUsluga3Id;
            o.ZadnjiKorisnik01 = korisnikId;
            o.Datum01 = DateTime.Now;

            context.SubmitChanges();
            return true;
        }

    }
}
