/*
 * Returns every KNT_Stanje row ordered by Oznaka as a deferred query, which reads the database
 * only when the caller enumerates it.
 */
using System.Linq;
using Data01;

namespace Service01
{
    public class KntStanjeService
    {
        WelvetiaDataContext context = new WelvetiaDataContext();

        public IQueryable<KNT_Stanje> GetAll()
        {
            var query = from b in context.KNT_Stanjes
                        orderby b.Oznaka
                        select b;
            return query;
        }
    }
}
