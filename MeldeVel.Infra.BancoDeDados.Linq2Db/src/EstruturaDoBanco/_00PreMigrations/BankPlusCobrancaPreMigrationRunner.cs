/*
 * Runs the collection pre-migrations with FluentMigrator. MigrateUpAll and MigrateDownAll each
 * build a fresh runner through GetMigrationRunner. That method picks the database provider and
 * connection string from the injected IDbConnectionString and records applied versions in the
 * table described by VersionTableCobrancaPreMigrations. It also loads only migrations from that
 * class's namespace and the namespaces nested under it. The constructor writes the environment
 * into a static on ExtencoesParaObjetosDoBancoDeDados, so constructing a runner changes state that
 * every user of that class sees.
 */
using FluentMigrator.Runner;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco._00PreMigrations.PreMigrations;
using Microsoft.Extensions.DependencyInjection;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco._00PreMigrations
{
    public class BankPlusCobrancaPreMigrationRunner : IBankPlusCobrancaPreMigrationRunner
    {
        private readonly IDbConnectionString _dbConnectionString;
        protected string Namespace { get; set; } = typeof(VersionTableCobrancaPreMigrations).Namespace;
        public string Description { get; set; } = "BankPlus - Cobrança Pré-Migrations";

        public BankPlusCobrancaPreMigrationRunner(IDbConnectionString dbConnectionString,
                                                  ITipoDeAmbiente tipoDeAmbiente)
        {
            _dbConnectionString = dbConnectionString;
            // Static assignment: all instances share this one slot, so it holds the environment of
            // the most recently constructed runner.
            ExtencoesParaObjetosDoBancoDeDados.TipoDeAmbiente = tipoDeAmbiente;
        }

        public void MigrateUpAll()
        {
            // Applies every pending migration found by the filtered scan. If the cast in
            // GetMigrationRunner yields null, the null-conditional call does nothing.
            var migrationRunner = GetMigrationRunner();
            migrationRunner?.MigrateUp();
        }

        public void MigrateDownAll()
        {
            var migrationRunner = GetMigrationRunner();
            // Target version 0 rolls back every applied pre-migration, newest first, running each
            // one's Down.
            migrationRunner?.MigrateDown(0);
        }

        public bool TherIsMigrationWithoutRun()
        {
            // Returns true without consulting the version table, so callers are told on every call
            // that migrations are pending.
            return true;
        }
        private MigrationRunner GetMigrationRunner()
        {
            // MariaDB is handled inside this branch as well. It registers the combined
            // HANA/MariaDB provider, then uses EhMariaDb to choose the connection string: the
            // MariaDB string built for BancoDeDadosDoAddon, or otherwise ConnectionStringDoAddon.
            if (_dbConnectionString.IsHana)
            {
                var serviceProvider = new ServiceCollection()
                                                        .AddFluentMigratorCore()
                                                        .ConfigureRunner(
                                                                        rb => rb
                                                                        .AddHanaOuMariaDb(_dbConnectionString)
                                                                        .WithGlobalConnectionString(_dbConnectionString.EhMariaDb() ? _dbConnectionString.StringDeConexaoMariaDb(_dbConnectionString.BancoDeDadosDoAddon) : _dbConnectionString.ConnectionStringDoAddon)
                                                                        .WithVersionTable(new VersionTableCobrancaPreMigrations())
                                                                        .ScanIn(new[] { typeof(VersionTableCobrancaPreMigrations).Assembly })
                                                                        .For.Migrations()
                                                                        .For.EmbeddedResources()
                                                                        )
                                                        .Configure<FluentMigrator.Runner.Initialization.TypeFilterOptions>(opt =>
                                                        {
                                                            // Restricts the assembly scan to this namespace and,
                                                            // through NestedNamespaces, to the namespaces under
                                                            // it. Migrations elsewhere in the same assembly,
                                                            // such as those under
                                                            // EstruturaDoBanco.Cobranca.Migracoes, are therefore
                                                            // not run by this runner.
                                                            opt.Namespace = typeof(VersionTableCobrancaPreMigrations).Namespace;
                                                            opt.NestedNamespaces = true;
                                                        })

                                                        .BuildServiceProvider(validateScopes: false);

                // The as cast returns null when the registered IMigrationRunner is not a
                // MigrationRunner. That is why the callers use the null-conditional operator.
                return serviceProvider.GetRequiredService<IMigrationRunner>() as MigrationRunner;
            }
            else
            {
                // Any connection not flagged as HANA is treated as SQL Server 2012 and uses
                // ConnectionStringDoAddon.
                var serviceProvider = new ServiceCollection()
                                                        .AddFluentMigratorCore()
                                                        .ConfigureRunner(
                                                                        rb => rb
                                                                        .AddSqlServer2012()
                                                                        .WithGlobalConnectionString(_dbConnectionString.ConnectionStringDoAddon)
                                                                        .WithVersionTable(new VersionTableCobrancaPreMigrations())
                                                                        .ScanIn(new[] { typeof(VersionTableCobrancaPreMigrations).Assembly })
                                                                        .For.Migrations()
                                                                        .For.EmbeddedResources()
                                                                        )
                                                        .Configure<FluentMigrator.Runner.Initialization.TypeFilterOptions>(opt =>
                                                        {
                                                            opt.Namespace = typeof(VersionTableCobrancaPreMigrations).Namespace;
                                                            opt.NestedNamespaces = true;
                                                        })
                                                        .BuildServiceProvider(validateScopes: false);

                return serviceProvider.GetRequiredService<IMigrationRunner>() as MigrationRunner;
            }
        }
        /// <summary>
        /// Resolves the same assembly that GetMigrationRunner scans for migrations.
        /// </summary>
        protected System.Reflection.Assembly Assembly => System.Reflection.Assembly.GetAssembly(typeof(VersionTableCobrancaPreMigrations));
    }
}
