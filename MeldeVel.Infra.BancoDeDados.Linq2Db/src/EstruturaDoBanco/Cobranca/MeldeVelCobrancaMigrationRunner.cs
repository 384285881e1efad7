/*
 * Builds a FluentMigrator runner for the billing migrations and runs all of them up, or rolls all
 * of them back. Each call to MigrateUpAll or MigrateDownAll builds a new service collection and a
 * new runner. The runner scans the assembly that holds VersionTableCobranca and is limited to that
 * class's namespace and the namespaces nested under it. Applied versions are recorded through
 * VersionTableCobranca. The constructor writes the environment type into a static on
 * ExtencoesParaObjetosDoBancoDeDados. That static is shared process-wide and is set before any
 * runner is built.
 */
using System;
using System.Reflection;
using FluentMigrator.Runner;
using FluentMigrator.Runner.Initialization;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes;
using Microsoft.Extensions.DependencyInjection;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca
{
    public class MeldeVelCobrancaMigrationRunner : IMeldeVelCobrancaMigrationRunner
    {
        private readonly IDbConnectionString _dbConnectionString;

        protected string Namespace { get; set; } = typeof(VersionTableCobranca).Namespace;

        public string Description { get; set; } = "BankPlus - Cobrança";

        public MeldeVelCobrancaMigrationRunner(IDbConnectionString dbConnectionString, ITipoDeAmbiente tipoDeAmbiente)
        {
            _dbConnectionString = dbConnectionString;
            // Static assignment, so the most recently constructed runner decides the environment
            // for every other user of ExtencoesParaObjetosDoBancoDeDados.
            ExtencoesParaObjetosDoBancoDeDados.TipoDeAmbiente = tipoDeAmbiente;
        }

        public void MigrateUpAll()
        {
            MigrationRunner runner = GetMigrationRunner();

            runner.MigrateUp();
        }

        public void MigrateDownAll()
        {
            MigrationRunner runner = GetMigrationRunner();

            // Target version 0 rolls back every applied migration, running each Down in reverse
            // version order.
            runner.MigrateDown(0);
        }

        public Boolean TherIsMigrationWithoutRun()
        {
            return true;
        }

        private MigrationRunner GetMigrationRunner()
        {
            // This branch covers both HANA and MariaDB. AddHanaOuMariaDb picks the provider. For
            // MariaDB the connection string is built for the add-on database, and otherwise the
            // add-on connection string is used as is.
            if (_dbConnectionString.IsHana)
            {
                ServiceCollection serviceCollection = new ServiceCollection();

                IMigrationRunner runner = serviceCollection
                    .AddFluentMigratorCore()
                    .ConfigureRunner(
                        rb => rb
                            .AddHanaOuMariaDb(_dbConnectionString).WithGlobalConnectionString(_dbConnectionString.EhMariaDb() ? _dbConnectionString.StringDeConexaoMariaDb(_dbConnectionString.BancoDeDadosDoAddon) : _dbConnectionString.ConnectionStringDoAddon)
                            .WithVersionTable(new VersionTableCobranca())
                            .ScanIn(typeof(VersionTableCobranca).Assembly).For.Migrations()
                            .For.EmbeddedResources()
                    )
                    .Configure<TypeFilterOptions>(opt =>
                    {
                        // Restricting to this namespace and its nested ones keeps migrations that
                        // belong to other version tables out of this run, even though they live in
                        // the same assembly.
                        opt.Namespace = typeof(VersionTableCobranca).Namespace;
                        opt.NestedNamespaces = true;
                    }).BuildServiceProvider().GetRequiredService<IMigrationRunner>();

                // The cast to the concrete MigrationRunner throws InvalidCastException if the
                // container resolves some other IMigrationRunner implementation.
                return (MigrationRunner)runner;
            }
            else
            {
                // Any database that is not HANA or MariaDB is treated as SQL Server 2012, with the
                // same scan, version table and filter.
                ServiceCollection serviceCollection = new ServiceCollection();

                IMigrationRunner runner = serviceCollection
                    .AddFluentMigratorCore()
                    .ConfigureRunner(
                        rb => rb
                            .AddSqlServer2012().WithGlobalConnectionString(_dbConnectionString.ConnectionStringDoAddon)
                            .WithVersionTable(new VersionTableCobranca())
                            .ScanIn(typeof(VersionTableCobranca).Assembly).For.Migrations()
                            .For.EmbeddedResources()
                    )
                    .Configure<TypeFilterOptions>(opt =>
                    {
                        opt.Namespace = typeof(VersionTableCobranca).Namespace;
                        opt.NestedNamespaces = true;
                    }).BuildServiceProvider().GetRequiredService<IMigrationRunner>();

                return (MigrationRunner)runner;
            }
        }

        protected Assembly Assembly => Assembly.GetAssembly(typeof(VersionTableCobranca));
    }
}
