/*
 * Drops four payment tables: the boleto, transfer and installment tables that belong to a payment,
 * and the payment table itself. The names are built with PrefixoDeTabela and kept in internal
 * static fields, so other code in the assembly can reach them.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    using BancoDeDados;
    using FluentMigrator;

    [Migration(20160729113501L, "Exclusão das Tabelas [IV_IB_Pagamento] e [IV_IB_ParcelasDoPagamento]")]
    public class _20160729113501_Exclusao_Tabela_Pagamento : Migration
    {
        internal static readonly string TabelaPagamento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela(@"Pagamento");

        internal static readonly string TabelaParcelasDoPagamento =
            ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela(@"ParcelasDoPagamento");

        internal static readonly string TabelaBoletoDoPagamento =
            ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela(@"BoletoDoPagamento");

        internal static readonly string TabelaTransferenciaDoDoPagamento =
            ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela(@"TransferenciaDoPagamento");

        public override void Up()
        {
            // Pagamento is dropped last, after the three tables named as its parts, so any table
            // that still refers to it is gone by then.
            Delete.Table(TabelaBoletoDoPagamento);
            Delete.Table(TabelaTransferenciaDoDoPagamento);
            Delete.Table(TabelaParcelasDoPagamento);
            Delete.Table(TabelaPagamento);
        }

        public override void Down()
        {
        }
    }
}
