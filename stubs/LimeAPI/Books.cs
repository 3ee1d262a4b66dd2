/*
 * Stand-in for the accounting package's server: handles one XML request in-process against the
 * books kept in PostgreSQL. A request is <request><function><name>X</name><data>...</data>
 * </function></request>; the handler is the method of this class named X, taking the <data>
 * element (an empty one when the request has none) and returning the reply's <data> content.
 * A handler refuses by throwing LimeError with one of the package's error codes. The schema is
 * in the Books*.sql resources, run in name order once per database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Npgsql;

namespace LimeAPI_MSVS2010
{
    internal class LimeError : Exception
    {
        public readonly int Code;

        public LimeError(int code)
            : base("Error " + code)
        {
            Code = code;
        }
    }

    internal partial class Books : IDisposable
    {
        // Error codes of the package (the program's LLConnection.ERROR_ constants).
        internal const int ERROR_DATABASE = 5;
        internal const int ERROR_INVALID_XML_SYNTAX = 2;
        internal const int ERROR_UNKNOWN_FUNCTION = 10;

        private static readonly HashSet<string> readySchemas = new HashSet<string>();

        internal readonly NpgsqlConnection Db;
        internal NpgsqlTransaction Tx;

        private Books(string connectionString)
        {
            Db = new NpgsqlConnection(connectionString);
            Db.Open();
        }

        public void Dispose()
        {
            Db.Dispose();
        }

        internal static void EnsureSchema(string connectionString)
        {
            lock (readySchemas)
            {
                if (readySchemas.Contains(connectionString))
                    return;
                using (var books = new Books(connectionString))
                {
                    // One transaction under a lock, so two programs connecting at once do not
                    // create the same tables side by side.
                    books.Tx = books.Db.BeginTransaction();
                    books.Exec("SELECT pg_advisory_xact_lock(hashtext('Books schema'))");
                    var assembly = typeof(Books).Assembly;
                    foreach (string name in assembly.GetManifestResourceNames().Where(n => n.EndsWith(".sql")).OrderBy(n => n, StringComparer.Ordinal))
                    {
                        using (var reader = new StreamReader(assembly.GetManifestResourceStream(name)))
                            books.Exec(reader.ReadToEnd());
                    }
                    books.Tx.Commit();
                }
                readySchemas.Add(connectionString);
            }
        }

        internal static string Handle(string connectionString, string request)
        {
            string name = "";
            try
            {
                XElement function = XDocument.Parse(request).Descendants("function").First();
                name = (string)function.Element("name") ?? "";
                MethodInfo handler = typeof(Books).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public,
                    null, new[] { typeof(XElement) }, null);
                if (handler == null || handler.ReturnType != typeof(XElement))
                    throw new LimeError(ERROR_UNKNOWN_FUNCTION);
                using (var books = new Books(connectionString))
                {
                    books.Tx = books.Db.BeginTransaction();
                    XElement data;
                    try
                    {
                        data = (XElement)handler.Invoke(books, new object[] { function.Element("data") ?? new XElement("data") });
                    }
                    catch (TargetInvocationException e)
                    {
                        throw e.InnerException;
                    }
                    books.Tx.Commit();
                    // The program takes any reply holding the text "error" for a refusal, so in a
                    // success reply that text (say in a name) is written with a character
                    // reference, which reads back the same.
                    return new XElement("reply", new XElement("function", new XElement("name", name), data ?? new XElement("data"))).ToString()
                        .Replace("error", "&#101;rror");
                }
            }
            catch (LimeError e)
            {
                return Refusal(name, e.Code);
            }
            catch (System.Xml.XmlException)
            {
                return Refusal(name, ERROR_INVALID_XML_SYNTAX);
            }
            catch (NpgsqlException)
            {
                return Refusal(name, ERROR_DATABASE);
            }
        }

        private static string Refusal(string name, int code)
        {
            return new XElement("reply", new XElement("function", new XElement("name", name), new XElement("error", code))).ToString();
        }

        // Runs a statement with @p0, @p1, ... bound to the values, inside the request's transaction.
        internal int Exec(string sql, params object[] values)
        {
            using (var cmd = Command(sql, values))
                return cmd.ExecuteNonQuery();
        }

        internal object Scalar(string sql, params object[] values)
        {
            using (var cmd = Command(sql, values))
            {
                object result = cmd.ExecuteScalar();
                return result == DBNull.Value ? null : result;
            }
        }

        // Rows as column name to value (DBNull as null).
        internal List<Dictionary<string, object>> Rows(string sql, params object[] values)
        {
            var rows = new List<Dictionary<string, object>>();
            using (var cmd = Command(sql, values))
            using (var reader = cmd.ExecuteReader())
                while (reader.Read())
                {
                    var row = new Dictionary<string, object>();
                    for (int i = 0; i < reader.FieldCount; i++)
                        row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                    rows.Add(row);
                }
            return rows;
        }

        private NpgsqlCommand Command(string sql, object[] values)
        {
            var cmd = new NpgsqlCommand(sql, Db, Tx);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
            return cmd;
        }
    }
}
