/*
 * Drops the primary key of PagamentosDaOrdemDePagamento and then deletes its CodigoDoPagamento and
 * CodigoDeContaAReceber columns. Key removal differs by engine: HANA gets a raw ALTER TABLE
 * statement, SQL Server a FluentMigrator key deletion, and each IfDatabase branch is skipped on
 * other engines.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20160609101704, "Remoção das colunas CodigoDoPagamento e CodigoDeContaAReceber da tabela PagamentosDaOrdemDePagamento")]
    public class _20160609101704_Remocao_colunas_CodigoDoPagamento_CodigoDeContaAReceber_tabela_PagamentosDaOrdemDePagamento : Migration
    {
        /// <summary>
        /// Prefixed table name, used by the SQL Server key deletion and both column deletions; the
        /// HANA statement spells its table name literally.
        /// </summary>
        private readonly string _nomeDaTabelaDePagamentoDaOrdemDePagamento = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PagamentosDaOrdemDePagamento");

        public override void Up()
        {
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("ALTER TABLE \"IV_IB_PagamentosDaOrdemDePagamento\"  DROP PRIMARY KEY");
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Delete.PrimaryKey("PK_IV_IB_PagamentosDaOrdemDePagamento")
                .FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
            // These deletions run on every database and come after the engine-specific key
            // removal.
            Delete.Column("CodigoDoPagamento").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
            Delete.Column("CodigoDeContaAReceber").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
        }

        public override void Down()
        {
        }
    }
}
