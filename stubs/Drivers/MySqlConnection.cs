// Stand-in for Devart's dotConnect for MySQL (namespace Devart.Data.MySql), which no registry
// serves. Only what DatabaseManager uses: every call is handed on to the served MySqlConnector
// package, which talks to the real MySQL or MariaDB server. Devart-style connection strings
// (Host, Port, User Id, Password, Database) pass through unchanged.
using BackEnd.Stubs;

namespace Devart.Data.MySql
{
    public sealed class MySqlConnection : HandOnConnection
    {
        public MySqlConnection(string connectionString) : base(new MySqlConnector.MySqlConnection(connectionString)) { }
    }

    public sealed class MySqlCommand : HandOnCommand
    {
        public MySqlCommand() : base(new MySqlConnector.MySqlCommand()) { }
    }
}
