/*
 * Stand-in for the accounting package's SDK (namespace LimeAPI_MSVS2010): LimeConnection and
 * LimeResult as the program calls them. The package's server is not reached over a network:
 * SendRequest hands the XML request to Books (Books*.cs), which keeps the package's books in
 * PostgreSQL. Connect takes the string that LLConnection.GetConstring builds, key"value" pairs
 * naming host, port, database, account and pass.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Npgsql;

namespace LimeAPI_MSVS2010
{
    /// <summary>
    /// Connect reads key"value" pairs (with an optional equals sign) into an Npgsql connection
    /// string whose command timeout is the one set before it, sets up the schema, then keeps that
    /// string, or clears it on a database error; SendRequest needs that string, cuts the request to
    /// the given length and wraps Books' reply in an OK status.
    /// </summary>
    public class LimeConnection : IDisposable
    {
        private string databaseConnection;
        private int timeout = 30;

        public void SetTimeout(int seconds)
        {
            timeout = seconds;
        }

        public bool Connect(string connectString)
        {
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (Match m in Regex.Matches(connectString ?? "", "(\\w+)=?\"([^\"]*)\""))
                values[m.Groups[1].Value] = m.Groups[2].Value;
            string host, port, database, account, pass;
            values.TryGetValue("host", out host);
            values.TryGetValue("port", out port);
            values.TryGetValue("database", out database);
            values.TryGetValue("account", out account);
            values.TryGetValue("pass", out pass);
            var builder = new NpgsqlConnectionStringBuilder
            {
                Host = host ?? "127.0.0.1",
                Port = int.Parse(port ?? "5432"),
                Database = database,
                Username = account,
                Password = pass,
                CommandTimeout = timeout
            };
            try
            {
                Books.EnsureSchema(builder.ConnectionString);
                databaseConnection = builder.ConnectionString;
                return true;
            }
            catch (NpgsqlException)
            {
                databaseConnection = null;
                return false;
            }
        }

        public LimeResult SendRequest(string request, uint length)
        {
            if (databaseConnection == null)
                return new LimeResult(LimeResult.STATUS_NOT_CONNECTED, "Not connected", "");
            if (request == null || length < request.Length)
                request = request == null ? "" : request.Substring(0, (int)length);
            return new LimeResult(LimeResult.STATUS_OK, "", Books.Handle(databaseConnection, request));
        }

        public void Close()
        {
            databaseConnection = null;
        }

        public void Dispose()
        {
            Close();
        }
    }

    public class LimeResult
    {
        internal const ushort STATUS_OK = 1000;
        internal const ushort STATUS_NOT_CONNECTED = 3000;

        private readonly ushort status;
        private readonly string description;
        private readonly string buffer;

        internal LimeResult(ushort status, string description, string buffer)
        {
            this.status = status;
            this.description = description;
            this.buffer = buffer;
        }

        public ushort GetStatus()
        {
            return status;
        }

        public string GetErrorDescription()
        {
            return description;
        }

        public string GetDataBuffer()
        {
            return buffer;
        }
    }
}
