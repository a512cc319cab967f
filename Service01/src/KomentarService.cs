/*
 * Saves both comments of a dispozicija onto its Dispozicija row, mapping Komentar1 to
 * KomentarNarucitelja and Komentar2 to KomentarLuke, and stamps the editing user and local time in
 * the same SubmitChanges.
 */
using System;
using System.Linq;
using System.Web;
using System.Data.Linq;
using Data01;

namespace Service01
{
    public class KomentarService 
    {
        private WelvetiaDataContext context = new WelvetiaDataContext();


        public bool Update(Data01.vw_Komentar objekt, int korisnikId)
        {
            Dispozicija o = context.Dispozicijas.FirstOrDefault(n => n.DispozicijaId == objekt.DispozicijaId);
            o.KomentarNarucitelja = objekt.Komentar1;
            o.KomentarLuke = objekt.Komentar2;
            o.ZadnjiKorisnik01 = korisnikId;
            o.Datum01 = DateTime.Now;

            context.SubmitChanges();
            return true;
        }
    }
}
