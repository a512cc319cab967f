/*
 * Returns partner types (VrstaPartnera) sorted by Naziv as a lazy query over a context held per
 * service instance.
 */
using System.Linq;
using System.Web;
using System.Data.Linq;
using Data01;
using Entities01;

namespace Service01
{
    public class R12Service
    {
        private WelvetiaDataContext context = new WelvetiaDataContext();

        public IQueryable<VrstaPartnera> GetAll()
        {
            return context.VrstaPartneras.OrderBy(n => n.Naziv);
        }
    }
}
