/*
 * Creates the Enterprise Library database configured as the default.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace PridaRia.Common
{
    public static class DB
    {
        public static Database Create()
        {
            return DatabaseFactory.CreateDatabase();
        }
    }
}
