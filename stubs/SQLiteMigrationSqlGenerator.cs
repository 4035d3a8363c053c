// Stand-in for a migrations SQL generator for SQLite, which System.Data.SQLite.EF6 lacks: turns the
// operations of the portal's migrations and of EF's history table into SQLite statements.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Migrations.Model;
using System.Data.Entity.Migrations.Sql;
using System.Globalization;
using System.Linq;

namespace LicensingPortal.Stubs
{
    public class SQLiteMigrationSqlGenerator : MigrationSqlGenerator
    {
        // The columns of each table that the migrations made, so that a table can be rebuilt where SQLite
        // cannot alter it in place (primary keys and identity columns).
        private static readonly Dictionary<string, CreateTableOperation> tables = new Dictionary<string, CreateTableOperation>();

        private readonly DbProviderServices services = new SQLiteProviderServicesGlue();
        private DbProviderManifest manifest;
        private List<MigrationStatement> statements;

        public override IEnumerable<MigrationStatement> Generate(IEnumerable<MigrationOperation> migrationOperations, string providerManifestToken)
        {
            manifest = services.GetProviderManifest(providerManifestToken);
            statements = new List<MigrationStatement>();
            var operations = migrationOperations.ToList();
            // Foreign keys reach SQL only as clauses of a table created in the same batch. An
            // AddForeignKeyOperation on any other table, and every DropForeignKeyOperation, gives
            // no statement, unlike SqlServerMigrationSqlGenerator, which emits ALTER TABLE for
            // each.
            var foreignKeys = operations.OfType<AddForeignKeyOperation>().ToList();

            foreach (var operation in operations)
            {
                if (operation is CreateTableOperation)
                {
                    var create = (CreateTableOperation)operation;
                    tables[Name(create.Name)] = create;
                    Statement(CreateTableSql(Name(create.Name), create, foreignKeys.Where(f => Name(f.DependentTable) == Name(create.Name))));
                }
                else if (operation is HistoryOperation)
                {
                    foreach (var tree in ((HistoryOperation)operation).CommandTrees)
                    {
                        Statement(Inline(services.CreateCommandDefinition(manifest, tree).CreateCommand()));
                    }
                }
                else if (operation is CreateIndexOperation)
                {
                    var index = (CreateIndexOperation)operation;
                    Statement(string.Format("CREATE {0}INDEX {1} ON {2} ({3})", index.IsUnique ? "UNIQUE " : "", Quote(index.Name),
                        Quote(Name(index.Table)), string.Join(", ", index.Columns.Select(Quote))));
                }
                else if (operation is DropIndexOperation)
                {
                    Statement("DROP INDEX " + Quote(((DropIndexOperation)operation).Name));
                }
                else if (operation is DropTableOperation)
                {
                    var table = Name(((DropTableOperation)operation).Name);
                    tables.Remove(table);
                    Statement("DROP TABLE " + Quote(table));
                }
                else if (operation is AddColumnOperation)
                {
                    AddColumn((AddColumnOperation)operation);
                }
                else if (operation is DropColumnOperation)
                {
                    var drop = (DropColumnOperation)operation;
                    Table(drop.Table).Columns.Remove(Table(drop.Table).Columns.Single(c => c.Name == drop.Name));
                    Statement(string.Format("ALTER TABLE {0} DROP COLUMN {1}", Quote(Name(drop.Table)), Quote(drop.Name)));
                }
                else if (operation is RenameColumnOperation)
                {
                    var rename = (RenameColumnOperation)operation;
                    Table(rename.Table).Columns.Single(c => c.Name == rename.Name).Name = rename.NewName;
                    Statement(string.Format("ALTER TABLE {0} RENAME COLUMN {1} TO {2}", Quote(Name(rename.Table)), Quote(rename.Name), Quote(rename.NewName)));
                }
                else if (operation is DropPrimaryKeyOperation)
                {
                    // Dropping a primary key only changes the tracked model and gives no SQL,
                    // unlike SqlServerMigrationSqlGenerator's DROP CONSTRAINT; the change takes
                    // effect at the rebuild of the next AddPrimaryKey.
                    Table(((DropPrimaryKeyOperation)operation).Table).PrimaryKey.Columns.Clear();
                }
                else if (operation is AddPrimaryKeyOperation)
                {
                    var key = (AddPrimaryKeyOperation)operation;
                    foreach (var column in key.Columns)
                    {
                        Table(key.Table).PrimaryKey.Columns.Add(column);
                    }
                    // Where SqlServerMigrationSqlGenerator adds a constraint, this rebuilds the
                    // whole table. The copy skips identity columns, so existing rows get new
                    // identity values.
                    Rebuild(Name(key.Table));
                }
                else if (!(operation is AddForeignKeyOperation || operation is DropForeignKeyOperation))
                {
                    throw new NotSupportedException("SQLite migrations cannot do " + operation.GetType().Name);
                }
            }
            return statements;
        }

        private void AddColumn(AddColumnOperation add)
        {
            var column = add.Column;
            Table(add.Table).Columns.Add(column);
            if (column.IsIdentity)
            {
                return; // made by the rebuild that the new primary key brings.
            }
            var sql = string.Format("ALTER TABLE {0} ADD COLUMN {1}", Quote(Name(add.Table)), ColumnSql(column, false));
            if (column.IsNullable == false)
            {
                sql += " DEFAULT " + Literal(column.DefaultValue ?? column.ClrDefaultValue);
            }
            Statement(sql);
        }

        private void Rebuild(string table)
        {
            var create = tables[table];
            var kept = string.Join(", ", create.Columns.Where(c => !c.IsIdentity).Select(c => Quote(c.Name)));
            Statement(string.Format("ALTER TABLE {0} RENAME TO {1}", Quote(table), Quote(table + "_old")));
            Statement(CreateTableSql(table, create, Enumerable.Empty<AddForeignKeyOperation>()));
            Statement(string.Format("INSERT INTO {0} ({1}) SELECT {1} FROM {2}", Quote(table), kept, Quote(table + "_old")));
            Statement("DROP TABLE " + Quote(table + "_old"));
        }

        private string CreateTableSql(string table, CreateTableOperation create, IEnumerable<AddForeignKeyOperation> foreignKeys)
        {
            var parts = create.Columns.Select(c => ColumnSql(c, true)).ToList();
            if (!create.Columns.Any(c => c.IsIdentity) && create.PrimaryKey != null && create.PrimaryKey.Columns.Count > 0)
            {
                parts.Add(string.Format("PRIMARY KEY ({0})", string.Join(", ", create.PrimaryKey.Columns.Select(Quote))));
            }
            foreach (var key in foreignKeys)
            {
                parts.Add(string.Format("FOREIGN KEY ({0}) REFERENCES {1} ({2}){3}", string.Join(", ", key.DependentColumns.Select(Quote)),
                    Quote(Name(key.PrincipalTable)), string.Join(", ", key.PrincipalColumns.Select(Quote)), key.CascadeDelete ? " ON DELETE CASCADE" : ""));
            }
            return string.Format("CREATE TABLE {0} ({1})", Quote(table), string.Join(", ", parts));
        }

        private string ColumnSql(ColumnModel column, bool inCreate)
        {
            if (column.IsIdentity && inCreate)
            {
                return Quote(column.Name) + " INTEGER PRIMARY KEY AUTOINCREMENT";
            }
            var type = column.StoreType ?? manifest.GetStoreType(column.TypeUsage).EdmType.Name;
            if (column.MaxLength != null && type.EndsWith("char"))
            {
                type += "(" + column.MaxLength + ")";
            }
            return string.Format("{0} {1}{2}", Quote(column.Name), type, column.IsNullable == false ? " NOT NULL" : "");
        }

        /// <summary>
        /// Tables are known only from CreateTableOperations seen earlier in this process. Altering
        /// a table made in an earlier run therefore throws, while SqlServerMigrationSqlGenerator
        /// needs no such record.
        /// </summary>
        private static CreateTableOperation Table(string name)
        {
            CreateTableOperation table;
            if (!tables.TryGetValue(Name(name), out table))
            {
                throw new NotSupportedException("SQLite migrations cannot alter " + name + " unless they made it in this run.");
            }
            return table;
        }

        private static string Inline(DbCommand command)
        {
            var sql = command.CommandText;
            foreach (DbParameter parameter in command.Parameters.Cast<DbParameter>().OrderByDescending(p => p.ParameterName.Length))
            {
                sql = sql.Replace(parameter.ParameterName, Literal(parameter.Value));
            }
            return sql;
        }

        private static string Literal(object value)
        {
            if (value == null || value is DBNull)
            {
                return "NULL";
            }
            if (value is byte[])
            {
                return "X'" + BitConverter.ToString((byte[])value).Replace("-", "") + "'";
            }
            if (value is bool)
            {
                return (bool)value ? "1" : "0";
            }
            if (value is string || value is DateTime)
            {
                return "'" + Convert.ToString(value, CultureInfo.InvariantCulture).Replace("'", "''") + "'";
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static string Name(string name)
        {
            return name.StartsWith("dbo.") ? name.Substring(4) : name;
        }

        private static string Quote(string name)
        {
            return "\"" + name + "\"";
        }

        private void Statement(string sql)
        {
            statements.Add(new MigrationStatement { Sql = sql });
        }
    }
}
