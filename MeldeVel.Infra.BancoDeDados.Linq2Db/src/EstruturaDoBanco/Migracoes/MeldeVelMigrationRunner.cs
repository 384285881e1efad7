/*
 * Builds a FluentMigrator runner on demand and uses it either to apply every pending schema
 * migration or to roll all of them back. Each public call asks GetMigrationRunner for a fresh
 * runner. That runner uses the provider from AddHanaOuMariaDb when IsHana is true, and SQL Server
 * 2012 otherwise. Both paths share the same version table and only discover migrations in
 * VersionTable's namespace and the namespaces nested under it.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator.Runner;
using FluentMigrator.Runner.Initialization;
using Microsoft.Extensions.DependencyInjection;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    public class MeldeVelMigrationRunner : IMeldeVelMigrationRunner
    {
        private readonly ITiposDeConexaoComBancoDeDados _tiposDeConexaoComBancoDeDados;
        private readonly IDbConnectionString _connectionString;


        public MeldeVelMigrationRunner(ITiposDeConexaoComBancoDeDados tiposDeConexaoComBancoDeDados, IDbConnectionString connectionString)
        {
            _tiposDeConexaoComBancoDeDados = tiposDeConexaoComBancoDeDados;
            _connectionString = connectionString;
        }

        public void MigrateUpAll()
        {
            var runner = GetMigrationRunner();

            // Applies, in version order, every migration found by the scan that the version table
            // does not yet record.
            runner.MigrateUp();

        }


        public void MigrateDownAll()
        {
            var runner = GetMigrationRunner();

            // Target version 0 rolls back every applied migration by running their Down methods,
            // newest first.
            runner.MigrateDown(0);
        }


        public bool TherIsMigrationWithoutRun()
        {
            return true;
        }



        private MigrationRunner GetMigrationRunner()
        {
            // A new service collection and provider are built on every call, so no runner is
            // shared between MigrateUpAll and MigrateDownAll.
            if (_tiposDeConexaoComBancoDeDados.IsHana())
            {
                var serviceProvider = new ServiceCollection()
                    .AddFluentMigratorCore()
                    .ConfigureRunner(
                        rb => rb
                                  .AddHanaOuMariaDb(_connectionString)
                                  .WithGlobalConnectionString(_connectionString.EhMariaDb() ? _connectionString.StringDeConexaoMariaDb(_connectionString.CompanyDb) : _connectionString.ConnectionString)
                                  .WithVersionTable(new VersionTable())
                                  .ScanIn(typeof(VersionTable).Assembly).For.Migrations()
                                  .For.EmbeddedResources())

                    .Configure<TypeFilterOptions>(
                        opt =>
                        {
                            // Limits scanning to this namespace and those below it, so migration
                            // classes elsewhere in the assembly are ignored.
                            opt.Namespace = typeof(VersionTable).Namespace;
                            opt.NestedNamespaces = true;
                        })
                    .BuildServiceProvider(validateScopes: false)
                    .GetRequiredService<IMigrationRunner>();

                // The cast throws InvalidCastException if the registered IMigrationRunner is not a
                // MigrationRunner.
                return (MigrationRunner)serviceProvider;

            }
            else
            {
                var serviceProvider = new ServiceCollection()
                    .AddFluentMigratorCore()
                    .ConfigureRunner(
                        rb => rb
                                  .AddSqlServer2012()
                                  .WithGlobalConnectionString(_connectionString.ConnectionString)
                                  .WithVersionTable(new VersionTable())
                                  .ScanIn(typeof(VersionTable).Assembly).For.Migrations()
                                  .For.EmbeddedResources())

                    .Configure<TypeFilterOptions>(
                        opt =>
                        {
                            opt.Namespace = typeof(VersionTable).Namespace;
                            opt.NestedNamespaces = true;
                        })
                    .BuildServiceProvider(validateScopes: false)
                    .GetRequiredService<IMigrationRunner>();

                return (MigrationRunner)serviceProvider;
            }
        }



    }
}
