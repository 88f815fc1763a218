using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using AutoMate.Utilities.Database;

namespace BackEnd.Tests
{
    /// <summary>What the repository holds, read from the statement set, sorted by name.</summary>
    internal static class Schema
    {
        public static readonly string[] Tables = TablesOf(DatabaseManager.GetTableCreationCommands_SQL().Values).ToArray();

        public static readonly string[] Indexes = { "idx1_executionevents", "idx2_executionevents", "idx3_executionevents", "idx_index" };

        public static IEnumerable<string> TablesOf(IEnumerable<string> statements) =>
            statements.Select(s => Regex.Match(s, @"^CREATE TABLE\s+""?(\w+)")).Where(m => m.Success).Select(m => m.Groups[1].Value).OrderBy(t => t, System.StringComparer.Ordinal);
    }
}
