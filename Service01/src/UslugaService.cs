/*
 * Lists, inserts, updates and deletes Usluga rows through a shared context, ordering lists by Opis
 * and submitting each write at once. Insert swaps in a new context first, so later calls query
 * through it.
 */
using System.Linq;
using Data01;


namespace Service01
{
    public class UslugaService
    {
        WelvetiaDataContext context = new WelvetiaDataContext();
        
        public IQueryable<Usluga> GetAll()
        {
            return context.Uslugas.OrderBy(n => n.Opis);
        }

        public bool Insert(Usluga Usluga, out int UslugaId)
        {
            context = new WelvetiaDataContext();

            context.Uslugas.InsertOnSubmit(Usluga);
            context.SubmitChanges();

            // The generated UslugaId is only filled in after SubmitChanges.
            UslugaId = Usluga.UslugaId;

            return true;
        }

        public bool Update(Usluga Usluga)
        {
            // Only Oznaka and Opis are copied; a missing id leaves p null and the next line
            // throws.
            Usluga p = context.Uslugas.FirstOrDefault(n => n.UslugaId == Usluga.UslugaId);

            p.Oznaka = Usluga.Oznaka;
            p.Opis = Usluga.Opis;

            context.SubmitChanges();
            return true;
        }

        public bool Delete(int UslugaId)
        {
            Usluga x = context.Uslugas.FirstOrDefault(n => n.UslugaId == UslugaId);
            context.Uslugas.DeleteOnSubmit(x);
            context.SubmitChanges();

            return true;
        }
        
    }
}
