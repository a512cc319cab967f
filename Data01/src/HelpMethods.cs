using System.Data.SqlClient;
using Microsoft.Win32;
using PomocniLibrary;

namespace Data01
{
    /// <summary>
    /// Reads the connection settings that the program keeps in the registry under the names of
    /// RegistryNames, and builds the SQL Server connection string from them.
    /// </summary>
    public static class HelpMethods
    {
        /// <summary>
        /// The program's key under HKEY_CURRENT_USER.
        /// </summary>
        public const string RegistryKey = @"Software\Dispozicija";

        /// <summary>
        /// The value of that name under the program's key (or its subKey), or defaultValue when it is
        /// missing or empty.
        /// </summary>
        public static string GetKey(string name, RegistryValueKind kind, string defaultValue, string subKey)
        {
            string key = string.IsNullOrEmpty(subKey) ? RegistryKey : RegistryKey + @"\" + subKey;
            string value = Pomocna.GetKey(false, key, name);

            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        /// <summary>
        /// An empty server or database falls back to localhost and Dispozicija. Integrated security
        /// when the WindAuthenticate value is 1 or true, or is not set; else the SQL login.
        /// </summary>
        public static string GenerateSQLConnectionString(string server, string database, string user, string password, int timeout)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = string.IsNullOrEmpty(server) ? "localhost" : server;
            builder.InitialCatalog = string.IsNullOrEmpty(database) ? "Dispozicija" : database;
            builder.ConnectTimeout = timeout;

            string windows = GetKey(RegistryNames.WindAuthenticate, RegistryValueKind.String, "1", string.Empty);
            builder.IntegratedSecurity = windows == "1" || windows.ToLower() == "true";

            if (!builder.IntegratedSecurity)
            {
                builder.UserID = user ?? string.Empty;
                builder.Password = password ?? string.Empty;
            }

            return builder.ConnectionString;
        }
    }

    /// <summary>
    /// The connection string of WelvetiaDataContext, from the registry; by default the database
    /// Dispozicija on this machine.
    /// </summary>
    static class handling
    {
        public static string connString
        {
            get
            {
                return HelpMethods.GenerateSQLConnectionString(
                    HelpMethods.GetKey(RegistryNames.ServerName, RegistryValueKind.String, "localhost", string.Empty),
                    HelpMethods.GetKey(RegistryNames.NazivBaze, RegistryValueKind.String, "Dispozicija", string.Empty),
                    HelpMethods.GetKey(RegistryNames.ServerUserName, RegistryValueKind.String, string.Empty, string.Empty),
                    HelpMethods.GetKey(RegistryNames.ServerPass, RegistryValueKind.String, string.Empty, string.Empty),
                    30);
            }
        }
    }
}
