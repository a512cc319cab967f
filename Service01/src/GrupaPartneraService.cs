/*
 * Reads, adds, edits and removes GrupaPartnera rows through one WelvetiaDataContext held per
 * service instance. Queries come back sorted by Naziv and run lazily against that context. Insert
 * swaps in a new context, and every later call on the same instance then uses it.
 */
using System.Linq;
using System.Web;
using System.Data.Linq;
using Data01;


namespace Service01
{
    public class GrupaPartneraService
    {
        private WelvetiaDataContext context = new WelvetiaDataContext();

        public IQueryable<GrupaPartnera> GetAll()
        {
            return context.GrupaPartneras.OrderBy(n => n.Naziv);
        }

        public bool Insert(GrupaPartnera objekt, out int objektId)
        {
            context = new WelvetiaDataContext();
            context.GrupaPartneras.InsertOnSubmit(objekt);
            context.SubmitChanges();
            // The key is read only after SubmitChanges, once the database has assigned it to the
            // entity.
            objektId = objekt.GrupaPartneraId;
            return true;
        }

        public bool Update(GrupaPartnera objekt)
        {
            GrupaPartnera p = context.GrupaPartneras.FirstOrDefault(n => n.GrupaPartneraId == objekt.GrupaPartneraId);
            p.Naziv = objekt.Naziv;
            p.Oznaka = objekt.Oznaka;

            context.SubmitChanges();
            return true;
        }

        public bool Delete(int objektId)
        {
            GrupaPartnera o = context.GrupaPartneras.FirstOrDefault(n => n.GrupaPartneraId == objektId);
            context.GrupaPartneras.DeleteOnSubmit(o);
            context.SubmitChanges();
            return true;
        }
    }
}
