/*
 * Reads partners through the vw_Partner view and writes them through the Partner table. Inserts
 * and updates copy the same thirteen fields from a vw_Partner onto a Partner entity, and
 * SubmitChanges on the context field saves them. Insert replaces the context first. It passes the
 * new key back both as an out value and on the given view object.
 */
using System.Linq;
using Data01;

namespace Service01
{
    public class KompanijaService
    {
        WelvetiaDataContext context = new WelvetiaDataContext();

        public IQueryable<vw_Partner> GetAll()
        {
            var query = from b in context.vw_Partners
                        orderby b.Naziv
                        select b;
            return query;
        }

        /// <summary>
        /// The filter is left unexecuted, so the caller can enumerate it or add further operators
        /// that still run as SQL.
        /// </summary>
        public IQueryable<vw_Partner> Get(int partnerId)
        {
            var query = from b in context.vw_Partners
                        where b.PartnerId == partnerId
                        select b;
            return query;
        }

        public bool Insert(vw_Partner objekt,out int objektId)
        {
            context = new WelvetiaDataContext();
            Partner p = new Partner();
            p.Adresa = objekt.Adresa;
            p.EORI = objekt.EORI;
            p.GrupaPartneraId = objekt.GrupaPartneraId;
            p.IBAN = objekt.IBAN;
            p.KontaktOsoba = objekt.KontaktOsoba;
            p.MjestoId = objekt.MjestoId;
            p.Naziv = objekt.Naziv;
            p.OIB = objekt.OIB;
            p.Oznaka = objekt.Oznaka;
            p.Phone = objekt.Phone;
            p.SWIFT = objekt.SWIFT;
            p.VrstaPartnera = objekt.VrstaPartnera;
            p.MaticniBroj = objekt.MaticniBroj;
            context.Partners.InsertOnSubmit(p);
            context.SubmitChanges();
            // PartnerId is filled into p only by SubmitChanges. Copying it onto objekt lets the
            // caller keep using that object with its new key.
            objektId = p.PartnerId;
            objekt.PartnerId = objektId;
            return true;
        }

        public bool Update(vw_Partner objekt)
        {
            // If no partner has this id, query is null and the first assignment throws
            // NullReferenceException before anything is saved.
            var query = (from c in context.Partners
                        where c.PartnerId == objekt.PartnerId
                        select c).FirstOrDefault();
            query.Adresa = objekt.Adresa;
            query.EORI = objekt.EORI;
            query.GrupaPartneraId = objekt.GrupaPartneraId;
            query.IBAN = objekt.IBAN;
            query.KontaktOsoba = objekt.KontaktOsoba;
            query.MjestoId = objekt.MjestoId;
            query.Naziv = objekt.Naziv;
            query.OIB = objekt.OIB;
            query.Oznaka = objekt.Oznaka;
            query.Phone = objekt.Phone;
            query.SWIFT = objekt.SWIFT;
            query.VrstaPartnera = objekt.VrstaPartnera;
            query.MaticniBroj = objekt.MaticniBroj;
            context.SubmitChanges();
            return true;
        }

        public bool Delete(int objektId)
        {
           
                // The lookup and the deletion both run on the context field, which may be the
                // instance an earlier Insert swapped in.
                Partner partner = (from c in context.Partners
                                   where c.PartnerId == objektId
                                   select c).FirstOrDefault();
                context.Partners.DeleteOnSubmit(partner);
                context.SubmitChanges();
                return true;
            
        }

    }
}
