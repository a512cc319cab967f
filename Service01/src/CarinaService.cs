/*
 * Writes customs-procedure rows (DispozicijaCarinskiPostupak) through LINQ to SQL. Insert copies a
 * caller's object onto a fresh entity, Update copies onto the row found by CarinskiPostupakId, and
 * Delete removes the row with a given id. Each method first builds a new WelvetiaDataContext, so
 * no tracked entities carry over between calls. Each returns true once SubmitChanges finishes, and
 * failures surface as exceptions rather than as false.
 */
using System.Linq;
using Data01;
using PomocniLibrary;

namespace Service01
{
    public class CarinaService
    {
        private WelvetiaDataContext context = new WelvetiaDataContext();

        public bool Insert(DispozicijaCarinskiPostupak objekt)
        {
            context = new WelvetiaDataContext();
            // The caller's object is not itself inserted; its field values are copied here, and
            // CarinskiPostupakId is not among them.
            DispozicijaCarinskiPostupak nn = new DispozicijaCarinskiPostupak();
            nn.CarinskaPrijava = objekt.CarinskaPrijava;
            nn.DispozicijaId = objekt.DispozicijaId;
            nn.Kontrolnik = objekt.Kontrolnik;
            nn.KontrolnikDatum = objekt.KontrolnikDatum;
            nn.MRN = objekt.MRN;
            nn.Volumen = objekt.Volumen;
            nn.Tezina = objekt.Tezina;
            nn.OznakaCarinskogPostupka = objekt.OznakaCarinskogPostupka;
            nn.OznakaPrethodnogCarinskogPostupka = objekt.OznakaPrethodnogCarinskogPostupka;
            nn.DispozicijaRobaID = objekt.DispozicijaRobaID;
            context.DispozicijaCarinskiPostupaks.InsertOnSubmit(nn);
            context.SubmitChanges();
            return true;
        }

        public bool Update(DispozicijaCarinskiPostupak objekt)
        {
            context = new WelvetiaDataContext();
            // If no row has this id, nn is null and the first assignment below throws.
            DispozicijaCarinskiPostupak nn = context.DispozicijaCarinskiPostupaks.FirstOrDefault(n => n.CarinskiPostupakId == objekt.CarinskiPostupakId);
            nn.CarinskaPrijava = objekt.CarinskaPrijava;
            nn.Kontrolnik = objekt.Kontrolnik;
            // Either branch leaves KontrolnikDatum equal to the caller's value, null included.
            if (objekt.KontrolnikDatum.HasValue)
                nn.KontrolnikDatum = objekt.KontrolnikDatum;
            else
                nn.KontrolnikDatum = null;
            nn.MRN = objekt.MRN;
            nn.Volumen = objekt.Volumen;
            nn.Tezina = objekt.Tezina;
            nn.DispozicijaId = objekt.DispozicijaId;
            nn.OznakaCarinskogPostupka = objekt.OznakaCarinskogPostupka;
            nn.OznakaPrethodnogCarinskogPostupka = objekt.OznakaPrethodnogCarinskogPostupka;
            nn.DispozicijaRobaID = objekt.DispozicijaRobaID;
            context.SubmitChanges();


            return true;
        }

        public bool Delete(int objektId)
        {
            context = new WelvetiaDataContext();
            // The lookup runs in the new context, so the entity being deleted is tracked by the
            // same context that deletes it.
            DispozicijaCarinskiPostupak del = context.DispozicijaCarinskiPostupaks.FirstOrDefault(n => n.CarinskiPostupakId == objektId);
            context.DispozicijaCarinskiPostupaks.DeleteOnSubmit(del);
            context.SubmitChanges();

            return true;
        }

    }
}
