// Stands in for a SQL Server connection and its transaction (SqlConnection, SqlTransaction):
// a MariaDB connection in MSSQL mode that reports a SQL Server 2008 R2 version, as LINQ to SQL
// picks its SQL dialect from ServerVersion.
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace NorlaNo.SqlServer
{
    public sealed class SqlServerConnection : DbConnection
    {
        internal readonly MySqlConnection Inner = new MySqlConnection();

        public override string ConnectionString
        {
            get { return Inner.ConnectionString; }
            set { Inner.ConnectionString = value; }
        }

        public override string Database { get { return Inner.Database; } }

        public override string DataSource { get { return Inner.DataSource; } }

        public override string ServerVersion { get { return "10.50.1600.1"; } }

        public override ConnectionState State { get { return Inner.State; } }

        public override void ChangeDatabase(string databaseName)
        {
            Inner.ChangeDatabase(databaseName);
        }

        public override void Open()
        {
            Inner.Open();
            // MSSQL mode makes MariaDB take [bracketed] names; pooled sessions are reset, so
            // every open sets it.
            using (var command = new MySqlCommand("SET sql_mode='MSSQL'", Inner))
                command.ExecuteNonQuery();
        }

        public override void Close()
        {
            Inner.Close();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new SqlServerTransaction(this, Inner.BeginTransaction(isolationLevel));
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlServerCommand { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class SqlServerTransaction : DbTransaction
    {
        private readonly SqlServerConnection connection;
        internal readonly MySqlTransaction Inner;

        internal SqlServerTransaction(SqlServerConnection connection, MySqlTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        // LINQ to SQL compares this with its own connection: it must be the wrapper.
        protected override DbConnection DbConnection { get { return connection; } }

        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }

        public override void Commit()
        {
            Inner.Commit();
        }

        public override void Rollback()
        {
            Inner.Rollback();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
