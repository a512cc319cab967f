/*
 * Lists packaging units by Oznaka and adds a new unit only when no unit with the same Oznaka
 * exists yet.
 */
using System.Linq;
using System.Web;
using System.Data.Linq;
using Data01;

namespace Service01
{
    public class PakiranjeJmjService
    {
        private WelvetiaDataContext context = new WelvetiaDataContext();

        public IQueryable<PakiranjeJmj> GetAll()
        {
            return context.PakiranjeJmjs.OrderBy(n => n.Oznaka);
        }

        public bool Insert(Data01.PakiranjeJmj objekt)
        {
            context = new WelvetiaDataContext();
            PakiranjeJmj p = context.PakiranjeJmjs.FirstOrDefault(n => n.Oznaka == objekt.Oznaka);
            if (p == null)
            {
                context.PakiranjeJmjs.InsertOnSubmit(objekt);
                context.SubmitChanges();
            }
            // True is returned whether or not a row was inserted, so callers cannot tell a skipped
            // duplicate from a new unit.
            return true;
        }
    }
}
