// Part of the driver stand-ins in stubs/: a DbConnection and a DbCommand that hand every call on to
// a served provider's connection and command, which do the real work. The MySQL stand-in
// (Devart.Data.MySql) and the OLE DB one (System.Data.OleDb) build on them.
using System.Data;
using System.Data.Common;

namespace BackEnd.Stubs
{
    public abstract class HandOnConnection : DbConnection
    {
        protected HandOnConnection(DbConnection inner) { Inner = inner; }

        internal DbConnection Inner { get; }

        public override string ConnectionString { get => Inner.ConnectionString; set => Inner.ConnectionString = value; }
        public override string Database => Inner.Database;
        public override string DataSource => Inner.DataSource;
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;
        public override void Open() => Inner.Open();
        public override void Close() => Inner.Close();
        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => Inner.BeginTransaction(isolationLevel);
        protected override DbCommand CreateDbCommand() => Inner.CreateCommand();
    }

    public abstract class HandOnCommand : DbCommand
    {
        private HandOnConnection connection;

        protected HandOnCommand(DbCommand inner) { Inner = inner; }

        private DbCommand Inner { get; }

        public override string CommandText { get => Inner.CommandText; set => Inner.CommandText = value; }
        public override int CommandTimeout { get => Inner.CommandTimeout; set => Inner.CommandTimeout = value; }
        public override CommandType CommandType { get => Inner.CommandType; set => Inner.CommandType = value; }
        public override bool DesignTimeVisible { get => Inner.DesignTimeVisible; set => Inner.DesignTimeVisible = value; }
        public override UpdateRowSource UpdatedRowSource { get => Inner.UpdatedRowSource; set => Inner.UpdatedRowSource = value; }
        // The served command takes only its own provider's connection, so the stand-in's is unwrapped.
        protected override DbConnection DbConnection { get => connection; set { connection = (HandOnConnection)value; Inner.Connection = connection?.Inner; } }
        protected override DbParameterCollection DbParameterCollection => Inner.Parameters;
        protected override DbTransaction DbTransaction { get => Inner.Transaction; set => Inner.Transaction = value; }
        public override void Cancel() => Inner.Cancel();
        protected override DbParameter CreateDbParameter() => Inner.CreateParameter();
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => Inner.ExecuteReader(behavior);
        public override int ExecuteNonQuery() => Inner.ExecuteNonQuery();
        public override object ExecuteScalar() => Inner.ExecuteScalar();
        public override void Prepare() => Inner.Prepare();
    }
}
