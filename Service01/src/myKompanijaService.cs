/*
 * Reads and saves the business-subject record. Get returns the first PoslovniSubjekt row with no
 * ordering applied. Update either edits the row matching objekt's id or inserts a new one.
 */
using System.Linq;
using Data01;

namespace Service01
{
    public class myKompanijaService
    {
        private WelvetiaDataContext context = new WelvetiaDataContext();

        public PoslovniSubjekt Get()
        {
            return context.PoslovniSubjekts.FirstOrDefault();
        }

        public bool Update(PoslovniSubjekt objekt)
        {
            bool bInsert = false;
            PoslovniSubjekt p = context.PoslovniSubjekts.FirstOrDefault(n => n.PoslovniSubjektId == objekt.PoslovniSubjektId);
            // When no row has objekt's id, a fresh context is started and a new entity is filled
            // with the same fields, then inserted.
            if (p == null)
            {
                context = new WelvetiaDataContext();
                bInsert = true;
                p = new PoslovniSubjekt();
            }
            p.Adresa = objekt.Adresa;
            p.EORI = objekt.EORI;
            p.IBAN = objekt.IBAN;
            p.KontaktOsoba = objekt.KontaktOsoba;
            p.MjestoId = objekt.MjestoId;
            p.Naziv = objekt.Naziv;
            p.OIB = objekt.OIB;
            p.Oznaka = objekt.Oznaka;
            p.Phone = objekt.Phone;
            p.SWIFT = objekt.SWIFT;
            p.VrstaPartnera = objekt.VrstaPartnera;
            p.BrojIspostave = objekt.BrojIspostave;

            if (bInsert)
            {
                context.PoslovniSubjekts.InsertOnSubmit(p);
            }
            context.SubmitChanges();
            // The key read after SubmitChanges is copied back to objekt only after an insert; an
            // edit leaves objekt unchanged.
            if (bInsert)
            {
                objekt.PoslovniSubjektId = p.PoslovniSubjektId;
            }
            return true;
        }
    }
}
