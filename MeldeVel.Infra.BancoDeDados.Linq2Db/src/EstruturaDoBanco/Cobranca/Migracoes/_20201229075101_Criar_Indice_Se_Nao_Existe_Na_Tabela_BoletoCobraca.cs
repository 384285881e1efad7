/*
 * Adds a unique index named IX_BillOfExchange over OurNumber and ContractBank to the prefixed
 * BillOfExchange table. There is one branch for SQL Server and one for HANA. Each branch checks
 * the schema first and runs its script only when the table exists and the index does not, so a
 * rerun against a database that already has the index does nothing.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20201229075101, "Criação do Indice [IX_BillOfExchange] na tabela BillOfExchange")]
    public class _20201229075101_Criar_Indice_Se_Nao_Existe_Na_Tabela_BoletoCobraca : Migration
    {
        readonly string _nomeDaTabela = "BillOfExchange".PrefixoDaCobranca();
        readonly string _nomeDoIndice = "IX_BillOfExchange";
        public override void Up()
        {
            // Both schema checks go through the SQL Server IfDatabase root, so they look only at
            // that provider's schema.
            if (!IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table(_nomeDaTabela).Index(_nomeDoIndice).Exists() &&
                 IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table(_nomeDaTabela).Exists())
            {
                // The index name is written literally here while the table name is interpolated.
                // With IGNORE_DUP_KEY OFF, an insert that repeats an OurNumber and ContractBank
                // pair fails instead of being silently skipped, and creating the index fails if
                // such duplicates already exist.
                var scriptSql = $@"
                      BEGIN
                        BEGIN TRANSACTION
                          CREATE UNIQUE NONCLUSTERED INDEX IX_BillOfExchange ON {_nomeDaTabela}
	                       ( OurNumber, ContractBank
	                        ) WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                           
                        COMMIT
                     END";

                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql(scriptSql);
            }

            if (!IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table(_nomeDaTabela).Index(_nomeDoIndice).Exists() &&
                 IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table(_nomeDaTabela).Exists())
            {

                // Quoted HANA identifiers keep their exact case, so these names must match the
                // stored table and column names character for character.
                var scriptHana = $"CREATE UNIQUE INDEX \"{_nomeDoIndice}\" ON \"{_nomeDaTabela}\" ( \"OurNumber\", \"ContractBank\")";

                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql(scriptHana);
            }


        }

        public override void Down()
        {
         
        }
    }
}
