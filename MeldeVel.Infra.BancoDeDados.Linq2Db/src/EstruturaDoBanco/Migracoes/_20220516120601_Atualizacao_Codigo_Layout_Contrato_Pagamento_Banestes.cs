/*
 * Moves every payment contract whose remittance layout code is 021_CNAB240 to 021_CNAB400, for
 * both its remittance and its return layout. It does this on SQL Server and HANA alike.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// 16/05/2022 - Atualizacao do Codigo de Layout do Contrato de Pagamento do Banco Banestes.
    /// </summary>
    [Migration(20220516120601, "Atualizacao do Codigo de Layout do Contrato de Pagamento do Banco Banestes")]
    public class _20220516120601_Atualizacao_Codigo_Layout_Contrato_Pagamento_Banestes : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {
            // Double-quoted identifiers keep this single SQL text valid on both engines. The WHERE
            // tests only the remittance code, so a matching row has its return code set to
            // 021_CNAB400 whatever it held before. Once converted, a row no longer matches, so a
            // second run changes nothing.
            var sql = $@"UPDATE ""{_nomeDaTabela}"" SET ""CodigoDoLayoutDaRemessa"" = '021_CNAB400',""CodigoDoLayoutDeRetorno"" = '021_CNAB400' WHERE ""CodigoDoLayoutDaRemessa"" = '021_CNAB240'";

            // The same statement is registered once per engine, because IfDatabase runs it only
            // when the current processor matches.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql(sql);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql(sql);
        }

        public override void Down()
        {
        }
    }
}
