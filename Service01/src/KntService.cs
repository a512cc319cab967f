/*
 * Reads and writes the container rows of a disposition and the goods linked to each container,
 * through a LINQ to SQL data context. Reads load container rows from views and fold each
 * container's goods rows into its quantity and name columns: no rows clears them, one row is
 * copied, and several rows are summed and joined. Writes insert, update or delete DispozicijaKNT
 * and DispozicijaRobaKNT rows, then UpdateRoba recomputes the totals of each affected
 * DispozicijaRoba from all its container rows. Every write path also stamps the dispozicija row
 * with the user id and current time through raw SQL. Insert, Update and Delete run inside a
 * TransactionScope on a fresh context, so the private helpers they call share that context and
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq.SqlClient;

using Data01;
using PomocniLibrary;
using System.Transactions;

namespace Service01
{
    public class KntService
    {
        /// <summary>
        /// Shared data context. Get, GetAll, GetByPredmet and Update01 use the instance created
        /// here. Insert01, Insert, Update and Delete replace it first. InsertRoba01 and UpdateRoba
        /// use whatever instance is current, so they depend on the caller having set it.
        /// </summary>
        WelvetiaDataContext context = new WelvetiaDataContext();

        /// <summary>
        /// Returns the containers of one disposition ordered by KNT_Id, with their goods columns
        /// filled from the goods view; Get itself submits nothing.
        /// </summary>
        public List<vw_DispozicijaKNT> Get(int dispozicijaId)
        {
            List<vw_DispozicijaKNT> gk = context.vw_DispozicijaKNTs.Where(n => n.DispozicijaId == dispozicijaId).OrderBy(n => n.KNT_Id).ToList();
            // All goods rows of the disposition are loaded in one query and matched to containers
            // in memory below, rather than with one query per container.
            List<vw_DispozicijaRobaKNT> gr = context.vw_DispozicijaRobaKNTs.Where(n => n.DispozicijaId == dispozicijaId).ToList();

            foreach (vw_DispozicijaKNT objekt in gk)
            {
                List<vw_DispozicijaRobaKNT> listaRobaKnt = gr.Where(n => n.KNT_Id == objekt.KNT_Id).ToList();
                // A container with no goods has all its goods columns cleared to null.
                if (listaRobaKnt == null || listaRobaKnt.Count == 0)
                {
                    objekt.BrojKomada = null;
                    objekt.BrojKomadaUPakiranju = null;
                    objekt.Netto = null;
                    objekt.Pakiranje = null;
                    objekt.PakiranjeJmj = null;
                    objekt.VrstaPakiranjaNaziv = null;
                    objekt.TrgovackiNazivRobe = null;
                    objekt.Volumen = null;
                }
                else if (listaRobaKnt.Count == 1)
                {
                    // With exactly one goods row, its values are copied as they are, nulls
                    // included.
                    vw_DispozicijaRobaKNT roba = listaRobaKnt[0];
                    objekt.BrojKomada = roba.BrojKomada;
                    objekt.BrojKomadaUPakiranju = roba.BrojKomadaUPakiranju;
                    objekt.Netto = roba.Netto;
                    objekt.Pakiranje = roba.Pakiranje;
                    objekt.PakiranjeJmj = roba.PakiranjeJmj;
                    objekt.VrstaPakiranjaNaziv = roba.VrstaPakiranjaNaziv;
                    objekt.TrgovackiNazivRobe = roba.TrgovackiNaziv;
                    objekt.Volumen = roba.Volumen;
                }
                else
                {
                    // With several goods rows, the numbers start at zero and are summed, and the
                    // text columns are joined with ", ". For goods with Netto 10 and 5 and
                    // PakiranjeJmj "kg" and "l", Netto becomes 15 and PakiranjeJmj becomes "kg, l,
                    // " before trimming.
                    objekt.BrojKomada = 0;
                    objekt.BrojKomadaUPakiranju = 0;
                    objekt.Netto = 0;
                    objekt.Pakiranje = 0;
                    objekt.PakiranjeJmj = string.Empty;
                    objekt.VrstaPakiranjaNaziv = string.Empty;
                    // The name column starts with this prefix, so the joined goods names follow
                    // it.
                    objekt.TrgovackiNazivRobe = "Više roba: ";
                    objekt.Volumen = 0;

                    foreach (vw_DispozicijaRobaKNT roba in listaRobaKnt)
                    {
                        objekt.BrojKomada = objekt.BrojKomada + roba.BrojKomada.ToDecimal();
                        objekt.BrojKomadaUPakiranju = objekt.BrojKomadaUPakiranju + roba.BrojKomadaUPakiranju.ToDecimal();
                        objekt.Netto = objekt.Netto + roba.Netto.ToDecimal();
                        objekt.Pakiranje = objekt.Pakiranje + roba.Pakiranje.ToInt();
                        objekt.Volumen = objekt.Volumen + roba.Volumen.ToDecimal();

                        // Blank texts are skipped, so they add no empty entries between
                        // separators.
                        if (!string.IsNullOrWhiteSpace(roba.PakiranjeJmj))
                            objekt.PakiranjeJmj += roba.PakiranjeJmj + ", ";
                        if (!string.IsNullOrWhiteSpace(roba.VrstaPakiranjaNaziv))
                            objekt.VrstaPakiranjaNaziv += roba.VrstaPakiranjaNaziv + ", ";
                        if (!string.IsNullOrWhiteSpace(roba.TrgovackiNaziv))
                            objekt.TrgovackiNazivRobe += roba.TrgovackiNaziv + ", ";
                    }
                    // Drops the trailing ", " left by the loop, so "kg, l, " becomes "kg, l". When
                    // no goods has a name, the prefix "Više roba: " is itself cut to "Više roba".
                    if (!string.IsNullOrWhiteSpace(objekt.PakiranjeJmj) && objekt.PakiranjeJmj.Length > 2)
                        objekt.PakiranjeJmj = objekt.PakiranjeJmj.Substring(0, objekt.PakiranjeJmj.Length - 2);
                    if (!string.IsNullOrWhiteSpace(objekt.VrstaPakiranjaNaziv) && objekt.VrstaPakiranjaNaziv.Length > 2)
                        objekt.VrstaPakiranjaNaziv = objekt.VrstaPakiranjaNaziv.Substring(0, objekt.VrstaPakiranjaNaziv.Length - 2);
                    if (!string.IsNullOrWhiteSpace(objekt.TrgovackiNazivRobe) && objekt.TrgovackiNazivRobe.Length > 2)
                        objekt.TrgovackiNazivRobe = objekt.TrgovackiNazivRobe.Substring(0, objekt.TrgovackiNazivRobe.Length - 2);

                    // The summed totals pass through NulaToNull before the row is returned.
                    objekt.BrojKomada = objekt.BrojKomada.NulaToNull();
                    objekt.BrojKomadaUPakiranju = objekt.BrojKomadaUPakiranju.NulaToNull();
                    objekt.Netto = objekt.Netto.NulaToNull();
                    objekt.Pakiranje = objekt.Pakiranje.NulaToNull();
                    objekt.Volumen = objekt.Volumen.NulaToNull();
                }
            }

            return gk;
        }

        /// <summary>
        /// Returns container rows of every disposition, ordered by KNT_Id, without the goods merge
        /// that Get does.
        /// </summary>
        public List<vw_DispozicijaKNT> GetAll()
        {
            return context.vw_DispozicijaKNTs.OrderBy(n => n.KNT_Id).ToList();
        }

        /// <summary>
        /// Inserts a container row without goods and without a transaction scope. It copies Netto
        /// but not Brutto, unlike Insert. The new KNT_Id is read back only after SubmitChanges has
        /// written the row, and it is passed out through objektId and objekt.
        /// </summary>
        public bool Insert01(vw_DispozicijaKNT objekt, out int objektId, int korisnikId)
        {
            this.context = new WelvetiaDataContext();

            DispozicijaKNT novi = new DispozicijaKNT();
            novi.DispozicijaId = objekt.DispozicijaId;
            novi.Broj = objekt.Broj;
            novi.Netto = objekt.Netto;
            novi.Tara = objekt.Tara;
            novi.Plomba = objekt.Plomba;
            novi.PrijevoznoSredstvo = objekt.PrijevoznoSredstvo;

            novi.Stanje = objekt.Stanje;
            novi.Temperatura = objekt.Temperatura;
            novi.Tip = objekt.Tip;
            novi.Zbroj = objekt.Zbroj;

            novi.MRN = objekt.MRN;
            novi.TrgovackiNazivRobe = objekt.TrgovackiNazivRobe;

            context.DispozicijaKNTs.InsertOnSubmit(novi);
            context.SubmitChanges();
            objektId = novi.KNT_Id;
            objekt.KNT_Id = objektId;

            // Stamps the parent dispozicija with the user and the current time. ExecuteCommand
            // sends the {0} to {2} placeholders as query parameters rather than splicing them into
            // the text.
            context.ExecuteCommand("update dispozicija set ZadnjiKorisnik01 = {0}, Datum01 = {1} where dispozicijaId = {2}", korisnikId, DateTime.Now, objekt.DispozicijaId);
            context.SubmitChanges();

            return true;
        }

        /// <summary>
        /// Inserts a container and its first goods row in one transaction, then recomputes that
        /// goods' totals. On any exception it returns false with error text from Pomocna.Error. The
        /// scope is then disposed without Complete, so every write made inside it is rolled back.
        /// </summary>
        public bool Insert(vw_DispozicijaKNT objekt, DispozicijaRobaKNT roba, out int objektId, ref string error, int korisnikId)
        {
            try
            {
                // The outer try catches exceptions raised outside the inner one, such as those
                // thrown while the scope is created or disposed.
                using (TransactionScope scope = new TransactionScope())
                {
                    try
                    {
                        // The context is created inside the scope so that its connection joins the
                        // transaction; UpdateRoba then uses this same context.
                        this.context = new WelvetiaDataContext();

                        DispozicijaKNT novi = new DispozicijaKNT();
                        novi.DispozicijaId = objekt.DispozicijaId;
                        novi.Broj = objekt.Broj;
                        novi.Tara = objekt.Tara;
                        novi.Brutto = objekt.Brutto;
                        novi.Plomba = objekt.Plomba;
                        novi.PrijevoznoSredstvo = objekt.PrijevoznoSredstvo;

                        novi.Stanje = objekt.Stanje;
                        novi.Temperatura = objekt.Temperatura;
                        novi.Tip = objekt.Tip;
                        novi.Zbroj = objekt.Zbroj;

                        novi.MRN = objekt.MRN;
                        novi.TrgovackiNazivRobe = objekt.TrgovackiNazivRobe;

                        context.DispozicijaKNTs.InsertOnSubmit(novi);
                        context.SubmitChanges();
                        objektId = novi.KNT_Id;
                        objekt.KNT_Id = objektId;

                        // The goods row is linked to the key produced by the container insert just
                        // above, so the container must be submitted first.
                        roba.KNT_Id = objektId;
                        context.DispozicijaRobaKNTs.InsertOnSubmit(roba);
                        context.SubmitChanges();

                        // Runs after the goods row is submitted, so the goods' container rows it
                        // sums include the new one.
                        UpdateRoba(roba.RobaId, korisnikId);

                        context.ExecuteCommand("update dispozicija set ZadnjiKorisnik01 = {0}, Datum01 = {1} where dispozicijaId = {2}", korisnikId, DateTime.Now, objekt.DispozicijaId);
                        context.SubmitChanges();

                        scope.Complete();

                        return true;
                    }
                    catch (Exception ex)
                    {
                        // objektId is an out parameter and must be assigned on the failure path
                        // too; it takes objekt.KNT_Id as it stands.
                        objektId = objekt.KNT_Id;
                        error = Pomocna.Error(ex, "kontejner");
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                objektId = objekt.KNT_Id;
                error = Pomocna.Error(ex, "kontejner");
                return false;
            }
        }

        /// <summary>
        /// Updates a container's own columns on the current shared context, with no transaction
        /// scope and no goods changes. Like Insert01, it writes Netto, not Brutto.
        /// </summary>
        public bool Update01(vw_DispozicijaKNT objekt, int korisnikId)
        {
            DispozicijaKNT update = context.DispozicijaKNTs.FirstOrDefault(n => n.KNT_Id == objekt.KNT_Id);

            update.Broj = objekt.Broj;
            update.Netto = objekt.Netto;
            update.Tara = objekt.Tara;
            update.Plomba = objekt.Plomba;
            update.PrijevoznoSredstvo = objekt.PrijevoznoSredstvo;

            update.Stanje = objekt.Stanje;
            update.Temperatura = objekt.Temperatura;
            update.Tip = objekt.Tip;
            update.Zbroj = objekt.Zbroj;

            update.MRN = objekt.MRN;
            update.TrgovackiNazivRobe = objekt.TrgovackiNazivRobe;

            context.SubmitChanges();

            context.ExecuteCommand("update dispozicija set ZadnjiKorisnik01 = {0}, Datum01 = {1} where dispozicijaId = {2}", korisnikId, DateTime.Now, objekt.DispozicijaId);
            context.SubmitChanges();

            return true;
        }

        /// <summary>
        /// Updates a container and its goods in one transaction. If robaId01 equals roba.RobaId and
        /// exactly one link row exists for that container and goods, that row is edited in place.
        /// Otherwise InsertRoba01 replaces all of the container's goods rows with roba.
        /// </summary>
        public bool Update(vw_DispozicijaKNT objekt, DispozicijaRobaKNT roba, int? robaId01, ref string error, int korisnikId)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    try
                    {
                        this.context = new WelvetiaDataContext();

                        DispozicijaKNT update = context.DispozicijaKNTs.FirstOrDefault(n => n.KNT_Id == objekt.KNT_Id);

                        update.Broj = objekt.Broj;
                        update.Tara = objekt.Tara;
                        update.Brutto = objekt.Brutto;
                        update.Plomba = objekt.Plomba;
                        update.PrijevoznoSredstvo = objekt.PrijevoznoSredstvo;

                        update.Stanje = objekt.Stanje;
                        update.Temperatura = objekt.Temperatura;
                        update.Tip = objekt.Tip;
                        update.Zbroj = objekt.Zbroj;

                        update.MRN = objekt.MRN;
                        update.TrgovackiNazivRobe = objekt.TrgovackiNazivRobe;

                        context.SubmitChanges();

                        if (robaId01.HasValue && roba.RobaId == robaId01.Value)
                        {
                            // Looks up the link row by roba.KNT_Id and roba.RobaId, so the caller
                            // must set roba.KNT_Id to the container's key.
                            List<DispozicijaRobaKNT> lista = context.DispozicijaRobaKNTs.Where(n => n.KNT_Id == roba.KNT_Id && n.RobaId == roba.RobaId).ToList();

                            if (lista != null && lista.Count == 1)
                            {
                                DispozicijaRobaKNT postojeci = lista[0];

                                // Only the four quantity columns are copied; the link row's other
                                // columns keep their stored values.
                                postojeci.Netto = roba.Netto;
                                postojeci.Pakiranje = roba.Pakiranje;
                                postojeci.BrojKomada = roba.BrojKomada;
                                postojeci.Volumen = roba.Volumen;

                                context.SubmitChanges();

                                UpdateRoba(roba.RobaId, korisnikId);
                            }
                            else
                                InsertRoba01(objekt, roba, korisnikId);
                        }
                        else
                            InsertRoba01(objekt, roba, korisnikId);

                        context.ExecuteCommand("update dispozicija set ZadnjiKorisnik01 = {0}, Datum01 = {1} where dispozicijaId = {2}", korisnikId, DateTime.Now, objekt.DispozicijaId);
                        context.SubmitChanges();

                        scope.Complete();

                        return true;
                    }
                    catch (Exception ex)
                    {
                        error = Pomocna.Error(ex, "kontejner");
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                error = Pomocna.Error(ex, "kontejner");
                return false;
            }
        }

        /// <summary>
        /// Replaces every goods row of the container with a single copy of roba. It then recomputes
        /// the totals of the new goods and of each goods that was linked before, so goods that were
        /// removed lose this container's quantities.
        /// </summary>
        private void InsertRoba01(vw_DispozicijaKNT objekt01, DispozicijaRobaKNT roba, int korisnikId)
        {
            IQueryable<DispozicijaRobaKNT> robe = context.DispozicijaRobaKNTs.Where(n => n.KNT_Id == objekt01.KNT_Id);
            // The old rows are read into a list before deletion, so their goods ids are still
            // known afterwards.
            List<DispozicijaRobaKNT> stareRobe = robe.ToList();
            context.DispozicijaRobaKNTs.DeleteAllOnSubmit(robe);
            context.SubmitChanges();

            // A new entity is built instead of inserting roba itself. Only RobaId and the four
            // quantity columns are copied, and the key comes from objekt01, not from roba.KNT_Id.
            DispozicijaRobaKNT roba001 = new DispozicijaRobaKNT();
            roba001.KNT_Id = objekt01.KNT_Id;
            roba001.RobaId = roba.RobaId;
            roba001.Netto = roba.Netto;
            roba001.Pakiranje = roba.Pakiranje;
            roba001.BrojKomada = roba.BrojKomada;
            roba001.Volumen = roba.Volumen;

            context.DispozicijaRobaKNTs.InsertOnSubmit(roba001);
            context.SubmitChanges();

            // robe is a deferred query, so enumerating it again runs a new query that returns the
            // row just inserted; roba001 is added by hand only when it is not found. For example,
            // replacing old goods 7 and 9 with goods 7 gives the list 7, 7, 9, and goods 7 is
            // recalculated twice with the same result.
            DispozicijaRobaKNT novo = robe.FirstOrDefault(n => n.RobaId == roba001.RobaId);
            List<DispozicijaRobaKNT> listaRoba = robe.ToList();
            if (novo == null)
                listaRoba.Add(roba001);
            listaRoba.AddRange(stareRobe);

            foreach (DispozicijaRobaKNT stavka in listaRoba)
            {
                UpdateRoba(stavka.RobaId, korisnikId);
            }

            context.ExecuteCommand("update dispozicija set ZadnjiKorisnik01 = {0}, Datum01 = {1} where dispozicijaId = {2}", korisnikId, DateTime.Now, objekt01.DispozicijaId);
            context.SubmitChanges();
        }

        /// <summary>
        /// Recomputes a DispozicijaRoba's totals from its link rows across every container, and
        /// does nothing when no goods row has that id. Each total stays null until a non-null value
        /// is seen, so nulls are skipped rather than counted as zero. Netto values 10, null and 5
        /// give 15, and all null gives null. With no link rows at all, all four totals are cleared
        /// to null.
        /// </summary>
        private void UpdateRoba(int robaId, int korisnikId)
        {
            DispozicijaRoba objekt = context.DispozicijaRobas.FirstOrDefault(n => n.RobaId == robaId);
            if (objekt == null)
                return;

            List<DispozicijaRobaKNT> robaKnts = context.DispozicijaRobaKNTs.Where(n => n.RobaId == robaId).ToList();

            decimal? brutto = null;
            int? pakiranje = null;
            decimal? brojKomada = null;
            decimal? volumen = null;

            foreach (DispozicijaRobaKNT knt in robaKnts)
            {
                if (knt.Netto != null)
                {
                    if (brutto == null)
                        brutto = 0;
                    // The containers' Netto values are summed into the goods' Brutto column.
                    brutto += knt.Netto.Value;
                }
                if (knt.Pakiranje != null)
                {
                    if (pakiranje == null)
                        pakiranje = 0;
                    pakiranje += knt.Pakiranje.Value;
                }
                if (knt.BrojKomada != null)
                {
                    if (brojKomada == null)
                        brojKomada = 0;
                    brojKomada += knt.BrojKomada.Value;
                }
                if (knt.Volumen != null)
                {
                    if (volumen == null)
                        volumen = 0;
                    volumen += knt.Volumen.Value;
                }
            }

            objekt.Brutto = brutto;
            objekt.Pakiranje = pakiranje;
            objekt.BrojKomada = brojKomada;
            objekt.Volumen = volumen;

            context.SubmitChanges();

            // Stamps the dispozicija that the goods row belongs to.
            context.ExecuteCommand("update dispozicija set ZadnjiKorisnik01 = {0}, Datum01 = {1} where dispozicijaId = {2}", korisnikId, DateTime.Now, objekt.DispozicijaId);
            context.SubmitChanges();
        }

        /// <summary>
        /// Deletes a container and its goods links in one transaction, and recomputes the totals of
        /// each goods that was linked, so they no longer include the deleted quantities.
        /// </summary>
        public bool Delete(int objektId, ref string error, int korisnikId)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    try
                    {
                        this.context = new WelvetiaDataContext();

                        IQueryable<DispozicijaRobaKNT> robe = context.DispozicijaRobaKNTs.Where(n => n.KNT_Id == objektId);
                        // The rows are read into a list before deletion, so their goods ids are
                        // still available for the recalculation below.
                        List<DispozicijaRobaKNT> obrisaneRobe = robe.ToList();
                        context.DispozicijaRobaKNTs.DeleteAllOnSubmit(robe);
                        context.SubmitChanges();

                        // Runs after the deletions are submitted, so each recalculation sees only
                        // the goods' remaining containers.
                        foreach (DispozicijaRobaKNT stavka in obrisaneRobe)
                            UpdateRoba(stavka.RobaId, korisnikId);

                        // The container row is deleted only after the link rows that refer to it
                        // by KNT_Id.
                        DispozicijaKNT objekt = context.DispozicijaKNTs.FirstOrDefault(n => n.KNT_Id == objektId);
                        context.DispozicijaKNTs.DeleteOnSubmit(objekt);
                        context.SubmitChanges();

                        // objekt still holds DispozicijaId in memory after its row is deleted, so
                        // the stamp can use it.
                        context.ExecuteCommand("update dispozicija set ZadnjiKorisnik01 = {0}, Datum01 = {1} where DispozicijaId = {2}", korisnikId, DateTime.Now, objekt.DispozicijaId);
                        context.SubmitChanges();

                        scope.Complete();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        error = Pomocna.Error(ex, "kontejner");
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                error = Pomocna.Error(ex, "kontejner");
                return false;
            }
        }

        /// <summary>
        /// Finds containers by predmet, by a case-insensitive number prefix, by both or by neither,
        /// and fills their goods columns the same way Get does. For example, broj "ab" matches the
        /// numbers "AB12" and "abx".
        /// </summary>
        public List<vw_PredmetDispozicijaKNT> GetByPredmet(int? predmetId, string broj)
        {
            IOrderedQueryable<vw_PredmetDispozicijaKNTBroj> brojevi = null;
            // A blank broj counts as no number filter.
            if(predmetId.HasValue && !string.IsNullOrWhiteSpace(broj))
                brojevi = context.vw_PredmetDispozicijaKNTBrojs.Where(p => p.PredmetId == predmetId.Value && p.Broj.ToUpper().StartsWith(broj.ToUpper())).OrderBy(p => p.Knt_Id);
            else if(predmetId.HasValue)
                brojevi = context.vw_PredmetDispozicijaKNTBrojs.Where(p => p.PredmetId == predmetId.Value).OrderBy(p => p.Knt_Id);
            else if (!string.IsNullOrWhiteSpace(broj))
                brojevi = context.vw_PredmetDispozicijaKNTBrojs.Where(p => p.Broj.ToUpper().StartsWith(broj.ToUpper())).OrderBy(p => p.Knt_Id);
            else
                brojevi = context.vw_PredmetDispozicijaKNTBrojs.OrderBy(p => p.Knt_Id);

            // The rows are joined on Broj only, so every row whose number equals any matched
            // number is returned. Distinct removes repeats when several matched rows share a
            // number.
            var lista = (from b in brojevi
                        from o in context.vw_PredmetDispozicijaKNTs
                         where b.Broj == o.Broj
                         orderby o.Knt_Id
                         select o).Distinct().ToList();

            foreach (vw_PredmetDispozicijaKNT objekt in lista)
            {
                // Copied to a local so that the query below filters by this row's disposition.
                int dispozicijaId = objekt.DispozicijaId;
                // Goods rows of the whole disposition are fetched for each container and then
                // narrowed to this container in memory, so one query runs per returned row.
                List<vw_DispozicijaRobaKNT> listaRobaKnt =
                    context.vw_DispozicijaRobaKNTs.Where(n => n.DispozicijaId == dispozicijaId).ToList().Where(n => n.KNT_Id == objekt.Knt_Id).ToList();
                // From here the merge matches Get: no goods clears the columns, one copies them,
                // and several are summed and joined.
                if (listaRobaKnt == null || listaRobaKnt.Count == 0)
                {
                    objekt.BrojKomada = null;
                    objekt.BrojKomadaUPakiranju = null;
                    objekt.Netto = null;
                    objekt.Pakiranje = null;
                    objekt.PakiranjeJmj = null;
                    objekt.VrstaPakiranjaNaziv = null;
                    objekt.TrgovackiNazivRobe = null;
                    objekt.Volumen = null;
                }
                else if (listaRobaKnt.Count == 1)
                {
                    vw_DispozicijaRobaKNT roba = listaRobaKnt[0];
                    objekt.BrojKomada = roba.BrojKomada;
                    objekt.BrojKomadaUPakiranju = roba.BrojKomadaUPakiranju;
                    objekt.Netto = roba.Netto;
                    objekt.Pakiranje = roba.Pakiranje;
                    objekt.PakiranjeJmj = roba.PakiranjeJmj;
                    objekt.VrstaPakiranjaNaziv = roba.VrstaPakiranjaNaziv;
                    objekt.TrgovackiNazivRobe = roba.TrgovackiNaziv;
                    objekt.Volumen = roba.Volumen;
                }
                else
                {
                    objekt.BrojKomada = 0;
                    objekt.BrojKomadaUPakiranju = 0;
                    objekt.Netto = 0;
                    objekt.Pakiranje = 0;
                    objekt.PakiranjeJmj = string.Empty;
                    objekt.VrstaPakiranjaNaziv = string.Empty;
                    objekt.TrgovackiNazivRobe = "Više roba: ";
                    objekt.Volumen = 0;

                    foreach (vw_DispozicijaRobaKNT roba in listaRobaKnt)
                    {
                        objekt.BrojKomada = objekt.BrojKomada + roba.BrojKomada.ToDecimal();
                        objekt.BrojKomadaUPakiranju = objekt.BrojKomadaUPakiranju + roba.BrojKomadaUPakiranju.ToDecimal();
                        objekt.Netto = objekt.Netto + roba.Netto.ToDecimal();
                        objekt.Pakiranje = objekt.Pakiranje + roba.Pakiranje.ToInt();
                        objekt.Volumen = objekt.Volumen + roba.Volumen.ToDecimal();

                        if (!string.IsNullOrWhiteSpace(roba.PakiranjeJmj))
                            objekt.PakiranjeJmj += roba.PakiranjeJmj + ", ";
                        if (!string.IsNullOrWhiteSpace(roba.VrstaPakiranjaNaziv))
                            objekt.VrstaPakiranjaNaziv += roba.VrstaPakiranjaNaziv + ", ";
                        if (!string.IsNullOrWhiteSpace(roba.TrgovackiNaziv))
                            objekt.TrgovackiNazivRobe += roba.TrgovackiNaziv + ", ";
                    }
                    if (!string.IsNullOrWhiteSpace(objekt.PakiranjeJmj) && objekt.PakiranjeJmj.Length > 2)
                        objekt.PakiranjeJmj = objekt.PakiranjeJmj.Substring(0, objekt.PakiranjeJmj.Length - 2);
                    if (!string.IsNullOrWhiteSpace(objekt.VrstaPakiranjaNaziv) && objekt.VrstaPakiranjaNaziv.Length > 2)
                        objekt.VrstaPakiranjaNaziv = objekt.VrstaPakiranjaNaziv.Substring(0, objekt.VrstaPakiranjaNaziv.Length - 2);
                    if (!string.IsNullOrWhiteSpace(objekt.TrgovackiNazivRobe) && objekt.TrgovackiNazivRobe.Length > 2)
                        objekt.TrgovackiNazivRobe = objekt.TrgovackiNazivRobe.Substring(0, objekt.TrgovackiNazivRobe.Length - 2);

                    objekt.BrojKomada = objekt.BrojKomada.NulaToNull();
                    objekt.BrojKomadaUPakiranju = objekt.BrojKomadaUPakiranju.NulaToNull();
                    objekt.Netto = objekt.Netto.NulaToNull();
                    objekt.Pakiranje = objekt.Pakiranje.NulaToNull();
                    objekt.Volumen = objekt.Volumen.NulaToNull();
                }
            }

            return lista;
        }
    }
}
