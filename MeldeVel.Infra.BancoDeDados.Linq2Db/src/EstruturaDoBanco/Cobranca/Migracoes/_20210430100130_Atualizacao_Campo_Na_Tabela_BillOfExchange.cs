/*
 * Sets "TipoCobranca" to 1 on every row of the BillOfExchange table, with no WHERE clause, on both
 * SQL Server and HANA.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{


    [Migration(20210430100130, "Atualização do campo [TipoCobranca] na tabela de [BillOfExchange]")]
    public class _20210430100130_Atualizacao_Campo_Na_Tabela_BillOfExchange : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("BillOfExchange");
        public override void Up()
        {
            // The {1} interpolation places the literal 1 into the SQL text, so the statement sends
            // a constant rather than a parameter.
            var sqlAtualizacao =$"UPDATE \"{_nomeDaTabela}\" SET \"TipoCobranca\" = {1}";
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql(sqlAtualizacao);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql(sqlAtualizacao);
        }

        public override void Down()
        {
            
        }

    }
}
