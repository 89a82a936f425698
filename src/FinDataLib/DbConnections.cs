/*
 * Reads the connection strings the data contexts use from the application config, looking each one
 * up by its full settings key. Every property access calls Get again, so a changed config is read
 * afresh and nothing is cached here.
 */
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using System.Data.Common;

namespace FinDataLib
{
    public static class DbConnections
    {
        public static string PFLayBy => Get("FinAdmin.Properties.Settings.PFLayByConnectionString");
        public static string NewDataSQL => Get("FinAdmin.Properties.Settings.NewDataSQLConnectionString");
        public static string LBLocal => Get("FinAdmin.Properties.Settings.LBConnectionString");

        private static string Get(string name)
        {
            var cs = System.Configuration.ConfigurationManager.ConnectionStrings[name];

            // A missing entry, or one that is empty or only whitespace, throws
            // ConfigurationErrorsException naming the key, so callers never receive a blank
            // connection string.
            if (cs == null || string.IsNullOrWhiteSpace(cs.ConnectionString))
                throw new System.Configuration.ConfigurationErrorsException(
                    $"Connection string '{name}' is missing from the application config.");

            return cs.ConnectionString;
        }
    }
}
