/*
 * Ends a manual database unit of work: it rolls back a failed one, then closes the context's
 * connection if it is open.
 */
using Data01;
using PomocniLibrary;
using System.Data.Common;
using System.Data;
using System.Data.SqlClient;
using System.Transactions;
using Microsoft.Win32;

namespace Service01
{
    public class Common
    {
        internal static void FinalizeConnection(WelvetiaDataContext context, DbTransaction transaction, bool prosao)
        {
            if (!prosao)
            {
                // A failing rollback is swallowed so that the connection below is still closed.
                try
                {
                    transaction.Rollback();
                }
                catch
                {
                }
            }

            if (context.Connection != null && context.Connection.State != ConnectionState.Closed) context.Connection.Close();
        }

    }
}
