/*
 * A linq2db connection that also carries the application's connection settings;
 * DataConnectionFactory creates one for each requested database.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using LinqToDB;
using LinqToDB.Data;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados
{
    public class DataConnection : LinqToDB.Data.DataConnection
    {
        public IDbConnectionString DbConnectionString { get; }

        public DataConnection(DataOptions<DataConnection> options, IDbConnectionString dbConnectionString)
            : base(options.Options)
        {
            DbConnectionString = dbConnectionString;

            CommandTimeout = 0; //comando ilimitado de tempo de conexão
            // This is a process-wide linq2db setting that each construction applies again, so it
            // governs the query cache of every connection.
            LinqToDB.Common.Configuration.Linq.CacheSlidingExpiration = TimeSpan.FromDays(360);
        }
    }
}
