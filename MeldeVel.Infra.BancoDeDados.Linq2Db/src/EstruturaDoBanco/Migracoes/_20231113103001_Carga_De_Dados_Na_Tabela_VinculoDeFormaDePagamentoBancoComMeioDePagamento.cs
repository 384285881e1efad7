/*
 * Inserts one row into VinculoDeFormaDePagamentoBancoComMeioDePagamento that ties together the
 * four codes held in the constants, and Down deletes the row with exactly those four values. Up
 * and Down share the constants, so both address the same row.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20231113103001, "Carga de Dados na Tabela [VinculoDeFormaDePagamentoBancoComMeioDePagamento]")]
    public class _20231113103001_Carga_De_Dados_Na_Tabela_VinculoDeFormaDePagamentoBancoComMeioDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("VinculoDeFormaDePagamentoBancoComMeioDePagamento");
        const int _meioDePagamentoTransferencia = 2;
        const int _tipoDeTransferenciaCreditoEmConta = 4;
        const int _segmentoDoBoletoNaoDefinido = 0;
        /// <summary>
        /// Code 6 is the code that migration 20231113101001 inserts into
        /// TipoDeFormaDePagamentoBanco, and that migration runs first because its version number is
        /// lower.
        /// </summary>
        const int _formaDePagamentoBancoCreditoMesmaTitularidade = 6;
        public override void Up()
        {
            Insert.IntoTable(_nomeDaTabela).Row(new
            {
                MeioDePagamento = _meioDePagamentoTransferencia,
                TipoDeTransferencia = _tipoDeTransferenciaCreditoEmConta,
                SegmentoDoBoleto = _segmentoDoBoletoNaoDefinido,
                FormaDePagamentoBanco = _formaDePagamentoBancoCreditoMesmaTitularidade
            });
        }

        public override void Down()
        {
            // All four columns form the filter, so a row that differs in any one of them is left
            // in place.
            Delete.FromTable(_nomeDaTabela).Row(new
            {
                MeioDePagamento = _meioDePagamentoTransferencia,
                TipoDeTransferencia = _tipoDeTransferenciaCreditoEmConta,
                SegmentoDoBoleto = _segmentoDoBoletoNaoDefinido,
                FormaDePagamentoBanco = _formaDePagamentoBancoCreditoMesmaTitularidade
            });
        }
    }
}
