/*
 * Assigns and removes sequence numbers for documents, stored as DokumentBroj rows, through a LINQ
 * to SQL context held in a field. Insert replaces that context and asks GetMaxBroj for the highest
 * number under the same DokumentId. It then stores the next number and returns it through broj.
 */
using System.Linq;
using Data01;

namespace Service01
{
    public class DokumentBrojService
    {
        /// <summary>
        /// Every method uses this field. Insert swaps in a new instance, so later reads on this
        /// object use that one.
        /// </summary>
        WelvetiaDataContext context = new WelvetiaDataContext();

        public IQueryable<DokumentBroj> GetAllDokumentBroj()
        {
            var query = from c in
                            context.DokumentBrojs
                        orderby c.Broj descending
                        select c;
            return query;
        }

        public int GetMaxBroj(int dokumentId, int godina)
        {
            // Max is taken over a nullable cast, so when no row has this dokumentId it yields null
            // and 0 comes back.
            var query = (from v in context.DokumentBrojs
                         where v.DokumentId == dokumentId
                         select (int?)v.Broj).Max();
            if (query.HasValue)
            {
                return query.Value;
            }
            return 0;
        }

        public bool Insert(DokumentBroj dokumentBroj, int godina, out int broj)
        {
            context = new WelvetiaDataContext();
            // For example, a highest existing Broj of 7 gives 8, and no rows gives 1.
            broj = GetMaxBroj(dokumentBroj.DokumentId, godina) + 1;
            dokumentBroj.Broj = broj;
            dokumentBroj.godina = godina;
            context.DokumentBrojs.InsertOnSubmit(dokumentBroj);
            context.SubmitChanges();
            return true;
        }

        public bool Delete(int dokumentId, int godina, int broj)
        {
            DokumentBroj DokBroj = (from db in context.DokumentBrojs
                      where db.DokumentId == dokumentId && db.godina == godina && db.Broj == broj
                      select db).FirstOrDefault();
                  if (DokBroj != null)
                  {
                      context.DokumentBrojs.DeleteOnSubmit(DokBroj);
                  }
                  context.SubmitChanges();
            return true;
        }

    }
}
