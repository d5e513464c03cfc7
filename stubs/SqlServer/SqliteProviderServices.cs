// Stand-in for SQL Server (not to be had here): Entity Framework's own SQL Server
// provider writes the SQL, which runs in SQLite's dialect through Mono.Data.Sqlite.
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.SqlServer;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer
{
    public class SqliteProviderServices : DbProviderServices
    {
        public static readonly SqliteProviderServices Instance = new SqliteProviderServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // This stub always reports "2008" without opening the connection, unlike Entity
            // Framework's SQL Server provider, which reads the token from the server's version.
            return "2008";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return SqlProviderServices.Instance.GetProviderManifest(manifestToken);
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            DbCommand sqlCommand = SqlProviderServices.Instance.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            var command = new SqliteCommand(ToSqlite(sqlCommand.CommandText));
            foreach (DbParameter parameter in sqlCommand.Parameters)
            {
                // Copies only each parameter's name, DbType and value; size, precision and
                // direction are dropped.
                command.Parameters.Add(new SqliteParameter(parameter.ParameterName, parameter.DbType) { Value = parameter.Value });
            }
            return CreateCommandDefinition(command);
        }

        private static string ToSqlite(string sql)
        {
            sql = Regex.Replace(sql, @"\bN'", "'");
            var top = Regex.Match(sql, @"^SELECT TOP \((\d+)\)");
            if (top.Success)
            {
                sql = "SELECT" + sql.Substring(top.Length) + " LIMIT " + top.Groups[1].Value;
            }
            if (sql.StartsWith("INSERT "))
            {
                sql = "INSERT INTO " + sql.Substring(7).Replace("\nSELECT", ";\nSELECT").Replace("@@ROWCOUNT", "changes()").Replace("scope_identity()", "last_insert_rowid()");
            }
            else if (sql.StartsWith("DELETE "))
            {
                sql = "DELETE FROM " + sql.Substring(7);
            }
            return sql;
        }
    }
}
