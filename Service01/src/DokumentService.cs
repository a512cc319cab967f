/*
 * Reads documents through the vw_Dokument view but writes them through the Dokument table, copying
 * fields from the view object onto a table entity. Reads return deferred queries ordered by
 * Oznaka, and Insert, Update and Delete submit at once through the shared context field. Insert
 * first replaces that field with a fresh context, so later calls on this instance use it.
 */
using System;
using System.Linq;
using Data01;


namespace Service01
{
    public class DokumentService
    {
        WelvetiaDataContext context = new WelvetiaDataContext();

        public IQueryable<vw_Dokument> GetAll()
        {
            return context.vw_Dokuments.OrderBy(n => n.Oznaka);
        }
        
        public IQueryable<vw_Dokument> Get(string vrsta)
        {
            return context.vw_Dokuments.Where(n => n.VrstaDokumenta == vrsta).OrderBy(n => n.Oznaka);
        }
        
        public vw_Dokument Get01(int dokumentId)
        {
            return context.vw_Dokuments.FirstOrDefault(n => n.DokumentId == dokumentId);
        }

        public bool Insert(vw_Dokument dokument, out int dokumentId)
        {
            // The fresh context is created before the entity is attached, so this context inserts
            // and submits it.
            context = new WelvetiaDataContext();
            Dokument dok = new Dokument();
            Sum01(dokument, dok);
            dok.Mjesto01 = dokument.Mjesto01;
            dok.Opis = dokument.Opis;
            dok.Oznaka = dokument.Oznaka;
            dok.PrintId = PomocniLibrary.MyExtensions.NulaToNull(dokument.PrintId);
            dok.VrstaDokumenta = dokument.VrstaDokumenta;
            dok.TipDokumenta = dokument.TipDokumenta;
            
            context.Dokuments.InsertOnSubmit(dok);
            context.SubmitChanges();
            // The generated key exists only after SubmitChanges and is also written back to the
            // input view object.
            dokumentId = dok.DokumentId;
            dokument.DokumentId = dokumentId;

            return true;
        }

        public bool Update(vw_Dokument dokument)
        {
            // If no row has this id, dokument1 is null and the next call throws.
            Dokument dokument1 = context.Dokuments.FirstOrDefault(n => n.DokumentId == dokument.DokumentId);
            Sum01(dokument, dokument1);
            dokument1.Mjesto01 = dokument.Mjesto01;
            dokument1.Opis = dokument.Opis;
            dokument1.Oznaka = dokument.Oznaka;
            dokument1.PrintId = PomocniLibrary.MyExtensions.NulaToNull(dokument.PrintId);
            dokument1.VrstaDokumenta = dokument.VrstaDokumenta;
            dokument1.TipDokumenta = dokument.TipDokumenta;

            context.SubmitChanges();
            return true;
        }

        /// <summary>
        /// Keeps the input Sum01 only for VrstaDokumenta "U" or "I" or an Oznaka starting with
        /// "DDR", otherwise stores false; e.g. vrsta "X" with Oznaka "ABC" gives false.
        /// </summary>
        private void Sum01(vw_Dokument dokument, Dokument dokument01) 
        {
            if (dokument.VrstaDokumenta == "U" || dokument.VrstaDokumenta == "I")
            {
                dokument01.Sum01 = dokument.Sum01;
                return;
            }
            if (dokument.Oznaka.StartsWith("DDR"))
            {
                dokument01.Sum01 = dokument.Sum01;
                return;
            }
            dokument01.Sum01 = false; 
        }
        
        public bool Delete(int dokumentId)
        {
            Dokument x = context.Dokuments.FirstOrDefault(n => n.DokumentId == dokumentId);
            context.Dokuments.DeleteOnSubmit(x);
            context.SubmitChanges();

            return true;
        }
    }
}
