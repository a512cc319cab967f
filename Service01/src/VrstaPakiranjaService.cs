/*
 * Maintains the VrstaPakiranja lookup list. GetAll orders by Naziv, Insert adds the caller's own
 * object in a new context, Update copies Naziv and Oznaka, and Delete removes by id.
 */
using System.Linq;
using Data01;

namespace Service01
{
    public class VrstaPakiranjaService
    {
        private WelvetiaDataContext context = new WelvetiaDataContext();

        public IQueryable<VrstaPakiranja> GetAll()
        {
            return context.VrstaPakiranjas.OrderBy(n => n.Naziv);
        }

        public bool Insert(VrstaPakiranja objekt, out int objektId)
        {
            context = new WelvetiaDataContext();
            context.VrstaPakiranjas.InsertOnSubmit(objekt);
            context.SubmitChanges();
            // Read after SubmitChanges, when the inserted object carries the key the submit gave
            // it.
            objektId=objekt.VrstaPakiranjaId;
            return true;
        }

        public bool Update(VrstaPakiranja objekt)
        {
            VrstaPakiranja nn = context.VrstaPakiranjas.FirstOrDefault(n=>n.VrstaPakiranjaId==objekt.VrstaPakiranjaId);
            nn.Naziv = objekt.Naziv;
            nn.Oznaka = objekt.Oznaka;
            context.SubmitChanges();


            return true;
        }

        public bool Delete(int objektId)
        {
            // Update and Delete look up through the context field, which holds either the context
            // left by the last Insert or the one made at construction.
            VrstaPakiranja nn = context.VrstaPakiranjas.FirstOrDefault(n => n.VrstaPakiranjaId == objektId);
            context.VrstaPakiranjas.DeleteOnSubmit(nn);
            context.SubmitChanges();

            return true;
        }

    }
    
}
