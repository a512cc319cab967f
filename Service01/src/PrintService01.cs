/*
 * Runs the print-report stored procedures through the generated context methods Print01,
 * PrintUkupno and PrintUkupnoJmj. Get first rebuilds the shared context's connection string from
 * registry values, and the string stays on the context. GetUkupno and GetUkupnoJmj, when called
 * afterwards on the same instance, therefore use it too. Before any Get, they use the connection
 * string the context was created with.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data01;
using PomocniLibrary;
using System.Data.SqlClient;
using Microsoft.Win32;

namespace Service01
{
    public class PrintService01
    {
        WelvetiaDataContext context = new WelvetiaDataContext();

        public List<vw_Print> Get(string mjesto01, int? predmetId, int? klijentId, int? grupaPlatiteljaId, bool ulazne, DateTime? datumOd, DateTime? datumDo, string oznaka, string oznakaCarinskog)
        {
            #region server,...
            // Each setting keeps its empty default unless the registry value read below is
            // non-empty. password2 is passed on as read, without that check.
            string server = string.Empty;
            string username = string.Empty;
            string password = "";
            string dbname = HelpMethods.GetKey("Server", RegistryValueKind.String, "", "");
                if (!string.IsNullOrEmpty(dbname))
                {
                    server = dbname;
                }

                string username1 = HelpMethods.GetKey("d4t4b4s3", RegistryValueKind.String, "", "");
                if (!string.IsNullOrEmpty(username1))
                {
                    username = username1;
                }

                string password1 = HelpMethods.GetKey("sus00Name", RegistryValueKind.String, null, "");
                if (!string.IsNullOrEmpty(password1))
                {
                    password = password1;
                }

                string password2 = HelpMethods.GetKey("spssrX001", RegistryValueKind.String, null, "");

                // The four values and 10000 go to HelpMethods.GenerateSQLConnectionString, which
                // builds the string assigned to the connection.
                string SQLConnectionString = HelpMethods.GenerateSQLConnectionString(server, username, password, password2, 10000);

                context.Connection.ConnectionString = SQLConnectionString;
            #endregion

                // ToList runs the procedure at once, so the PredmetId reset below applies to rows
                // already in memory.
                List<vw_Print> rezultat = context.Print01(mjesto01, predmetId, ulazne, klijentId, grupaPlatiteljaId, datumOd, datumDo, oznaka, oznakaCarinskog).ToList();
                // Without a predmetId filter, the PredmetId of every returned row is set to 0.
                if(!predmetId.HasValue)
                    foreach (vw_Print p in rezultat)
                    {
                        p.PredmetId = 0;
                    }
            return rezultat;
        }

        public IQueryable<vw_PrintUkupno> GetUkupno(string mjesto01, int? predmetid, int? klijentId, int? grupaPlatiteljaId, DateTime? datumOd, DateTime? datumDo, string oznaka)
        {
            // AsQueryable only wraps the procedure's result, so any further query operators run in
            // memory, not in SQL.
            return context.PrintUkupno(mjesto01, predmetid, klijentId, grupaPlatiteljaId, datumOd, datumDo, oznaka).AsQueryable();
        }

        public IQueryable<vw_PrintUkupnoJmj> GetUkupnoJmj(string mjesto01, int? predmetid, int? klijentId, int? grupaPlatiteljaId, DateTime? datumOd, DateTime? datumDo, string oznaka)
        {
            return context.PrintUkupnoJmj(mjesto01, predmetid, klijentId, grupaPlatiteljaId, datumOd, datumDo, oznaka).AsQueryable();
        }

    }
}
