// Stands in for a SQL Server command (SqlCommand): hands the T-SQL that the program and LINQ to
// SQL write on to MariaDB, rewriting only what MariaDB in MSSQL mode does not take.
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace NorlaNo.SqlServer
{
    public sealed class SqlServerCommand : DbCommand
    {
        private readonly MySqlCommand inner = new MySqlCommand();
        private SqlServerConnection connection;
        private SqlServerTransaction transaction;

        public override string CommandText { get; set; }

        public override int CommandTimeout
        {
            get { return inner.CommandTimeout; }
            set { inner.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return inner.CommandType; }
            set { inner.CommandType = value; }
        }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return inner.UpdatedRowSource; }
            set { inner.UpdatedRowSource = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set
            {
                connection = (SqlServerConnection)value;
                inner.Connection = connection == null ? null : connection.Inner;
            }
        }

        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set
            {
                transaction = (SqlServerTransaction)value;
                inner.Transaction = transaction == null ? null : transaction.Inner;
            }
        }

        public override void Cancel()
        {
            inner.Cancel();
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return inner.CreateParameter();
        }

        public override int ExecuteNonQuery()
        {
            inner.CommandText = ToMariaDb(CommandText);
            return inner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            inner.CommandText = ToMariaDb(CommandText);
            return inner.ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            inner.CommandText = ToMariaDb(CommandText);
            return inner.ExecuteReader(behavior);
        }

        private static readonly Regex Top = new Regex(@"\bSELECT\s+TOP\s*\(\s*([^)]+?)\s*\)", RegexOptions.IgnoreCase);
        private static readonly Regex ConvertDate = new Regex(@"\bCONVERT\(\s*DATE\s*,", RegexOptions.IgnoreCase);

        internal static string ToMariaDb(string sql)
        {
            sql = Regex.Replace(sql, @"\[dbo\]\.", "", RegexOptions.IgnoreCase);
            // The identity read after an insert.
            sql = sql.Replace("SELECT CONVERT(Int,SCOPE_IDENTITY()) AS [value]", ";SELECT LAST_INSERT_ID() AS [value]");
            // CONVERT(DATE, x) becomes CAST(x AS DATE).
            for (Match m = ConvertDate.Match(sql); m.Success; m = ConvertDate.Match(sql))
            {
                int end = Closing(sql, m.Index + m.Length);
                sql = sql.Substring(0, m.Index) + "CAST(" + sql.Substring(m.Index + m.Length, end - m.Index - m.Length)
                    + " AS DATE" + sql.Substring(end);
            }
            // SELECT TOP (n) ... becomes SELECT ... LIMIT n, the LIMIT closing the same query
            // (before the bracket that closes a subquery, else at the end).
            for (Match m = Top.Match(sql); m.Success; m = Top.Match(sql))
            {
                int end = Closing(sql, m.Index + m.Length);
                sql = sql.Substring(0, m.Index) + "SELECT" + sql.Substring(m.Index + m.Length, end - m.Index - m.Length)
                    + " LIMIT " + m.Groups[1].Value + sql.Substring(end);
            }
            return sql;
        }

        // Where the bracket level open at start closes: its ')', a ';' or the end.
        private static int Closing(string sql, int start)
        {
            int depth = 0;
            for (; start < sql.Length; start++)
            {
                char c = sql[start];
                if (c == '(') depth++;
                else if (c == ')' && depth-- == 0) break;
                else if (c == ';' && depth == 0) break;
            }
            return start;
        }
    }
}
