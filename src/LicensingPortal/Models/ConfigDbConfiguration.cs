using System.Data.Entity;
using System.Data.SQLite;
using System.Data.SQLite.EF6;
using LicensingPortal.Stubs;

namespace LicensingPortal.Models
{
    /// <summary>
    /// The configuration database is SQLite here: its provider, the glue that lets it run on
    /// System.Data.SQLite 2.x, and the migrations SQL generator (stubs/).
    /// </summary>
    public class ConfigDbConfiguration : DbConfiguration
    {
        public ConfigDbConfiguration()
        {
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
            SetProviderServices("System.Data.SQLite", new SQLiteProviderServicesGlue());
            SetMigrationSqlGenerator("System.Data.SQLite", () => new SQLiteMigrationSqlGenerator());
        }
    }
}
