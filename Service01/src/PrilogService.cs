/*
 * Lists, inserts, updates and deletes Prilog rows through a shared context, ordering lists by
 * Naziv and submitting each write at once. Insert swaps in a new context first, so later calls
 * query through it.
 */
using System.Linq;
using Data01; 

namespace Service01
{
    public class PrilogService
    {
        WelvetiaDataContext context = new WelvetiaDataContext();
        
        public IQueryable<Prilog> GetAll()
        {
            return context.Prilogs.OrderBy(n => n.Naziv);
        }

        public bool Insert(Prilog prilog, out int prilogId)
        {
            context = new WelvetiaDataContext();

            context.Prilogs.InsertOnSubmit(prilog);
            context.SubmitChanges();

            // The generated PrilogId is only filled in after SubmitChanges.
            prilogId = prilog.PrilogId;

            return true;
        }

        public bool Update(Prilog prilog)
        {
            // Only Oznaka and Naziv are copied; a missing id leaves p null and the next line
            // throws.
            Prilog p = context.Prilogs.FirstOrDefault(n => n.PrilogId == prilog.PrilogId);

            p.Oznaka = prilog.Oznaka;
            p.Naziv = prilog.Naziv;

            context.SubmitChanges();
            return true;
        }

        public bool Delete(int prilogId)
        {
            Prilog x = context.Prilogs.FirstOrDefault(n => n.PrilogId == prilogId);
            context.Prilogs.DeleteOnSubmit(x);
            context.SubmitChanges();

            return true;
        }
        
    }
}
