/*
 * Links the goods rows (RobaId) of a disposition to a KNT entry and keeps the totals of each goods
 * row in step. Get reads the view for one DispozicijaId, ordered by RobaId. Update walks the
 * edited view rows inside one TransactionScope, inserting, updating or deleting DispozicijaRobaKNT
 * rows, and after each row calls UpdateRoba. UpdateRoba sums all KNT rows of that RobaId back onto
 * DispozicijaRoba. It works on the context field that Update replaces, so it sees the fresh
 * context of the current transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data01;
using System.Transactions;
using PomocniLibrary;

namespace Service01
{
    public class RobaKntService
    {
        WelvetiaDataContext context = new WelvetiaDataContext();

        public IQueryable<vw_DispozicijaRobaKNT> Get(int dispozicijaId)
        {
            return context.vw_DispozicijaRobaKNTs.Where(n => n.DispozicijaId == dispozicijaId).OrderBy(n => n.RobaId);

        }

        public bool Update(List<vw_DispozicijaRobaKNT> objekti, ref string error, int kntId)
        {
            try
            {
                // All SubmitChanges calls below share this ambient transaction. If anything
                // throws, the scope is disposed without Complete and the changes are not
                // committed.
                using (TransactionScope transaction = new TransactionScope())
                {
                    context = new WelvetiaDataContext();

                    foreach (vw_DispozicijaRobaKNT objekt in objekti)
                    {
                        DispozicijaRobaKNT rec = null;
                        // A view row without a KNT_Id is treated as not yet linked, so rec stays
                        // null.
                        if (objekt.KNT_Id.HasValue)
                        {
                            // The existing row is looked up by the view row's own KNT_Id, not by
                            // the kntId argument.
                            rec = context.DispozicijaRobaKNTs.FirstOrDefault(n => n.RobaId == objekt.RobaId && n.KNT_Id == objekt.KNT_Id.Value);
                        }

                        // If the row is checked and no KNT row exists, one is inserted under
                        // kntId. If it is checked and a KNT row exists, its four quantities are
                        // updated. If it is unchecked and a KNT row exists, that row is deleted.
                        // If it is unchecked and no KNT row exists, nothing changes.
                        if ((bool)objekt.IsChecked == true)
                        {
                            if (rec == null)
                            {
                                rec = new DispozicijaRobaKNT();
                                rec.KNT_Id = kntId;
                                rec.RobaId = objekt.RobaId;
                                rec.Pakiranje = objekt.Pakiranje;
                                rec.Netto = objekt.Netto;
                                rec.BrojKomada = objekt.BrojKomada;
                                rec.Volumen = objekt.Volumen;
                                context.DispozicijaRobaKNTs.InsertOnSubmit(rec);
                                context.SubmitChanges();
                            }
                            else
                            {
                                rec.Pakiranje = objekt.Pakiranje;
                                rec.Netto = objekt.Netto;
                                rec.BrojKomada = objekt.BrojKomada;
                                rec.Volumen = objekt.Volumen;
                                context.SubmitChanges();
                            }
                        }
                        else
                        {
                            if (rec != null)
                            {
                                context.DispozicijaRobaKNTs.DeleteOnSubmit(rec);
                                context.SubmitChanges();
                            }
                        }

                        // This runs after the row's SubmitChanges, so the recomputed totals
                        // include the change.
                        UpdateRoba(objekt.RobaId);
                    }

                    transaction.Complete();
                }
                return true;
            }
            catch (Exception ex)
            {

                // The exception is turned into the message returned through error, and false
                // signals the failure.
                error = Pomocna.Error(ex, "kontejner", "");
                return false;
            }
        }

        private void UpdateRoba(int robaId)
        {
            // If the goods row is missing, there is nothing to update.
            DispozicijaRoba rec = context.DispozicijaRobas.FirstOrDefault(n => n.RobaId == robaId);
            if (rec == null)
            {
                return;
            }
            List<DispozicijaRobaKNT> knts = context.DispozicijaRobaKNTs.Where(n => n.RobaId == robaId).ToList();
            // Each total starts as null and becomes 0 only when the first non-null value arrives,
            // so a total stays null when no KNT row has that value. For example, Netto values 10
            // and null give 10, and two nulls give null.
            decimal? netto = null, nettto = null;
            int? brKomada = null;

            decimal? vol = null;
            foreach (DispozicijaRobaKNT knt in knts)
            {
                if (knt.Netto.HasValue)
                {
                    if (!netto.HasValue)
                    {
                        netto = new decimal();

                    }

                    netto += (decimal)knt.Netto;
                }

                if (knt.Pakiranje.HasValue)
                {
                    if (!brKomada.HasValue)
                    {
                        brKomada = 0;
                    }

                    brKomada += (int)knt.Pakiranje;
                }

                if (knt.BrojKomada.HasValue)
                {
                    if (!nettto.HasValue)
                    {
                        nettto = new decimal();

                    }

                    nettto += (decimal)knt.BrojKomada;
                }

                if (knt.Volumen.HasValue)
                {
                    if (!vol.HasValue)
                    {
                        vol = new decimal();

                    }

                    vol += (decimal)knt.Volumen;
                }
            }

            // The summed Netto goes to Brutto, the summed Pakiranje to Pakiranje, the summed
            // BrojKomada to BrojKomada and the summed Volumen to Volumen.
            rec.Brutto = netto;
            rec.Pakiranje = brKomada;
            rec.BrojKomada = nettto;
            rec.Volumen = vol;

            context.SubmitChanges();
        }
    }
}
