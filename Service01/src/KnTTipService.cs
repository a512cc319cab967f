/*
 * Exposes all KNT_Tip rows sorted by Oznaka as an IQueryable whose SQL runs when the caller
 * enumerates it.
 */
using System.Linq;
using Data01;

namespace Service01
{
    public class KnTTipService
    {
        WelvetiaDataContext context = new WelvetiaDataContext();

        public IQueryable<KNT_Tip> GetAll()
        {
            var query = from b in context.KNT_Tips
                        orderby b.Oznaka
                        select b;
            return query;
        }
    }
}
