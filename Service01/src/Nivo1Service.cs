/*
 * Lists, inserts, updates and deletes Nivo1 rows through one context field, with reads ordered by
 * Naziv.
 */
using System.Linq;
using Data01;

namespace Service01
{
    public class Nivo1Service
    {
        WelvetiaDataContext context = new WelvetiaDataContext();

        public IQueryable<Nivo1> GetAll()
        {

            var query = from b in context.Nivo1s
                        orderby b.Naziv
                        select b;
            return query;
        }

        public bool Insert(Nivo1 nivo1, out int nivo1Id)
        {
            // A fresh context replaces the field, so the insert starts with no tracked changes.
            // SubmitChanges then writes Nivo1Id back onto nivo1 for the out value.
            context = new WelvetiaDataContext();
            context.Nivo1s.InsertOnSubmit(nivo1);
            context.SubmitChanges();
            nivo1Id = nivo1.Nivo1Id;
            return true;
        }

        public bool Update(Nivo1 nivo1)
        {
            // Loads the stored row and copies only Naziv, Opis and Oznaka onto it, so other fields
            // of nivo1 are not written. A missing id leaves query null, and the first assignment
            // throws.
            var query = (from c in context.Nivo1s
                         where c.Nivo1Id == nivo1.Nivo1Id
                         select c).FirstOrDefault();
            query.Naziv = nivo1.Naziv;
            query.Opis = nivo1.Opis;
            query.Oznaka = nivo1.Oznaka;
            context.SubmitChanges();
            return true;
        }

        public bool Delete(int nivo1Id)
        {
            Nivo1 nivo1 = (from c in context.Nivo1s
                           where c.Nivo1Id == nivo1Id
                           select c).FirstOrDefault();
            context.Nivo1s.DeleteOnSubmit(nivo1);
            context.SubmitChanges();
            return true;
        }




    }
}
