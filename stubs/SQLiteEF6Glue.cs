// Glue that lets System.Data.SQLite.EF6 1.0.115.5 run on System.Data.SQLite 2.0.4, which is all that is
// served here: hands each call on to the real provider services and mends what changed between the two.
using System;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.SQLite;
using System.Data.SQLite.EF6;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;

namespace LicensingPortal.Stubs
{
    public class SQLiteProviderServicesGlue : DbProviderServices
    {
        private static readonly DbProviderServices real =
            (DbProviderServices)((IServiceProvider)SQLiteProviderFactory.Instance).GetService(typeof(DbProviderServices));

        static SQLiteProviderServicesGlue()
        {
            // 2.0.4 neither knows CHARINDEX nor applies "Foreign Keys=True" from the connection string.
            SQLiteFunction.RegisterFunction(typeof(CharIndex));
            SQLiteConnection.Changed += (sender, e) =>
            {
                if (e.EventType == SQLiteConnectionEventType.Opened)
                {
                    using (var command = ((SQLiteConnection)sender).CreateCommand())
                    {
                        command.CommandText = "PRAGMA foreign_keys = ON";
                        command.ExecuteNonQuery();
                    }
                }
            };
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = real.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            command.CommandText = command.CommandText.Replace("last_rows_affected()", "changes()");
            return CreateCommandDefinition(command);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // The real token is the connection string, which would tie each migration's model to one file.
            return "ISO8601";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return manifest.Value;
        }

        // The real manifest reads its token with SQLiteConnection.ParseConnectionString, whose arity 2.0.4
        // changed: make it as its constructor does, with the default options.
        private static readonly Lazy<DbProviderManifest> manifest = new Lazy<DbProviderManifest>(() =>
        {
            const BindingFlags any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            var type = real.GetType().Assembly.GetType("System.Data.SQLite.EF6.SQLiteProviderManifest");
            var created = FormatterServices.GetUninitializedObject(type);
            var xml = type.GetMethod("GetProviderManifest", any).Invoke(null, null);
            typeof(DbXmlEnabledProviderManifest).GetConstructor(any, null, new[] { typeof(XmlReader) }, null).Invoke(created, new[] { xml });
            type.GetMethod("SetFromOptions", any).Invoke(created, new object[] { null });
            return (DbProviderManifest)created;
        });

        protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            real.CreateDatabase(connection, commandTimeout, storeItemCollection);
        }

        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            return real.DatabaseExists(connection, commandTimeout, storeItemCollection);
        }

        [SQLiteFunction(Name = "CHARINDEX", Arguments = 2, FuncType = FunctionType.Scalar)]
        private class CharIndex : SQLiteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] is DBNull || args[1] is DBNull)
                {
                    return DBNull.Value;
                }
                return Convert.ToString(args[1]).IndexOf(Convert.ToString(args[0]), StringComparison.Ordinal) + 1;
            }
        }
    }
}
