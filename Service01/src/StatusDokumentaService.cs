/*
 * Manages document statuses and keeps the Otvorena and Zatvorena flags exclusive: saving a status
 * with either flag set first clears that flag on the other statuses. GetAll loads those rows into
 * the shared context, so the cleared flags and the saved status go out in one SubmitChanges.
 * GetOtvorena returns the first status marked Otvorena, or null if none is.
 */
using System.Linq;
using Data01;


namespace Service01
{
    public class StatusDokumentaService
    {
        WelvetiaDataContext context = new WelvetiaDataContext();

        public IQueryable<StatusDokumenta> GetAll()
        {
            return context.StatusDokumentas.OrderBy(n => n.Opis);
        }

        public StatusDokumenta GetOtvorena()
        {
            return context.StatusDokumentas.FirstOrDefault(n => n.Otvorena == true);
        }

        public bool Insert(StatusDokumenta statusDokumenta, out int statusDokumentaId)
        {
            // The new context must be in place before the loops, since GetAll reads this field and
            // only changes this context tracks get submitted. E.g. A has Otvorena; inserting C
            // with Otvorena sets A's flag false and stores C with it.
            context = new WelvetiaDataContext();
            if (statusDokumenta.Zatvorena)
            {
                foreach (StatusDokumenta status in GetAll().ToList())
                {
                    status.Zatvorena = false;
                }
            }
            if (statusDokumenta.Otvorena)
            {
                foreach (StatusDokumenta status in GetAll().ToList())
                {
                    status.Otvorena = false;
                }
            }
            context.StatusDokumentas.InsertOnSubmit(statusDokumenta);
            context.SubmitChanges();
            statusDokumentaId = statusDokumenta.StatusDokumentaId;
           
            return true;
        }

        public bool Update(StatusDokumenta statusDokumenta)
        {
            if (statusDokumenta.Zatvorena)
            {
                foreach (StatusDokumenta status in GetAll().ToList())
                {
                    // The saved id is skipped here; its own flag is set from the input below.
                    if (status.StatusDokumentaId != statusDokumenta.StatusDokumentaId)
                        status.Zatvorena = false;
                }
            }
            if (statusDokumenta.Otvorena)
            {
                foreach (StatusDokumenta status in GetAll().ToList())
                {
                    if (status.StatusDokumentaId != statusDokumenta.StatusDokumentaId)
                        status.Otvorena = false;
                }
            }
            // A missing id leaves x null and the assignments throw, with the other statuses
            // changed in memory but not submitted.
            StatusDokumenta x = context.StatusDokumentas.FirstOrDefault(n => n.StatusDokumentaId == statusDokumenta.StatusDokumentaId);
            x.Oznaka = statusDokumenta.Oznaka;
            x.Opis = statusDokumenta.Opis;
            x.Zatvorena = statusDokumenta.Zatvorena;
            x.Otvorena = statusDokumenta.Otvorena;
            context.SubmitChanges();
            return true;
        }

        public bool Delete(int statusDokumentaId)
        {
            StatusDokumenta x = context.StatusDokumentas.FirstOrDefault(n => n.StatusDokumentaId == statusDokumentaId);
            context.StatusDokumentas.DeleteOnSubmit(x);
            context.SubmitChanges();
            return true;
        }
    }
}
