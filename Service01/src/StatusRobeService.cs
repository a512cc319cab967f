/*
 * Maintains the goods-status list, sorted by Oznaka. Insert builds a copy on a fresh context,
 * which later calls on the instance then share. Update and Delete find the row by StatusRobeId in
 * whichever context is current and submit straight away.
 */
using System.Linq;
using System.Web;
using System.Data.Linq;
using Data01;

namespace Service01
{
    public class StatusRobeService
    {
        private WelvetiaDataContext context = new WelvetiaDataContext();

        public IQueryable<StatusRobe> GetAll()
        {
            return context.StatusRobes.OrderBy(n => n.Oznaka);
        }

        /// <summary>
        /// Only Naziv and Oznaka are copied into a new entity; the generated id is written back
        /// to objekt.
        /// </summary>
        public bool Insert(Data01.StatusRobe objekt)
        {
            context = new WelvetiaDataContext();
            StatusRobe b = new StatusRobe();
            b.Naziv = objekt.Naziv;
            b.Oznaka = objekt.Oznaka;
            context.StatusRobes.InsertOnSubmit(b);
            context.SubmitChanges();
            objekt.StatusRobeId = b.StatusRobeId;

            return true;
        }

        public bool Update(Data01.StatusRobe objekt)
        {
            // Only Naziv and Oznaka are overwritten. The row must exist, because a null result
            // makes the next assignment throw.
            StatusRobe p = context.StatusRobes.FirstOrDefault(n => n.StatusRobeId == objekt.StatusRobeId);
            p.Naziv = objekt.Naziv;
            p.Oznaka = objekt.Oznaka;

            context.SubmitChanges();
            return true;
        }

        public bool Delete(int objektId)
        {
            // Every call that completes returns true; failures come out as exceptions.
            StatusRobe p = context.StatusRobes.FirstOrDefault(n => n.StatusRobeId == objektId);
            context.StatusRobes.DeleteOnSubmit(p);
            context.SubmitChanges();
            return true;
        }
    }
}
