/*
 * A plain data holder with no behaviour: readers set whichever fields their statement provides and
 * leave the rest at the type defaults. Unset DateTime fields stay DateTime.MinValue, decimals and
 * ints stay zero and strings stay null, so the field alone can't tell an unset value from a real
 * zero. Installments hang off each transaction in Parcelas, each with its own due date, status and
 * card data.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao
{
    /// <summary>
    /// One movement read from an acquirer's statement (a sale, a payment, an adjustment...), as
    /// the readers fill it and the import job stores it.
    /// </summary>
    public class TransacaoDeCartao
    {
        public string AgenciaCredito { get; set; }
        public string BancoCredito { get; set; }
        /// <summary>
        /// Bandeira, Produto, TipoDeCaptura and TipoDeTransacao are strings, the same type as the
        /// Codigo of the operator code tables.
        /// </summary>
        public string Bandeira { get; set; }
        public string ContaCredito { get; set; }
        public decimal CotacaoDoDolar { get; set; }
        public string DataCarta { get; set; }
        public DateTime DataCotacaoDoDolar { get; set; }
        public DateTime DataDebitoCredito { get; set; }
        public DateTime DataProcessamento { get; set; }
        public DateTime DataRvRo { get; set; }
        /// <summary>
        /// The date and the time of the transaction are kept apart; HoraDaTransacaoCv is text and
        /// is not part of this DateTime.
        /// </summary>
        public DateTime DataTransacaoCv { get; set; }
        public DateTime DataVencimento { get; set; }
        public string DescricaoMotivoAjuste { get; set; }
        public string HoraDaTransacaoCv { get; set; }
        /// <summary>
        /// If a reader doesn't set this enum field, it holds the member whose value is zero.
        /// </summary>
        public TipoAgrupadorNaBaixaEnum IdentificadoNaBaixaPor { get; set; }
        public string MeioDeComprensacao { get; set; }
        public string MotivoAjuste { get; set; }
        public string MotivoCancelamento { get; set; }
        public string MotivoRejeicao { get; set; }
        public string NaturezaDoMovimento { get; set; }
        public string NumeroAutorizacao { get; set; }
        public string NumeroCarta { get; set; }
        public string NumeroCv { get; set; }
        public string NumeroDaParacelaRv { get; set; }
        /// <summary>
        /// Zero when the reader sets no count; Parcelas is filled separately, so its length is a
        /// separate value.
        /// </summary>
        public int NumeroDeParcelas { get; set; }
        public string NumeroDoBilhete1 { get; set; }
        public string NumeroDoBilhete2 { get; set; }
        public string NumeroDoBilhete3 { get; set; }
        public string NumeroDoBilhete4 { get; set; }
        public string NumeroDoCartao { get; set; }
        public string NumeroDoProcesso { get; set; }
        public string NumeroDoProcessoRetencao { get; set; }
        public string NumeroDoPvAjustado { get; set; }
        public string NumeroDoTerminalCv { get; set; }
        public string NumeroDocNsu { get; set; }
        public string NumeroFilial { get; set; }
        public string NumeroOrdemDebitoCredito { get; set; }
        public string NumeroPedido { get; set; }
        public string NumeroRvAjustado { get; set; }
        public int NumeroRvRo { get; set; }
        public string Operadora { get; set; }
        public string PaisDoCartao { get; set; }
        /// <summary>
        /// Starts as an empty list so readers can add installments without a null check; assigning
        /// null through the setter removes that guarantee.
        /// </summary>
        public List<TransacaoDeCartaoParcela> Parcelas { get; set; } = new List<TransacaoDeCartaoParcela>();
        public decimal PercentualTaxaDeDesconto { get; set; }
        public string Produto { get; set; }
        public string Projeto { get; set; }
        public string ResumoId { get; set; }
        public string StatusTransacao { get; set; }
        public string Tid { get; set; }
        public string TipoDeAjuste { get; set; }
        public string TipoDeCaptura { get; set; }
        /// <summary>
        /// TipoDeConciliacao and TipoDeOperacao are enums, unlike the string codes above.
        /// </summary>
        public TipoDeConciliacao TipoDeConciliacao { get; set; }
        public TipoDeOperacao TipoDeOperacao { get; set; }
        public string TipoDeTransacao { get; set; }
        public string TransacaoId { get; set; }
        public decimal ValorAjuste { get; set; }
        public decimal ValorBrutoRvOriginal { get; set; }
        public decimal ValorCancelamento { get; set; }
        public decimal ValorGorjeta { get; set; }
        public decimal ValorLiquido { get; set; }
        public decimal ValorLiquidoDemaisParcelas { get; set; }
        public decimal ValorLiquidoParcela1 { get; set; }
        public decimal ValorPedente { get; set; }
        public decimal ValorTaxaDeAntecipacao { get; set; }
        public decimal ValorTaxaDeDesconto { get; set; }
        public decimal ValorTaxaEmbarque { get; set; }
        public decimal ValorVenda { get; set; }
    }

    /// <summary>One installment of a card transaction.</summary>
    public class TransacaoDeCartaoParcela
    {
        /// <summary>
        /// Kept as text, unlike NumeroDeParcelas on the transaction, which is an int.
        /// </summary>
        public string NumeroParcela { get; set; }
        public decimal ValorParcela { get; set; }
        /// <summary>
        /// DateTime.MinValue when the reader sets no due date.
        /// </summary>
        public DateTime DataVencimento { get; set; }
        /// <summary>
        /// A string code, the same type as the Codigo of the credit-status table.
        /// </summary>
        public string StatusCredito { get; set; }
        public string NumeroAutorizacao { get; set; }
        public string NumeroCartao { get; set; }
    }
}
