/*
 * Lists, inserts, updates and deletes Drzava rows through a shared context, ordering lists by
 * Naziv and submitting each write at once. Insert swaps in a new context first, so later calls
 * query through it.
 */
using System.Linq;
using Data01; 

namespace Service01
{
    public class DrzavaService
    {
        WelvetiaDataContext context = new WelvetiaDataContext();
        
        public IQueryable<Drzava> GetAll()
        {
            return context.Drzavas.OrderBy(n => n.Naziv);
        }

        public bool Insert(Drzava objekt, out int objektId)
        {
            context = new WelvetiaDataContext();

            context.Drzavas.InsertOnSubmit(objekt);
            context.SubmitChanges();

            // The generated DrzavaId is only filled in after SubmitChanges.
            objektId = objekt.DrzavaId;

            return true;
        }

        public bool Update(Drzava objekt)
        {
            // Only Oznaka and Naziv are copied; a missing id leaves p null and the next line
            // throws.
            Drzava p = context.Drzavas.FirstOrDefault(n => n.DrzavaId == objekt.DrzavaId);

            p.Oznaka = objekt.Oznaka;
            p.Naziv = objekt.Naziv;

            context.SubmitChanges();
            return true;
        }

        public bool Delete(int objektId)
        {
            Drzava x = context.Drzavas.FirstOrDefault(n => n.DrzavaId == objektId);
            context.Drzavas.DeleteOnSubmit(x);
            context.SubmitChanges();

            return true;
        }
        
    }
}
