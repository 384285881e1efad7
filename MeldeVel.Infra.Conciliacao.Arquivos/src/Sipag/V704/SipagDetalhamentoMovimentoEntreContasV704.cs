/*
 * Holds one comma-separated detail line for movements between accounts, read by FileHelpers into
 * 35 string fields in the order they are declared. Nothing is converted while reading, so the
 * ROC's gross, fee, net and anticipation amounts and the transaction's date and time arrive as the
 * file's text.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704
{
    /// <summary>
    /// A line whose column count differs from 35 does not match this class under FileHelpers'
    /// default options, so the field count must stay equal to the layout's.
    /// </summary>
    [DelimitedRecord(",")]
    public class SipagDetalhamentoMovimentoEntreContasV704
    {
        public String TipoDeRegistro;
        public String BandeiraDoCartao;
        public String ProdutoDaBandeira;
        public String DataDoPagamento;
        public String CodigoDoCliente;
        public String CodigoDaCentralizadoraPagto;
        public String NumeroDoResumoDeVenda;
        public String QuantidadeDeROCs;
        public String Conta;
        public String DataGeracaoSOC;
        public String DataPagamentoSOC;
        public String TipoDePagamento;
        public String DescricaoDaTransacao;
        public String TipoDaTransacao;
        public String ResumoDePagamento;
        public String TipoDaTransacaoDePagto;
        public String TipoDaConta;
        public String StatusDoPagamentoDaInvoice;
        public String DataDaTransacao;
        public String HorarioDaTransacao;
        public String ReferenciaDeVenda;
        public String NumeroDeControleDoCliente;
        public String NumeroDaParcelaDoComprovanteDeVendas;
        public String TotalDeParcelas;
        public String NumeroDoCartao;
        public String CodigoDeAutorizacao;
        public String NrDoComprovanteDeVenda;
        public String TipoDoComprovante;
        public String ValorBrutoROC;
        public String ValorTaxaEImpostosROC;
        public String ValorLiquidoROC;
        public String ValorTaxaDeAntecipacaoROC;
        public String ValorLiquidoComAntecipacao;
        public String NumeroDoTerminal;
        public String NumDeSeqDoRegistro;
    }
}
