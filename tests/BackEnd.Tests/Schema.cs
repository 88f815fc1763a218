/*
 * Gives the route tests what they compare against and how they read from a database. It holds the
 * table names parsed from the SQL Server statement set, the four expected index names, a loopback
 * port with no listener, and a helper that runs SQL on any DbConnection. The helper returns the
 * first column of every row as strings. Callers pass the connection that suits their back end,
 * MySqlConnector or SQLite, and the helper opens it and disposes of it.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using AutoMate.Utilities.Database;

namespace BackEnd.Tests
{
    /// <summary>What the repository holds, read from the statement set and sorted by name, and what the route tests share.</summary>
    internal static class Schema
    {
        /// <summary>
        /// Only statements that begin with CREATE TABLE count. An optional double quote is skipped,
        /// so both CREATE TABLE bpasystem and CREATE TABLE "bpasystem" give bpasystem.
        /// </summary>
        public static readonly string[] Tables = TablesOf(DatabaseManager.GetTableCreationCommands_SQL().Values).ToArray();

        public static readonly string[] Indexes = { "idx1_executionevents", "idx2_executionevents", "idx3_executionevents", "idx_index" };

        /// <summary>
        /// Ordinal sort, so uppercase letters sort before lowercase; callers that compare against
        /// this list sort the same way.
        /// </summary>
        public static IEnumerable<string> TablesOf(IEnumerable<string> statements) =>
            statements.Select(s => Regex.Match(s, @"^CREATE TABLE\s+""?(\w+)")).Where(m => m.Success).Select(m => m.Groups[1].Value).OrderBy(t => t, StringComparer.Ordinal);

        /// <summary>A port on 127.0.0.1 that nothing listens on.</summary>
        public static int ClosedPort()
        {
            // Port 0 lets the system pick a free port, and stopping the listener releases it, so a
            // connection there finds nothing listening.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Runs SQL on the given connection, then closes it; returns the first column of every row.</summary>
        public static List<string> Query(DbConnection conn, string sql, params object[] values)
        {
            // The connection is disposed even when Open or the command throws.
            using (conn)
            {
                conn.Open();
                using var command = conn.CreateCommand();
                command.CommandText = sql;
                for (int i = 0; i < values.Length; i++)
                {
                    DbParameter parameter = command.CreateParameter();
                    // The names follow the argument order, so the first value binds to @p0 and the
                    // second to @p1.
                    parameter.ParameterName = "@p" + i;
                    parameter.Value = values[i];
                    command.Parameters.Add(parameter);
                }
                // A reader is used even for INSERT or DROP; those give no rows, so the list comes
                // back empty.
                using var reader = command.ExecuteReader();
                var results = new List<string>();
                // The do-while reads the first result set before calling NextResult, so text with
                // several SELECTs gives one entry per row across all the sets.
                do
                {
                    while (reader.Read())
                        results.Add(Convert.ToString(reader.GetValue(0)));
                } while (reader.NextResult());
                return results;
            }
        }
    }
}
