/*
 * Reads cases from the vw_Predmet view and writes them to the Predmet table, with status value 1
 * marking open cases. Most methods use the context field, and Insert replaces it. Update with any
 * other status runs in its own context and transaction, so the case and its dispozicija rows
 * change together. GetPrint and GetBrojOtvorenihDispozicija return results of the context methods
 * of the same names.
 */
using System;
using System.Linq;
using Data01;

namespace Service01
{
    public class PredmetService
    {
        WelvetiaDataContext context = new WelvetiaDataContext();

        public IQueryable<vw_Predmet> GetAll()
        {
            var query = from b in context.vw_Predmets
                        orderby b.Broj
                        select b;
            return query;
        }

        public vw_Predmet GetByID(int id)
        {
            var query = from b in context.vw_Predmets
                        where b.PredmetId == id
                        select b;
            // First throws InvalidOperationException when no case has this id, rather than
            // returning null.
            return query.First();
        }

        public IQueryable<vw_Predmet> GetAllOpen()
        {
            var query = from b in context.vw_Predmets
                        where b.Status == 1
                        orderby b.Broj
                        select b;
            return query;
        }

        public IQueryable<vw_Predmet> Get(int partnerId)
        {
            // Cases with no partner are included too, so passing 5 returns rows whose PartnerId is
            // 5 or null.
            var query = from b in context.vw_Predmets
                        where b.PartnerId == null || b.PartnerId.Value == partnerId
                        orderby b.Broj
                        select b;
            return query;
        }

        public IQueryable<vw_Predmet> GetPrint(int? klijentId, int? grupaPlatiteljaId)
        {
            return context.GetPredmetiPrint(klijentId, grupaPlatiteljaId).AsQueryable<vw_Predmet>();
        }




        public IQueryable<vw_Predmet> GetOpen(int partnerId)
        {
            // Combines the open-status test with the same partner-or-unassigned filter as Get.
            var query = from b in context.vw_Predmets
                        where b.Status == 1 && (b.PartnerId == null || b.PartnerId.Value == partnerId)
                        orderby b.Broj
                        select b;
            return query;
        }

        public bool Insert(vw_Predmet predmet, out int predmetId)
        {
            context = new WelvetiaDataContext();
            Predmet p = new Predmet();
            p.Broj = predmet.Broj;
            p.Opis = predmet.Opis;
            p.Status = predmet.Status;
            p.PartnerId = predmet.PartnerId;
            context.Predmets.InsertOnSubmit(p);
            context.SubmitChanges();
            // SubmitChanges fills the new PredmetId into p. It is handed back both as the out
            // value and on the given view object.
            predmetId = p.PredmetId;
            predmet.PredmetId = predmetId;
            return true;
        }

        public bool Update(vw_Predmet predmet)
        {
            // Status 1 changes only the case row, on the shared context. Any other status also
            // sets every dispozicija of the case to a closed status.
            if (predmet.Status == 1)
            {
                var query = (from c in context.Predmets
                             where c.PredmetId == predmet.PredmetId
                             select c).FirstOrDefault();
                query.Broj = predmet.Broj;
                query.Opis = predmet.Opis;
                query.Status = predmet.Status;
                query.PartnerId = predmet.PartnerId;
                context.SubmitChanges();
                return true;
            }
            else
            {
                using (WelvetiaDataContext MDC = new WelvetiaDataContext())
                {
                    System.Data.Common.DbTransaction MyTransaction = null;
                    try
                    {
                        var query = (from c in MDC.Predmets
                                     where c.PredmetId == predmet.PredmetId
                                     select c).FirstOrDefault();
                        // The first StatusDokumenta flagged Zatvorena supplies the status written
                        // to the dispozicija rows. If none exists, query2 is null and the later
                        // update throws inside the transaction, which is then rolled back.
                        var query2 = (from sd in MDC.StatusDokumentas where sd.Zatvorena == true select sd).FirstOrDefault();

                        // The connection is opened and MDC.Transaction assigned before any write,
                        // so ExecuteCommand and SubmitChanges both run in this one transaction.
                        MDC.Connection.Open();
                        MyTransaction = MDC.Connection.BeginTransaction();
                        MDC.Transaction = MyTransaction;

                        query.Broj = predmet.Broj;
                        query.Opis = predmet.Opis;
                        query.Status = predmet.Status;
                        query.PartnerId = predmet.PartnerId;

                        // The {0} and {1} placeholders are passed as command parameters, not
                        // pasted into the SQL text.
                        MDC.ExecuteCommand("update dispozicija set StatusDokumentaId = {0} where PredmetId = {1}", query2.StatusDokumentaId, predmet.PredmetId);

                        MDC.SubmitChanges();
                        MyTransaction.Commit();

                        return true;
                    }
                    catch (Exception ex)
                    {
                        // The transaction is null if the failure came before BeginTransaction,
                        // such as in the lookups or in opening the connection.
                        if (MyTransaction != null)
                            MyTransaction.Rollback();
                        throw ex;
                    }
                }
            }
        }

        public bool Delete(int predmetId)
        {
            Predmet predmet = (from c in context.Predmets
                               where c.PredmetId == predmetId
                               select c).FirstOrDefault();
            context.Predmets.DeleteOnSubmit(predmet);
            context.SubmitChanges();
            return true;
        }

        public int GetBrojOtvorenihDispozicija(int predmetId)
        {

            // Takes the first result row. With no row the method returns -1, which is distinct
            // from any count, and a row whose Broj is null throws on Value.
            GetBrojOtvorenihDispozicijaResult w = context.GetBrojOtvorenihDispozicija(predmetId).FirstOrDefault();
            if (w != null)
                return w.Broj.Value;
            return -1;
        }

    }
}
