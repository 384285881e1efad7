/*
 * Up rewrites "VersaoApi" in ContractBank rows from '001_V1.1' to '001_V2.0', and Down rewrites it
 * back. Each statement is sent to both SQL Server and HANA through IfDatabase.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{


    [Migration(20210326075701, "Atualização do campos [VersaoApi] na tabela de [ContractBank]")]
    public class _20210326075701_Atualizacao_Campo_Na_Tabela_ContractBank : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("ContractBank");
        public override void Up()
        {
            // Only rows holding exactly the old value change; any other value, including NULL, is
            // left alone.
            var sqlAtualizacao = $"UPDATE \"{_nomeDaTabela}\" SET \"VersaoApi\" ='001_V2.0' WHERE \"VersaoApi\"='001_V1.1'";
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql(sqlAtualizacao);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql(sqlAtualizacao);
        }

        public override void Down()
        {
            // Down also moves rows that already held '001_V2.0' before Up ran, because the UPDATE
            // cannot tell them apart from rows Up changed.
            var sqlAtualizacao = $"UPDATE \"{_nomeDaTabela}\" SET \"VersaoApi\" ='001_V1.1' WHERE \"VersaoApi\"='001_V2.0'";
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql(sqlAtualizacao);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql(sqlAtualizacao);
        }

    }
}
