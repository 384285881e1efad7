/*
 * Builds a linq2db connection for a named database. The shared settings are read through Copy2
 * with CompanyDb set to that name, a provider is picked from them, and the result is wrapped in
 * DataConnection. Every connection uses the one static MappingSchema, so mappings registered on it
 * are seen by all later connections.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB;
using LinqToDB.DataProvider.MySql;
using LinqToDB.DataProvider.SqlServer;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados
{
    public class DataConnectionFactory : IDataConnectionFactory
    {
        // One mapping schema of our own for every connection: the providers' own schemas are locked in linq2db 6.
        private static readonly MappingSchema MappingSchema = new MappingSchema();
        private IDbConnectionString _dbConnectionString;

        public DataConnectionFactory(IDbConnectionString dbConnectionString)
        {
            _dbConnectionString = dbConnectionString;
        }

        DataConnection IDataConnectionFactory.Crie(string bancoDeDados)
        {
            return GetNewConnection(bancoDeDados);
        }

        private DataConnection GetNewConnection(string dbName)
        {
            var connOptionsBuilder = new DataOptions().UseMappingSchema(MappingSchema);
            IDbConnectionString connectionString = GetDbConnectionStringBy(dbName);

            connOptionsBuilder = ConfigureDbConnection(connectionString, connOptionsBuilder);

            // DataConnection.DbConnectionString receives the settings object given to this
            // factory's constructor, not the one whose CompanyDb was set to dbName.
            return new DataConnection(new DataOptions<DataConnection>(connOptionsBuilder), _dbConnectionString);
        }

        private IDbConnectionString GetDbConnectionStringBy(string dbName)
        {
            var connectionString = _dbConnectionString.Copy2();
            connectionString.CompanyDb = dbName;

            return connectionString;
        }

        private DataOptions ConfigureDbConnection(IDbConnectionString connConnectionString, DataOptions connBuilder)
        {
            // HANA goes through the ODBC provider name (MariaDB, standing in for HANA, through
            // MySqlConnector when the server setting names it); anything else is treated as SQL Server
            // through System.Data.SqlClient.
            if (connConnectionString.EhMariaDb())
            {
                return connBuilder.UseConnectionString(ProvedorMariaDb.ProvedorDoLinqToDb, connConnectionString.StringDeConexaoMariaDb(connConnectionString.CompanyDb));
            }
            if (connConnectionString.IsHana)
            {
                return connBuilder.UseConnectionString("SapHana.Odbc", connConnectionString.ConnectionString);
            }
            else
            {
                // Any other configuration uses the SQL Server 2012 dialect; its connection string
                // carries CompanyDb, which now equals dbName.
                return connBuilder.UseSqlServer(connConnectionString.ConnectionString, SqlServerVersion.v2012, SqlServerProvider.SystemDataSqlClient);
            }
        }
    }
}
