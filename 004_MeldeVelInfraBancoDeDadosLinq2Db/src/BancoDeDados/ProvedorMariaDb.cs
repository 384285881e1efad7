using System;
using FluentMigrator;
using FluentMigrator.Runner;
using FluentMigrator.Runner.Generators.MySql;
using Microsoft.Extensions.DependencyInjection;
using MeldeVel.Dominio.ContextoDaAplicacao;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados
{
    /// <summary>
    /// MariaDB stands in for HANA where neither HANA nor SQL Server runs: a connection whose server setting names it
    /// ("MariaDB@host:port", in the form HANA's "NDB@host:port" has) runs in the HANA mode on MariaDB.
    /// </summary>
    public static class ProvedorMariaDb
    {
        public const string Prefixo = "MariaDB@";

        public static bool EhMariaDb(this IDbConnectionString connectionString) =>
            connectionString?.Server?.StartsWith(Prefixo, StringComparison.OrdinalIgnoreCase) == true;

        /// <summary>
        /// The MySqlConnector connection string for the named database; an empty name opens no database.
        /// </summary>
        public static string StringDeConexaoMariaDb(this IDbConnectionString connectionString, string bancoDeDados)
        {
            var endereco = connectionString.Server.Substring(Prefixo.Length);
            var separador = endereco.LastIndexOf(':');
            var servidor = separador > 0 ? endereco.Substring(0, separador) : endereco;
            var porta = separador > 0 ? endereco.Substring(separador + 1) : "3306";
            var banco = string.IsNullOrWhiteSpace(bancoDeDados) ? "" : $"Database={bancoDeDados.Replace("\"", "")};";
            return $"Server={servidor};Port={porta};{banco}User ID={connectionString.DbUser};Password={connectionString.DbPassword};Default Command Timeout=0;Allow User Variables=true";
        }

        /// <summary>
        /// The migrations' processor in the HANA mode: HANA's, or MySQL's on MariaDB.
        /// </summary>
        public static IMigrationRunnerBuilder AddHanaOuMariaDb(this IMigrationRunnerBuilder builder, IDbConnectionString connectionString)
        {
            if (!connectionString.EhMariaDb())
                return builder.AddHana();
            builder.AddMySql5();
            builder.Services.AddScoped<MySqlQuoter, QuoterMariaDb>();
            return builder;
        }


        /// <summary>
        /// MySQL's quoter, with the server's timestamp for the migrations' CurrentDateTimeOffset default, which
        /// MySQL's generator doesn't write and MariaDB takes as CURRENT_TIMESTAMP.
        /// </summary>
        private class QuoterMariaDb : MySqlQuoter
        {
            public override string FormatSystemMethods(SystemMethods value) =>
                value == SystemMethods.CurrentDateTimeOffset ? "CURRENT_TIMESTAMP" : base.FormatSystemMethods(value);
        }

    }
}
