/*
 * Manages which Print entries each user (KorisnikId) may use, stored as KorisnikPrint pairs. The
 * queries are returned unexecuted and stay tied to the context that was current when they were
 * built. Add switches the shared field to a new context, which Remove then reuses.
 */
using System.Linq;
using Data01;
using Entities01;

namespace Service01
{
    public class KorisnikPrintService
    {
        private WelvetiaDataContext context = new WelvetiaDataContext();

        public IQueryable<Print> GetAllPrint()
        {
            return context.Prints.OrderBy(n => n.Naziv);
        }

        public IQueryable<KorisnikPrint> GetAll()
        {
            return context.KorisnikPrints;
        }

        public IQueryable<MyKorisnikPrint> Get(int korisnikId)
        {
            // Left join: each Print row is paired with this user's matching KorisnikPrint, or with
            // null through DefaultIfEmpty, and Pravo records whether a match was found. With
            // prints A and B and a pair only for B, A gets false and B gets true.
            return context.Prints.SelectMany(p => context.KorisnikPrints.Where(n => n.PrintId == p.PrintId  && n.KorisnikId == korisnikId).DefaultIfEmpty(),
                                               (p, kp) => new MyKorisnikPrint { KorisnikId = korisnikId, PrintId = p.PrintId, PrintNaziv = p.Naziv, Pravo = kp != null ? true : false }).OrderBy(n => n.PrintNaziv);

        }

        public bool Add(int korisnikId, int printId)
        {
            context = new WelvetiaDataContext();
            KorisnikPrint p = new KorisnikPrint { KorisnikId = korisnikId, PrintId = printId };

            context.KorisnikPrints.InsertOnSubmit(p);
            context.SubmitChanges();

            return true;
        }

        public bool Remove(int korisnikId, int printId)
        {
            // A missing pair deletes nothing, and the method still returns true.
            KorisnikPrint del = context.KorisnikPrints.Where(n => n.KorisnikId == korisnikId && n.PrintId == printId).FirstOrDefault();
            if (del != null)
            {
                context.KorisnikPrints.DeleteOnSubmit(del);
                context.SubmitChanges();
            }
            return true;
        }

    }
}
