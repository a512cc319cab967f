/*
 * Maintains the SmjerRobe lookup list: it lists entries by Naziv, inserts them, edits Oznaka and
 * Naziv, and deletes by id. Insert switches the shared context field to a new context, which
 * Update and Delete then reuse.
 */
using System.Linq;
using Data01;

namespace Service01
{
    public class RobaService01
    {
        private WelvetiaDataContext context = new WelvetiaDataContext();

        public IQueryable<SmjerRobe> GetAll()
        {
            return context.SmjerRobes.OrderBy(n => n.Naziv);
        }

        public bool Insert(SmjerRobe objekt, out int objektId)
        {
            context = new WelvetiaDataContext();
            context.SmjerRobes.InsertOnSubmit(objekt);
            context.SubmitChanges();
            // Read after SubmitChanges, so it holds the key that the submit put on the inserted
            // object.
            objektId=objekt.SmjerRobeId;
            return true;
        }

        public bool Update(SmjerRobe objekt)
        {
            // If no row matches, nn is null and the first assignment throws.
            SmjerRobe nn = context.SmjerRobes.FirstOrDefault(n=>n.SmjerRobeId==objekt.SmjerRobeId);
            nn.Oznaka = objekt.Oznaka;
            nn.Naziv = objekt.Naziv;
            context.SubmitChanges();


            return true;
        }

        public bool Delete(int objektId)
        {
            SmjerRobe nn = context.SmjerRobes.FirstOrDefault(n => n.SmjerRobeId == objektId);
            context.SmjerRobes.DeleteOnSubmit(nn);
            context.SubmitChanges();

            return true;
        }

    }
}
