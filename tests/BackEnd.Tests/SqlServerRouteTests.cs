using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using AutoMate.Utilities.Database;
using BackEnd.Stubs;
using Microsoft.Data.Sqlite;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// The SQL Server and OLE DB routes, against the SQL Server stand-in on a free port; each test
    /// has a SQLite file of its own, and reads the result from it.
    /// </summary>
    public sealed class SqlServerRouteTests : IDisposable
    {
        private static readonly Dictionary<string, (string Provider, Action<string> Create, Action<string> Clear, Action<string> Drop)> Routes = new()
        {
            ["sql"] = ("", DatabaseManager.CreateTablesViaSQL, DatabaseManager.ClearTablesViaSQL, DatabaseManager.DropTablesViaSQL),
            ["oledb"] = ("Provider=MSOLEDBSQL;", DatabaseManager.CreateTablesViaOleDb, DatabaseManager.ClearTablesViaOleDb, DatabaseManager.DropTablesViaOleDb),
        };

        /// <summary>
        /// The N format gives 32 hex digits without hyphens, so every test instance has its own
        /// file name.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), $"backend-{Guid.NewGuid():N}.db");
        private readonly SqlServerStandIn server;

        public SqlServerRouteTests()
        {
            // Port 0 takes a free port; the tests read the actual port from server.Port.
            server = new SqlServerStandIn(0, file);
            server.Start();
        }

        public void Dispose()
        {
            server.Stop();
            SqliteConnection.ClearAllPools();
            File.Delete(file);
        }

        private static string ConnectionString(int port, string route = "sql") => Routes[route].Provider + $"Data Source=127.0.0.1,{port};User ID=sa;Password=any";

        private List<string> Query(string sql, params object[] values) =>
            Schema.Query(new SqliteConnection("Data Source=" + file), sql, values);

        /// <summary>
        /// sqlite_master lists one row for each table, under the name the table was created with.
        /// </summary>
        private List<string> Tables() => Query("SELECT name FROM sqlite_master WHERE type = @p0 ORDER BY name", "table");

        [Theory]
        [InlineData("sql")]
        [InlineData("oledb")]
        public void Create_MakesEveryTableAndIndex(string route)
        {
            Routes[route].Create(ConnectionString(server.Port, route));
            Assert.Equal(Schema.Tables, Tables());
            // SQLite's own indexes for the primary keys have no SQL.
            Assert.Equal(Schema.Indexes, Query("SELECT name FROM sqlite_master WHERE type = @p0 AND sql IS NOT NULL ORDER BY name", "index"));
        }

        [Theory]
        [InlineData("sql")]
        [InlineData("oledb")]
        public void Clear_DeletesTheRows_AndKeepsTheTables(string route)
        {
            Routes[route].Create(ConnectionString(server.Port, route));
            // The rows go straight into SQLite, so only Clear itself goes through the route.
            Query("INSERT INTO bpasystem (ID, SchemaVersion) VALUES (@p0, @p1)", "1", "1.0");
            Query("INSERT INTO emailfilters (ID, EmailTriggerID) VALUES (@p0, @p1)", "1", "1");
            Query("INSERT INTO emailtriggerconstructs (ResourceID) VALUES (@p0)", "1");
            // The stand-in keeps RowID's IDENTITY as a plain NOT NULL column, so these inserts give it.
            Query("INSERT INTO taskstepevents (RowID, ID) VALUES (@p0, @p1)", 1, "1");
            // Here @p0 is the integer 1 and @p1 is the string "1".
            Query("INSERT INTO instances (RowID, ID, Status, ResultCode, ResultText, Scheduled, Reactive, TriggerType) " +
                "VALUES (@p0, @p1, @p0, @p0, @p1, @p0, @p0, @p0)", 1, "1");

            Routes[route].Clear(ConnectionString(server.Port, route));

            // Five result sets, one per table in this order, each counted as "0".
            Assert.Equal(new[] { "0", "0", "0", "0", "0" }, Query("SELECT COUNT(*) FROM bpasystem; SELECT COUNT(*) FROM emailfilters; " +
                "SELECT COUNT(*) FROM emailtriggerconstructs; SELECT COUNT(*) FROM taskstepevents; SELECT COUNT(*) FROM instances"));
            Assert.Equal(Schema.Tables, Tables());
        }

        [Theory]
        [InlineData("sql")]
        [InlineData("oledb")]
        public void Drop_LeavesNoTable(string route)
        {
            Routes[route].Create(ConnectionString(server.Port, route));
            // Drop runs on tables that Create has just made.
            Routes[route].Drop(ConnectionString(server.Port, route));
            Assert.Empty(Tables());
        }

        [Fact]
        public void AWrongPort_ReachesTheCaller()
        {
            // This uses the default "sql" route. Connect Timeout=2 keeps the failed connection
            // attempts short.
            string wrong = ConnectionString(Schema.ClosedPort()) + ";Connect Timeout=2";
            Assert.ThrowsAny<DbException>(() => DatabaseManager.CreateTablesViaSQL(wrong));
            Assert.ThrowsAny<DbException>(() => DatabaseManager.ClearTablesViaSQL(wrong));
            Assert.ThrowsAny<DbException>(() => DatabaseManager.DropTablesViaSQL(wrong));
        }

        [Fact]
        public void AProviderOtherThanSqlServers_ReachesTheCaller()
        {
            string access = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=repository.accdb";
            Assert.Throws<InvalidOperationException>(() => DatabaseManager.CreateTablesViaOleDb(access));
            Assert.Throws<InvalidOperationException>(() => DatabaseManager.ClearTablesViaOleDb(access));
            Assert.Throws<InvalidOperationException>(() => DatabaseManager.DropTablesViaOleDb(access));
        }
    }
}
