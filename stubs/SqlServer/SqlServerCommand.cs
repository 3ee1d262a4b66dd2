// Stands in for a SQL Server command (SqlCommand): hands the T-SQL that the program and LINQ to
// SQL write on to MariaDB, rewriting only what MariaDB in MSSQL mode does not take.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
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
            inner.CommandText = ToSchemaNames(ToMariaDb(CommandText, inner.Parameters));
            return inner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            inner.CommandText = ToSchemaNames(ToMariaDb(CommandText, inner.Parameters));
            return inner.ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            inner.CommandText = ToSchemaNames(ToMariaDb(CommandText, inner.Parameters));
            return inner.ExecuteReader(behavior);
        }

        private static readonly Regex Top = new Regex(@"\bSELECT\s+TOP\s*\(\s*([^)]+?)\s*\)", RegexOptions.IgnoreCase);
        private static readonly Regex ConvertDate = new Regex(@"\bCONVERT\(\s*DATE\s*,", RegexOptions.IgnoreCase);
        private static readonly Regex ConvertType = new Regex(@"\bCONVERT\(\s*(NVarChar|Int|Real|Decimal)\s*(\([^)]*\))?\s*,", RegexOptions.IgnoreCase);

        internal static string ToMariaDb(string sql, DbParameterCollection parameters)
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
            // CONVERT(type, x) for the other types LINQ to SQL writes (ToString(), Convert.ToInt32,
            // (float) and decimal casts) becomes CAST(x AS type), in MariaDB's name for the type:
            // CONVERT(NVarChar(5),x) gives CAST(x AS CHAR(5)).
            for (Match m = ConvertType.Match(sql); m.Success; m = ConvertType.Match(sql))
            {
                int end = Closing(sql, m.Index + m.Length);
                sql = sql.Substring(0, m.Index) + "CAST(" + sql.Substring(m.Index + m.Length, end - m.Index - m.Length)
                    + " AS " + CastType(m.Groups[1].Value, m.Groups[2].Value) + sql.Substring(end);
            }
            // SELECT TOP (n) ... becomes SELECT ... LIMIT n, the LIMIT closing the same query
            // (before the bracket that closes a subquery, else at the end).
            for (Match m = Top.Match(sql); m.Success; m = Top.Match(sql))
            {
                int end = Closing(sql, m.Index + m.Length);
                sql = sql.Substring(0, m.Index) + "SELECT" + sql.Substring(m.Index + m.Length, end - m.Index - m.Length)
                    + " LIMIT " + m.Groups[1].Value + sql.Substring(end);
            }
            // A '+' with a string operand is SQL Server's string concatenation, which MariaDB
            // writes CONCAT (NULL if either side is NULL, as on SQL Server).
            var strings = new HashSet<string>(parameters.Cast<DbParameter>().Where(p => p.Value is string)
                .Select(p => "@" + p.ParameterName.TrimStart('@')), StringComparer.OrdinalIgnoreCase);
            for (int i = sql.IndexOf('+'); i >= 0; i = sql.IndexOf('+', i + 1))
            {
                int start = OperandStart(sql, i - 1), end = OperandEnd(sql, i + 1);
                string left = sql.Substring(start, i - start).Trim(), right = sql.Substring(i + 1, end - i - 1).Trim();
                if (IsString(left, strings) || IsString(right, strings))
                {
                    sql = sql.Substring(0, start) + "CONCAT(" + left + ", " + right + ")" + sql.Substring(end);
                    i = start;
                }
            }
            return sql;
        }

        private static readonly Regex TableName = new Regex(@"\b(FROM|INTO|UPDATE|JOIN|TABLE)(\s+\[?)(\w+)", RegexOptions.IgnoreCase);
        private static readonly Regex PositionalInsert = new Regex(@"^\s*INSERT\s+INTO\s+\[?(\w+)\]?\s+VALUES\s*\(", RegexOptions.IgnoreCase);
        private static readonly Dictionary<string, Schema> Schemas = new Dictionary<string, Schema>();

        // The database's table names (any case to the stored spelling) and, for each table with an
        // identity column, its other columns in order.
        private sealed class Schema
        {
            public readonly Dictionary<string, string> Tables = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            public readonly Dictionary<string, List<string>> InsertColumns = new Dictionary<string, List<string>>();
        }

        // SQL Server matches table names in any case, where MariaDB here matches them exactly, so a
        // table name is written as the schema spells it. A positional INSERT ... VALUES (...)
        // skips the identity column on SQL Server, so it gets the list of the other columns.
        private string ToSchemaNames(string sql)
        {
            Schema schema = LoadSchema();
            sql = TableName.Replace(sql, m =>
            {
                string name;
                return schema.Tables.TryGetValue(m.Groups[3].Value, out name) ? m.Groups[1].Value + m.Groups[2].Value + name : m.Value;
            });
            Match insert = PositionalInsert.Match(sql);
            List<string> columns;
            if (insert.Success && schema.InsertColumns.TryGetValue(insert.Groups[1].Value, out columns))
                sql = "INSERT INTO " + insert.Groups[1].Value + " (" + string.Join(", ", columns) + ") VALUES (" + sql.Substring(insert.Length);
            return sql;
        }

        // Read once per database, on the command's own connection and transaction.
        private Schema LoadSchema()
        {
            Schema schema;
            lock (Schemas)
                if (Schemas.TryGetValue(inner.Connection.Database, out schema))
                    return schema;
            schema = new Schema();
            var identity = new HashSet<string>();
            var columns = new List<KeyValuePair<string, string>>();
            using (var command = new MySqlCommand("SELECT TABLE_NAME, COLUMN_NAME, EXTRA FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() ORDER BY TABLE_NAME, ORDINAL_POSITION", inner.Connection, inner.Transaction))
            using (var reader = command.ExecuteReader())
                while (reader.Read())
                {
                    schema.Tables[reader.GetString(0)] = reader.GetString(0);
                    if (reader.GetString(2).Contains("auto_increment")) identity.Add(reader.GetString(0));
                    else columns.Add(new KeyValuePair<string, string>(reader.GetString(0), reader.GetString(1)));
                }
            foreach (string table in identity)
                schema.InsertColumns[table] = columns.Where(c => c.Key == table).Select(c => c.Value).ToList();
            lock (Schemas)
                Schemas[inner.Connection.Database] = schema;
            return schema;
        }

        // A string parameter or a CONCAT, with or without brackets around it.
        private static bool IsString(string operand, HashSet<string> strings)
        {
            while (operand.StartsWith("(") && Closing(operand, 1) == operand.Length - 1)
                operand = operand.Substring(1, operand.Length - 2).Trim();
            return strings.Contains(operand) || operand.StartsWith("CONCAT(", StringComparison.OrdinalIgnoreCase);
        }

        // Where the operand ending at pos begins: a bracketed group with the function name before
        // it, a [t0].[Name] column, or a @p0 parameter.
        private static int OperandStart(string sql, int pos)
        {
            while (pos > 0 && char.IsWhiteSpace(sql[pos])) pos--;
            if (sql[pos] == ')')
            {
                for (int depth = 0; pos >= 0; pos--)
                {
                    if (sql[pos] == ')') depth++;
                    else if (sql[pos] == '(' && --depth == 0) break;
                }
                while (pos > 0 && char.IsLetter(sql[pos - 1])) pos--;
                return pos;
            }
            int start = pos + 1;
            while (start > 0)
            {
                char c = sql[start - 1];
                if (c == ']') start = sql.LastIndexOf('[', start - 1);
                else if (char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '.') start--;
                else break;
            }
            return start;
        }

        // Where the operand starting after pos ends (the index after it).
        private static int OperandEnd(string sql, int pos)
        {
            while (pos < sql.Length && char.IsWhiteSpace(sql[pos])) pos++;
            while (pos < sql.Length && (char.IsLetterOrDigit(sql[pos]) || sql[pos] == '_' || sql[pos] == '@' || sql[pos] == '.' || sql[pos] == '['))
                pos = sql[pos] == '[' ? sql.IndexOf(']', pos) + 1 : pos + 1;
            if (pos < sql.Length && sql[pos] == '(')
                pos = Closing(sql, pos + 1) + 1;
            return pos;
        }

        // MariaDB's CAST target for a SQL Server type and its bracketed size, if any.
        private static string CastType(string type, string size)
        {
            switch (type.ToLowerInvariant())
            {
                case "nvarchar":
                    return size.ToUpperInvariant().Contains("MAX") ? "CHAR" : "CHAR" + size;
                case "int":
                    return "SIGNED";
                case "real":
                    return "FLOAT";
                default:
                    return "DECIMAL" + size;
            }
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
