/*
 * Checks the two statement sets and the MySQL rewrite without any database. The tests check that
 * the SQL Server and Oracle sets name the same tables and that every index statement comes after
 * its table. They also check that quoted Oracle names stay within thirty characters and that
 * ConvertToMYSQLSyntax rewrites only exact text. Table names come from Schema.TablesOf, so the
 * same regex decides what counts as a table here and in the route tests.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using AutoMate.Utilities.Database;
using Xunit;

namespace BackEnd.Tests
{
    public class StatementTests
    {
        private static readonly Dictionary<string, string> Sql = DatabaseManager.GetTableCreationCommands_SQL();
        private static readonly Dictionary<string, string> Oracle = DatabaseManager.GetTableCreationCommands_Oracle();

        [Fact]
        public void ConvertToMYSQLSyntax_RewritesNtextIdentityAndEmpty()
        {
            // ntext becomes longtext with a utf8 character set and collation.
            Assert.Equal("Notes longtext CHARACTER SET utf8 COLLATE utf8_general_ci DEFAULT NULL",
                DatabaseManager.ConvertToMYSQLSyntax("Notes ntext DEFAULT NULL"));
            // The IDENTITY text, with a space before the comma, becomes AUTO_INCREMENT plus a
            // UNIQUE KEY on the same column.
            Assert.Equal("(RowID int NOT NULL AUTO_INCREMENT, UNIQUE KEY RowID (RowID) ,ID int)",
                DatabaseManager.ConvertToMYSQLSyntax("(RowID int IDENTITY(1,1) NOT NULL ,ID int)"));
            // Only the exact text is rewritten.
            Assert.Equal("(RowID int IDENTITY(1,1) NOT NULL, ID int)",
                DatabaseManager.ConvertToMYSQLSyntax("(RowID int IDENTITY(1,1) NOT NULL, ID int)"));

            // Inside AutomateConstructs, the Empty column comes out backquoted.
            Assert.Contains(",`Empty` smallint NOT NULL ,", DatabaseManager.ConvertToMYSQLSyntax(Sql["AutomateConstructs"]));
            // A bare Empty column in other text, and an index statement, come out unchanged.
            Assert.Equal("CREATE TABLE snapshots (Empty smallint)", DatabaseManager.ConvertToMYSQLSyntax("CREATE TABLE snapshots (Empty smallint)"));
            Assert.Equal(Sql["idx_instances"], DatabaseManager.ConvertToMYSQLSyntax(Sql["idx_instances"]));
        }

        [Fact]
        public void BothStatementSets_CreateTheSameTables()
        {
            // The Oracle set names one table workflowitempropsconstructs. It is mapped to the SQL
            // Server name and then sorted again, since the new name can change its place in the
            // order.
            var oracleTables = Schema.TablesOf(Oracle.Values)
                .Select(t => t == "workflowitempropsconstructs" ? "workflowitempropertiesconstructs" : t)
                .OrderBy(t => t, System.StringComparer.Ordinal);
            // Pins the count, so a table dropped from both sets is still caught.
            Assert.Equal(50, Schema.Tables.Length);
            Assert.Equal(Schema.Tables, oracleTables);
        }

        [Fact]
        public void EveryIndex_ComesAfterItsTable()
        {
            foreach (var statements in new[] { Sql.Values.ToList(), Oracle.Values.ToList() })
            {
                // Index statements start with lowercase "create index". The table after "on" is
                // captured, together with the statement's position in the Values order.
                var indexes = statements.Select((s, i) => (Match: Regex.Match(s, @"^create index\s+""?\w+""? on ""?(\w+)"), At: i))
                    .Where(x => x.Match.Success).ToList();
                // Four per set, as many as Schema.Indexes lists.
                Assert.Equal(4, indexes.Count);
                foreach (var (match, at) in indexes)
                {
                    // The \b keeps a table whose name only starts with the captured one from
                    // matching. If no table is found, FindIndex gives -1, which fails InRange just
                    // as a table placed after its index does.
                    int table = statements.FindIndex(s => Regex.IsMatch(s, @"^CREATE TABLE\s+""?" + match.Groups[1].Value + @"\b"));
                    Assert.InRange(table, 0, at - 1);
                }
            }
        }

        [Fact]
        public void EveryQuotedOracleIdentifier_FitsThirtyCharacters()
        {
            // Collects every double-quoted run in the Oracle statements. The Contains check shows
            // that the regex finds names at all, for example the 28-character
            // LoadManagementPropertiesSpec.
            var names = Oracle.Values.SelectMany(s => Regex.Matches(s, @"""([^""]+)""").Select(m => m.Groups[1].Value)).ToList();
            Assert.Contains("LoadManagementPropertiesSpec", names);
            Assert.All(names, name => Assert.InRange(name.Length, 1, 30));
        }
    }
}
