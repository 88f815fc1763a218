// Stand-in for System.Data.OleDb, whose served package works on Windows only. Only what
// DatabaseManager uses. As in OLE DB, the connection string's Provider picks the provider: SQL
// Server's providers (SQLOLEDB, SQLNCLI11, MSOLEDBSQL) are handed on to System.Data.SqlClient with
// the rest of the connection string; any other fails at Open, as an unregistered provider does.
using System.Data.Common;
using System.Data.SqlClient;
using BackEnd.Stubs;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : HandOnConnection
    {
        private static readonly string[] SqlServerProviders = { "SQLOLEDB", "SQLNCLI11", "MSOLEDBSQL" };

        private readonly string provider;

        public OleDbConnection(string connectionString) : base(new SqlConnection())
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            provider = builder.TryGetValue("Provider", out object name) ? name.ToString() : "";
            builder.Remove("Provider");
            if (IsSqlServer)
                ConnectionString = builder.ConnectionString;
        }

        private bool IsSqlServer => Array.Exists(SqlServerProviders, p => p.Equals(provider, StringComparison.OrdinalIgnoreCase));

        public override void Open()
        {
            if (!IsSqlServer)
                throw new InvalidOperationException($"The '{provider}' provider is not registered on the local machine.");
            base.Open();
        }
    }

    public sealed class OleDbCommand : HandOnCommand
    {
        public OleDbCommand() : base(new SqlCommand()) { }
    }
}
