/*
 * Stand-in for the sibling product's data library (namespace MelvinixDataLib): how it reaches its
 * SQL database. The sibling shares the program's database, so this opens the program's connection
 * string entry NorlaNo.Properties.Settings.NewDataSQLConnectionString through DbProviderFactories
 * and that entry's providerName.
 */
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace MelvinixDataLib
{
    internal static class Db
    {
        internal const string ConnectionName = "NorlaNo.Properties.Settings.NewDataSQLConnectionString";

        internal static DbConnection CreateConnection()
        {
            ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings[ConnectionName];
            if (cs == null)
                throw new ConfigurationErrorsException("No connection string " + ConnectionName + " in the program's config.");
            DbConnection conn = DbProviderFactories.GetFactory(cs.ProviderName).CreateConnection();
            conn.ConnectionString = cs.ConnectionString;
            return conn;
        }

        /// <summary>Rows of a query whose values are given as @p0, @p1, ...</summary>
        internal static DataTable Select(string sql, params object[] values)
        {
            DataTable table = new DataTable();
            using (DbConnection conn = CreateConnection())
            {
                conn.Open();
                using (DbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    for (int i = 0; i < values.Length; i++)
                    {
                        DbParameter p = cmd.CreateParameter();
                        p.ParameterName = "@p" + i;
                        p.Value = values[i];
                        cmd.Parameters.Add(p);
                    }
                    using (DbDataReader reader = cmd.ExecuteReader())
                        table.Load(reader);
                }
            }
            return table;
        }
    }
}
