/*
 * Links payment means 6 to bank payment form 10 in the link table, using the codes the two
 * preceding migrations insert, and deletes that link on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(
        version: 20181206114044,
        description: "Atualizacao_da_Tabela_VinculoDeFormaDePagamentoBancoComMeioDePagamento"
    )]
    public class _20181206114044_Atualizacao_da_Tabela_VinculoDeFormaDePagamentoBancoComMeioDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("VinculoDeFormaDePagamentoBancoComMeioDePagamento");

        /// <summary>
        /// These fields are shared by Up and Down so both use the same four values. Changing one
        /// after Up has run would leave Down matching no row.
        /// </summary>
        private int _meioDePagamentoOrdemOP = 6;
        private int _formaDePagamentoBancoOrdemOP = 10;
        private int _segmentoDoBoletoNaoInformado = 0;
        private int _tipoDeTransferenciaNaoInformado = 0;

        public override void Up()
        {
            // One link row: payment means 6 to bank payment form 10, with no transfer type and no
            // boleto segment; Codigo is the table's identity.
            Insert.IntoTable(_nomeDaTabela).Row(new
            {
                MeioDePagamento = _meioDePagamentoOrdemOP,
                TipoDeTransferencia = _tipoDeTransferenciaNaoInformado,
                SegmentoDoBoleto = _segmentoDoBoletoNaoInformado,
                FormaDePagamentoBanco = _formaDePagamentoBancoOrdemOP
            });
        }

        public override void Down()
        {
            // Delete filters on all four columns, so a link whose transfer type or boleto segment
            // was later changed from 0 is left in place.
            Delete.FromTable(_nomeDaTabela).Row(new {
                MeioDePagamento = _meioDePagamentoOrdemOP,
                TipoDeTransferencia = _tipoDeTransferenciaNaoInformado,
                SegmentoDoBoleto = _segmentoDoBoletoNaoInformado,
                FormaDePagamentoBanco = _formaDePagamentoBancoOrdemOP
            });
        }
    }
}
