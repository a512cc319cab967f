/*
 * Manages Nivo2 rows, each tied to a parent by Nivo1Id, through a context field. Lookups by parent
 * return the children sorted by Naziv, and writes go through SubmitChanges.
 */
using System.Linq;
using Data01;

namespace Service01
{
    public class Nivo2Service
    {
        WelvetiaDataContext context = new WelvetiaDataContext();

        public IQueryable<Nivo2> GetAll()
        {

            var query = from b in context.Nivo2s
                        orderby b.Naziv
                        select b;
            return query;
        }

        /// <summary>
        /// Selects the children of one Nivo1. The result stays a deferred query until enumerated,
        /// and an unknown parent simply gives an empty result.
        /// </summary>
        public IQueryable<Nivo2> Get(int nivo1Id)
        {

            var query = from b in context.Nivo2s
                        where b.Nivo1Id == nivo1Id
                        orderby b.Naziv
                        select b;
            return query;
        }

        public IQueryable<Nivo2> GetNivo2(int nivo1Id)
        {

            // Builds the same parent filter and Naziv order as Get.
            var query = from b in context.Nivo2s
                        where b.Nivo1Id == nivo1Id
                        orderby b.Naziv
                        select b;
            return query;
        }

        public bool Insert(Nivo2 nivo2, out int nivo2Id)
        {
            // Replacing the context means this call submits only this entity. Afterwards nivo2
            // carries its new Nivo2Id, which is returned through the out parameter.
            context = new WelvetiaDataContext();
            context.Nivo2s.InsertOnSubmit(nivo2);
            context.SubmitChanges();
            nivo2Id = nivo2.Nivo2Id;
            return true;
        }

        public bool Update(Nivo2 nivo2)
        {
            var query = (from c in context.Nivo2s
                         where c.Nivo2Id == nivo2.Nivo2Id
                         select c).FirstOrDefault();
            // Copying Nivo1Id lets an update move the row under a different parent.
            query.Nivo1Id = nivo2.Nivo1Id;
            query.Naziv = nivo2.Naziv;
            query.Opis = nivo2.Opis;
            query.Oznaka = nivo2.Oznaka;
            context.SubmitChanges();
            return true;
        }

        public bool Delete(int nivo2Id)
        {
            Nivo2 nivo2 = (from c in context.Nivo2s
                           where c.Nivo2Id == nivo2Id
                           select c).FirstOrDefault();
            context.Nivo2s.DeleteOnSubmit(nivo2);
            context.SubmitChanges();
            return true;
        }



    }
}
