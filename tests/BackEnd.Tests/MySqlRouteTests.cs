/*
 * Runs the MySQL route's create, clear and drop against a live MariaDB and reads the outcome back
 * through information_schema, using Schema.Query on a fresh MySqlConnector connection for each
 * query. The constructor drops and recreates the database named in the connection string, so every
 * test starts with no tables. The expected names come from Schema.Tables, which is read from the
 * SQL Server statement set, so the MySQL route must make exactly the tables that set declares.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using AutoMate.Utilities.Database;
using MySqlConnector;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// The MySQL route against the MariaDB that test.sh starts; BACKEND_MYSQL holds its connection
    /// string. The tests of this class run one at a time, each on a database emptied first.
    /// </summary>
    public class MySqlRouteTests
    {
        /// <summary>
        /// Read on every access, so a missing variable fails each test with this message rather
        /// than failing once while the type is being set up.
        /// </summary>
        private static string ConnectionString => Environment.GetEnvironmentVariable("BACKEND_MYSQL")
            ?? throw new InvalidOperationException("BACKEND_MYSQL is not set: run the tests through test.sh");

        public MySqlRouteTests()
        {
            // The database must already exist: the connection opens on it, and DROP DATABASE has
            // no IF EXISTS here. Both statements go in one command, and they return no rows.
            string database = new MySqlConnectionStringBuilder(ConnectionString).Database;
            Query($"DROP DATABASE {database}; CREATE DATABASE {database}");
        }

        private static List<string> Query(string sql, params object[] values) =>
            Schema.Query(new MySqlConnection(ConnectionString), sql, values);

        /// <summary>
        /// DATABASE() limits the list to the connected database, and the sort lets the result be
        /// compared with Schema.Tables.
        /// </summary>
        private static List<string> Tables() =>
            Query("SELECT table_name FROM information_schema.tables WHERE table_schema = DATABASE() ORDER BY table_name");

        [Fact]
        public void CreateTablesViaMySql_MakesEveryTableAndIndex_AndMayRunAgain()
        {
            DatabaseManager.CreateTablesViaMySql(ConnectionString);
            Assert.Equal(Schema.Tables, Tables());
            // The LIKE pattern keeps only the named indexes, leaving out PRIMARY, and DISTINCT
            // folds the one row per indexed column that statistics gives for each index.
            Assert.Equal(Schema.Indexes, Query("SELECT DISTINCT index_name FROM information_schema.statistics " +
                "WHERE table_schema = DATABASE() AND index_name LIKE @p0 ORDER BY index_name", "idx%"));

            // The second run must succeed on tables that already exist; only the table list is
            // checked after it.
            DatabaseManager.CreateTablesViaMySql(ConnectionString);
            Assert.Equal(Schema.Tables, Tables());
        }

        [Fact]
        public void ClearTablesViaMySql_DeletesTheRows_AndKeepsTheTables()
        {
            DatabaseManager.CreateTablesViaMySql(ConnectionString);
            // Rows go into six tables so that clearing is checked on more than one.
            Query("INSERT INTO bpasystem (ID, SchemaVersion) VALUES (@p0, @p1)", "1", "1.0");
            Query("INSERT INTO folderconstructs (ResourceID) VALUES (@p0)", "1");
            Query("INSERT INTO taskstepevents (ID) VALUES (@p0)", "1");
            Query("INSERT INTO emailfilters (ID, EmailTriggerID) VALUES (@p0, @p1)", "1", "1");
            Query("INSERT INTO emailtriggerconstructs (ResourceID) VALUES (@p0)", "1");
            // @p0 is "1" and @p1 is 0, so ID and ResultText get "1" and the other columns get 0.
            Query("INSERT INTO instances (ID, Status, ResultCode, ResultText, Scheduled, Reactive, TriggerType) " +
                "VALUES (@p0, @p1, @p1, @p0, @p1, @p1, @p1)", "1", 0);

            DatabaseManager.ClearTablesViaMySql(ConnectionString);

            // Each COUNT is its own result set; Schema.Query steps through them with NextResult,
            // giving six "0" strings in statement order.
            Assert.Equal(new[] { "0", "0", "0", "0", "0", "0" }, Query("SELECT COUNT(*) FROM bpasystem; SELECT COUNT(*) FROM folderconstructs; " +
                "SELECT COUNT(*) FROM taskstepevents; SELECT COUNT(*) FROM emailfilters; " +
                "SELECT COUNT(*) FROM emailtriggerconstructs; SELECT COUNT(*) FROM instances"));
            // Clearing must leave every table in place.
            Assert.Equal(Schema.Tables, Tables());
        }

        [Fact]
        public void DropTablesViaMySql_LeavesNoTable()
        {
            DatabaseManager.CreateTablesViaMySql(ConnectionString);
            DatabaseManager.DropTablesViaMySql(ConnectionString);
            // After a drop, the database named in the connection string holds no tables.
            Assert.Empty(Tables());
        }

        [Fact]
        public void AWrongPassword_ReachesTheCaller()
        {
            string wrong = ConnectionString + ";Password=wrong";
            // Each of the three calls must let the failed login reach the caller as a DbException.
            Assert.ThrowsAny<DbException>(() => DatabaseManager.CreateTablesViaMySql(wrong));
            Assert.ThrowsAny<DbException>(() => DatabaseManager.ClearTablesViaMySql(wrong));
            Assert.ThrowsAny<DbException>(() => DatabaseManager.DropTablesViaMySql(wrong));
        }
    }
}
