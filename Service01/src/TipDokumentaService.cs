/*
 * Returns TipDokumenta rows sorted by Opis as a lazy query over a context kept per service
 * instance.
 */
using System.Linq;
using System.Web;
using System.Data.Linq;
using Data01;

namespace Service01
{
    public class TipDokumentaService
    {
        private WelvetiaDataContext context = new WelvetiaDataContext();
        public IQueryable<TipDokumenta> GetAll()
        {
            return context.TipDokumentas.OrderBy(n => n.Opis);
        }
    }
}
