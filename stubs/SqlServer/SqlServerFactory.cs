// Stands in for SQL Server's ADO.NET provider (System.Data.SqlClient): the factory that
// DbProviderFactories hands out for the providerName "NorlaNo.SqlServer" of src/App.config.
// Its connections reach MariaDB through MySqlConnector.
using System.Data.Common;

namespace NorlaNo.SqlServer
{
    public sealed class SqlServerFactory : DbProviderFactory
    {
        public static readonly SqlServerFactory Instance = new SqlServerFactory();

        public override DbConnection CreateConnection()
        {
            return new SqlServerConnection();
        }
    }
}
