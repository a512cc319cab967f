/*
 * Maintains Ticanje records while reading them through the vw_Ticanje view, ordered by Broj.
 * Insert and Update copy the seven shown fields from a view object onto the Ticanje table entity.
 * Insert uses a new context, while Update and Delete reuse whichever context the field holds.
 */
using System.Linq;
using Data01;

namespace Service01
{
    public class TicanjeService
    {
        private WelvetiaDataContext context = new WelvetiaDataContext();

        public IQueryable<vw_Ticanje> GetAll()
        {
            return context.vw_Ticanjes.OrderBy(n => n.Broj);
        }

        public bool Insert(vw_Ticanje objekt, out int objektId)
        {
            context = new WelvetiaDataContext();
            Ticanje nn = new Ticanje();
            nn.Broj = objekt.Broj;
            nn.Brod = objekt.Brod;
            nn.BrodarId = objekt.BrodarId;
            nn.DatumDolaska = objekt.DatumDolaska;
            nn.DatumOdlaska = objekt.DatumOdlaska;
            nn.VrijemeDolaska = objekt.VrijemeDolaska;
            nn.VrijemeOdlaska = objekt.VrijemeOdlaska;
            context.Ticanjes.InsertOnSubmit(nn);
            context.SubmitChanges();
            // The key assigned by SubmitChanges is returned through objektId and also written back
            // to the caller's view object, so that object can be passed to Update later.
            objektId = nn.TicanjeId;
            objekt.TicanjeId = objektId;
            return true;
        }

        public bool Update(vw_Ticanje objekt)
        {
            // If no row has this id, nn is null and the first assignment throws.
            Ticanje nn = context.Ticanjes.FirstOrDefault(n => n.TicanjeId == objekt.TicanjeId);
            nn.Broj = objekt.Broj;
            nn.Brod = objekt.Brod;
            nn.BrodarId = objekt.BrodarId;
            nn.DatumDolaska = objekt.DatumDolaska;
            nn.DatumOdlaska = objekt.DatumOdlaska;
            nn.VrijemeDolaska = objekt.VrijemeDolaska;
            nn.VrijemeOdlaska = objekt.VrijemeOdlaska;
            context.SubmitChanges();


            return true;
        }

        public bool Delete(int objektId)
        {
            Ticanje nn = context.Ticanjes.FirstOrDefault(n => n.TicanjeId == objektId);
            context.Ticanjes.DeleteOnSubmit(nn);
            context.SubmitChanges();

            return true;
        }

    }
}
