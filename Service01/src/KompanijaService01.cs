/*
 * Manages Ugovor rows, grouped by their PartnerId, through a context kept per service instance.
 * Reads return lazy queries sorted by Broj. Insert starts a fresh context and reports the new
 * UgovorId, while Update and Delete find rows by UgovorId in whichever context is current.
 */
using System.Linq;
using Data01;


namespace Service01
{
    public class KompanijaService01
    {
        private WelvetiaDataContext context = new WelvetiaDataContext();
        
        public IQueryable<Ugovor> GetAll()
        {
            return context.Ugovors.OrderBy(n => n.PartnerId).ThenBy(n => n.Broj);
        }

        /// <summary>
        /// Only contracts whose PartnerId equals kompanijaId are returned, and no match yields an
        /// empty query.
        /// </summary>
        public IQueryable<Ugovor> Get(int kompanijaId)
        {
            return context.Ugovors.Where(n => n.PartnerId == kompanijaId).OrderBy(n => n.Broj);
        }

        public bool Insert(Ugovor objekt, out int objektId)
        {
            context = new WelvetiaDataContext();
            context.Ugovors.InsertOnSubmit(objekt);
            context.SubmitChanges();
            objektId = objekt.UgovorId;
            return true;
        }

        public bool Update(Ugovor objekt)
        {
            // PartnerId keeps its stored value; only the number, description and both dates are
            // overwritten.
            Ugovor o = context.Ugovors.FirstOrDefault(n => n.UgovorId == objekt.UgovorId);
            o.Broj = objekt.Broj;
            o.Opis = objekt.Opis;
            o.DatumPocetni = objekt.DatumPocetni;
            o.DatumZavrsni = objekt.DatumZavrsni;

            context.SubmitChanges();
            return true;
        }

        public bool Delete(int objektId)
        {
            Ugovor o = context.Ugovors.FirstOrDefault(n => n.UgovorId == objektId);
            context.Ugovors.DeleteOnSubmit(o);
            context.SubmitChanges();
            return true;
        }
    }
}
