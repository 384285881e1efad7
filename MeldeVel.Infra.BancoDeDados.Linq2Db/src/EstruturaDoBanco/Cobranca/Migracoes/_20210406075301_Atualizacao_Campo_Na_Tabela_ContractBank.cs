/*
 * Derives "TipoProtestoNegativacao" for every ContractBank row from its "Protest" and
 * "ProtestInBusinessDays" columns, running the same UPDATE on SQL Server and HANA.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{


    [Migration(20210406075301, "Atualização do campos [TipoProtestoNegativacao] na tabela de [ContractBank]")]
    public class _20210406075301_Atualizacao_Campo_Na_Tabela_ContractBank : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("ContractBank");
        public override void Up()
        {
            // Protest > 0 with ProtestInBusinessDays = 1 gives 2, and Protest > 0 otherwise gives
            // 1. A Protest of 0, a negative value or NULL fails the outer test and gives 0.
            var sqlAtualizacao =$"UPDATE \"{_nomeDaTabela}\" SET \"TipoProtestoNegativacao\" = CASE WHEN \"Protest\"> 0 THEN CASE WHEN \"ProtestInBusinessDays\" =1 THEN 2 ELSE 1 END ELSE 0 END";
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql(sqlAtualizacao);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql(sqlAtualizacao);
        }

        public override void Down()
        {
            
        }

    }
}
