// Stand-in for Enterprise Library's DatabaseFactory: only the member that PridaRia calls.
using System.Collections;
using System.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public static class DatabaseFactory
    {
        /// <summary>
        /// Creates the database named by defaultDatabase in the dataConfiguration section, with its
        /// connection string from connectionStrings.
        /// </summary>
        public static Database CreateDatabase()
        {
            var section = (IDictionary)ConfigurationManager.GetSection("dataConfiguration");
            return new Database(ConfigurationManager.ConnectionStrings[(string)section["defaultDatabase"]].ConnectionString);
        }
    }
}
