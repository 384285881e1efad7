using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB;
using LinqToDB.Configuration;
using LinqToDB.DataProvider.SqlServer;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados
{
    public class DataConnectionFactory : IDataConnectionFactory
    {
        private IDbConnectionString _dbConnectionString;

        public DataConnectionFactory(IDbConnectionString dbConnectionString)
        {
            _dbConnectionString = dbConnectionString;
        }

        DataConnection IDataConnectionFactory.Crie(string bancoDeDados)
        {
            return GetNewConnection(bancoDeDados);
        }

        /// <summary>
        /// Each call builds fresh options and a new connection pointed at the requested database.
        /// </summary>
        private DataConnection GetNewConnection(string dbName)
        {
            var connOptionsBuilder = new LinqToDBConnectionOptionsBuilder();
            IDbConnectionString connectionString = GetDbConnectionStringBy(dbName);

            ConfigureDbConnection(connectionString, connOptionsBuilder);

            // The connection receives the original connection string object, not the per-database
            // copy used to configure it.
            return new DataConnection(connOptionsBuilder.Build<DataConnection>(), _dbConnectionString);
        }

        private IDbConnectionString GetDbConnectionStringBy(string dbName)
        {
            // Copy so that setting CompanyDb does not change the shared injected instance used by
            // other callers.
            var connectionString = _dbConnectionString.Copy2();
            connectionString.CompanyDb = dbName;

            return connectionString;
        }

        private void ConfigureDbConnection(IDbConnectionString connConnectionString, LinqToDBConnectionOptionsBuilder connBuilder)
        {
            // HANA goes through the ODBC provider name; anything else is treated as SQL Server
            // through System.Data.SqlClient.
            if (connConnectionString.IsHana)
            {
                connBuilder.UseConnectionString("SapHana.Odbc", connConnectionString.ConnectionString);
            }
            else
            {
                connBuilder.UseSqlServer(connConnectionString.ConnectionString, SqlServerProvider.SystemDataSqlClient, SqlServerVersion.v2012);
            }
        }
    }
}
