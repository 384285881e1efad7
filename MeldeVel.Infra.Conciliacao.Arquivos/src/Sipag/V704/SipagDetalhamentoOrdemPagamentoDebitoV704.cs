/*
 * Reads one detail line of a debit payment order with FileHelpers into 38 string fields in
 * declaration order. It differs from the credit detail record in two places. It has no
 * TipoDeTransacaoDeVenda column, so from DataDaTransacao onward every field sits one column
 * earlier. It also adds ValorCompraComSaque and ReversaoIntercambio before the sequence number.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704
{
    [DelimitedRecord(",")]
    public class SipagDetalhamentoOrdemPagamentoDebitoV704
    {
        public String TipoDeRegistro;
        public String BandeiraDoCartao;
        public String DataDoPagamento;
        public String CodigoDoCliente;
        public String CodigoDaCentralizadoraPagto;
        public String OCDOC;
        public String NroDoResumoDeVenda;
        public String QuantidadeDeROCs;
        public String TipoDePagamento;
        public String TipoDeTransacao;
        public String CodigoDaDescricaoDaTransacao;
        public String DescricaoDaTransacao;
        public String ResumoDePagamento;
        public String CNPJBeneficiarioLockin;
        public String TipoLockin;
        public String TipoDeConta;
        public String StatusDePagamento;
        public String DescricaoTransacaoPagto;
        public String ChargebackComprovanteDeReferencia;
        public String ReferenciaDeVenda;
        public String DataDaTransacao;
        public String HorarioDaCriacaoDaTransacao;
        public String Conta;
        public String DataGeracaoSOC;
        public String DataPagamentoSOC;
        public String NumeroDeControleDoCliente;
        public String NumeroDoCartao;
        public String CodigoDeAutorizacao;
        public String NrDoComprovanteDeVenda;
        public String TipoDoComprovante;
        public String ValorBrutoROC;
        public String ValorTaxaEImpostosROC;
        public String ValorLiquidoROC;
        public String ValorTaxaDeAntecipacaoROC;
        public String ValorLiquidoComAntecipacao;
        /// <summary>
        /// These two debit-only amounts also appear in the debit payment summary, and under
        /// slightly different names in both trailers.
        /// </summary>
        public String ValorCompraComSaque;
        public String ReversaoIntercambio;
        public String NumDeSeqDoRegistro;
    }
}
