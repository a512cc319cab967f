/*
 * Serves places two ways, as vw_Mjesto view rows and as Mjesto table rows, both ordered by Naziv,
 * while writes go only to the table. Insert swaps in a new context before attaching, and every
 * write is submitted at once.
 */
using System.Linq;
using Data01;


namespace Service01
{
    public class MjestoService
    {
        WelvetiaDataContext context = new WelvetiaDataContext();

        public IQueryable<vw_Mjesto> GetAll01()
        {
            return context.vw_Mjestos.OrderBy(n => n.Naziv);
        }

        public IQueryable<Mjesto> GetAll()
        {
            return context.Mjestos.OrderBy(n => n.Naziv);
        }

        public bool Insert(Mjesto Mjesto, out int MjestoId)
        {
            context = new WelvetiaDataContext();

            context.Mjestos.InsertOnSubmit(Mjesto);
            context.SubmitChanges();

            // The generated MjestoId is only filled in after SubmitChanges.
            MjestoId = Mjesto.MjestoId;

            return true;
        }

        public bool Update(Mjesto Mjesto)
        {
            // Oznaka, Naziv and DrzavaId are copied onto the tracked row; a missing id leaves p
            // null, so the assignments throw.
            Mjesto p = context.Mjestos.FirstOrDefault(n => n.MjestoId == Mjesto.MjestoId);

            p.Oznaka = Mjesto.Oznaka;
            p.Naziv = Mjesto.Naziv;
            p.DrzavaId = Mjesto.DrzavaId;

            context.SubmitChanges();
            return true;
        }

        public bool Delete(int MjestoId)
        {
            Mjesto x = context.Mjestos.FirstOrDefault(n => n.MjestoId == MjestoId);
            context.Mjestos.DeleteOnSubmit(x);
            context.SubmitChanges();

            return true;
        }
        
    }
}
