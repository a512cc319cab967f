/*
 * Lists document kinds from VrstaDokumentas ordered by Opis as a deferred query.
 */
using System.Linq;
using Data01;


namespace Service01
{
    public class VrstaDokumentaService
    {
        WelvetiaDataContext context = new WelvetiaDataContext();
        public IQueryable<VrstaDokumenta> GetAll()
        {
            return context.VrstaDokumentas.OrderBy(n => n.Opis);
        }
    }
}
