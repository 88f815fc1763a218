// Back end's example: creates, empties or drops the repository tables through one route, or prints
// the statements that CreateTables runs.
using System;
using System.Collections.Generic;
using AutoMate.Utilities.Database;

const string usage = "usage: <create|clear|drop> <mysql|sql|oledb|oracle> \"<connection string>\" | script <sql|mysql|oracle>";

// Keys join a verb and a route with one space, as the lookup below builds them from the first two
// arguments; any other pair prints the usage and exits with 2.
var jobs = new Dictionary<string, Action<string>>
{
    ["create mysql"] = DatabaseManager.CreateTablesViaMySql,
    ["create sql"] = DatabaseManager.CreateTablesViaSQL,
    ["create oledb"] = DatabaseManager.CreateTablesViaOleDb,
    ["create oracle"] = DatabaseManager.CreateTablesViaODP,
    ["clear mysql"] = DatabaseManager.ClearTablesViaMySql,
    ["clear sql"] = DatabaseManager.ClearTablesViaSQL,
    ["clear oledb"] = DatabaseManager.ClearTablesViaOleDb,
    ["clear oracle"] = DatabaseManager.ClearTablesViaODP,
    ["drop mysql"] = DatabaseManager.DropTablesViaMySql,
    ["drop sql"] = DatabaseManager.DropTablesViaSQL,
    ["drop oledb"] = DatabaseManager.DropTablesViaOleDb,
    ["drop oracle"] = DatabaseManager.DropTablesViaODP,
};

if (args.Length == 2 && args[0] == "script" && args[1] is "sql" or "mysql" or "oracle")
{
    // MySQL has no statement set of its own: the SQL Server set is printed with each statement
    // passed through ConvertToMYSQLSyntax.
    var statements = args[1] == "oracle" ? DatabaseManager.GetTableCreationCommands_Oracle() : DatabaseManager.GetTableCreationCommands_SQL();
    foreach (string statement in statements.Values)
        Console.WriteLine((args[1] == "mysql" ? DatabaseManager.ConvertToMYSQLSyntax(statement) : statement) + ";");
    return 0;
}
if (args.Length == 3 && jobs.TryGetValue(args[0] + " " + args[1], out var job))
{
    job(args[2]);
    // Reached only when the job returned; an exception from it ends the program with no message
    // here.
    string did = args[0] == "create" ? "Created" : args[0] == "clear" ? "Emptied" : "Dropped";
    Console.WriteLine($"{did} the repository tables through the {args[1]} route.");
    return 0;
}
Console.WriteLine(usage);
return 2;
