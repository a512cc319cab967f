/*
 * Checks that the SQL connection string is built from values stored under the program's key in the
 * current user's registry. Settings are written, the connection string is read back and taken
 * apart, and then the key is deleted to check the fallback values. The test calls
 * handling.connString again after each registry change and expects the result to follow, so the
 * string is read from the registry on every access. The finally block removes the key, so a failed
 * assertion leaves no settings behind for other tests.
 */
using System.Data.SqlClient;
using Data01;
using Microsoft.Win32;
using PomocniLibrary;
using Xunit;

namespace Tests
{
    public class Data01Tests
    {
        /// <summary>
        /// Every setting is stored as a string value under HelpMethods.RegistryKey. The flag "0" or
        /// "1" is stored the same way.
        /// </summary>
        static void Set(string name, string value)
        {
            Pomocna.SetCurrentKey(HelpMethods.RegistryKey, name, value, RegistryValueKind.String);
        }

        [Fact]
        public void ConnectionStringComesFromTheRegistry()
        {
            try
            {
                Set(RegistryNames.ServerName, "localhost");
                Set(RegistryNames.NazivBaze, "Dispozicija");
                Set(RegistryNames.ServerUserName, "korisnik");
                Set(RegistryNames.ServerPass, "tajna");
                Set(RegistryNames.WindAuthenticate, "0");

                SqlConnectionStringBuilder sql = new SqlConnectionStringBuilder(handling.connString);
                Assert.Equal("localhost", sql.DataSource);
                Assert.Equal("Dispozicija", sql.InitialCatalog);
                Assert.Equal("korisnik", sql.UserID);
                Assert.Equal("tajna", sql.Password);
                Assert.False(sql.IntegratedSecurity);

                // With the flag set to "1", GenerateSQLConnectionString is expected to use Windows
                // authentication. It drops the user name it is given, leaving UserID as "", while
                // still passing the timeout through.
                Set(RegistryNames.WindAuthenticate, "1");
                SqlConnectionStringBuilder windows = new SqlConnectionStringBuilder(
                    HelpMethods.GenerateSQLConnectionString("localhost", "Dispozicija", "korisnik", "tajna", 10000));
                Assert.True(windows.IntegratedSecurity);
                Assert.Equal("", windows.UserID);
                Assert.Equal(10000, windows.ConnectTimeout);

                // The false argument means no exception is thrown if the key is already missing.
                // With nothing stored, the test expects "localhost", "Dispozicija" and integrated
                // security as defaults. It also expects the parameterless data context to use this
                // same string.
                Registry.CurrentUser.DeleteSubKeyTree(HelpMethods.RegistryKey, false);
                SqlConnectionStringBuilder unset = new SqlConnectionStringBuilder(handling.connString);
                Assert.Equal("localhost", unset.DataSource);
                Assert.Equal("Dispozicija", unset.InitialCatalog);
                Assert.True(unset.IntegratedSecurity);
                using (WelvetiaDataContext context = new WelvetiaDataContext())
                    Assert.Equal(handling.connString, context.Connection.ConnectionString);

                // An empty server and a null database name fall back to the same defaults as an
                // empty registry.
                SqlConnectionStringBuilder empty = new SqlConnectionStringBuilder(
                    HelpMethods.GenerateSQLConnectionString(string.Empty, null, null, null, 10000));
                Assert.Equal("localhost", empty.DataSource);
                Assert.Equal("Dispozicija", empty.InitialCatalog);
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(HelpMethods.RegistryKey, false);
            }
        }
    }
}
