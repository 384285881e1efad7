/*
 * Holds one flat, logic-free row that combines card movement data with the contracted rate,
 * commission, fixed fee and term values, so a commission and fee analysis can read everything from
 * a single object. Every member is an auto-property, and no value is computed or checked here.
 */
using System;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao
{
    /// <summary>
    /// Flat row for commission and fee analysis. The region holds the card movement fields, and the
    /// two extra fields follow it.
    /// </summary>
    public class AnaliseComissaoTarifa
    {
        #region MovimentoDeCartao

        /// <summary>
        /// Integer codes default to 0 when a row is built without them, so 0 cannot be told apart
        /// from a missing code.
        /// </summary>
        public int CodigoMovimento { get; set; }

        public int TipoDeMovimento { get; set; }

        public int QuantidadeDeParcela { get; set; }

        /// <summary>
        /// Parcela is text while QuantidadeDeParcela is an int, so the installment label is kept as
        /// given and never parsed here.
        /// </summary>
        public string Parcela { get; set; }

        public int Status { get; set; }

        public string ConsolidadorCodigo { get; set; }

        public string Operadora { get; set; }

        public int ContratoCodigo { get; set; }

        /// <summary>
        /// DataDaVenda and the other non-nullable dates read DateTime.MinValue when never set,
        /// unlike DataDeVencimento and DataDebitoCredito, which stay null.
        /// </summary>
        public DateTime DataDaVenda { get; set; }

        public int FilialCodigo { get; set; }

        public string Produto { get; set; }

        /// <summary>
        /// Amounts and rates use decimal, so sums and differences of values avoid binary
        /// floating-point rounding.
        /// </summary>
        public decimal ValorDaVenda { get; set; }

        public decimal ValorComprovante { get; set; }

        public decimal ValorLiquidoVenda { get; set; }

        public decimal ValorParcelaLiquida { get; set; }

        public decimal TaxaAdquirente { get; set; }

        public decimal DiferencaTaxaContratada { get; set; }

        public decimal ValorTaxaContratada { get; set; }

        public decimal PercentualTaxaAdministracao { get; set; }

        public decimal ValorDiferencaParcelaSimulada { get; set; }

        public decimal ValorDaParcelaSimulada { get; set; }

        public decimal ValorDaParcela { get; set; }

        public decimal ValorDiferencaLiquidaSimulada { get; set; }

        public decimal ValorLiquidoAReceberSimulado { get; set; }

        public decimal TaxaDeAntecipacao { get; set; }

        public decimal ValorDoAjuste { get; set; }

        public decimal PercentualTaxaContratada { get; set; }

        public string NumeroDoPvFilial { get; set; }

        public string NumeroDoPvAjustado { get; set; }

        /// <summary>
        /// NumeroDoResumo is an int while NumeroResumoAjustado is a string, so comparing them needs
        /// a conversion.
        /// </summary>
        public int NumeroDoResumo { get; set; }

        public string NumeroResumoAjustado { get; set; }

        public DateTime DataDoResumo { get; set; }

        public DateTime DataDoProcessamento { get; set; }

        public DateTime DataDaTransacao { get; set; }

        public string NumeroDoComprovante { get; set; }

        public string NumeroDaAutorizacao { get; set; }

        public string NumeroDoCartao { get; set; }

        /// <summary>
        /// Due and debit/credit dates are nullable, so a missing date stays null instead of
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? DataDeVencimento { get; set; }

        public DateTime? DataDebitoCredito { get; set; }

        public string StatusDoCredito { get; set; }

        public string Banco { get; set; }

        public string Agencia { get; set; }

        public string ContaCorrente { get; set; }

        public string NumeroOrdemDebitoCredito { get; set; }

        public string MotivoAjuste { get; set; }

        public string Natureza { get; set; }

        public string TipoDeAjuste { get; set; }

        public string TipoDeCaptura { get; set; }

        public string Bandeira { get; set; }

        public string NumeroDoProcesso { get; set; }

        public string NumeroDaCarta { get; set; }

        /// <summary>
        /// DataDaCarta is kept as text, unlike the other dates.
        /// </summary>
        public string DataDaCarta { get; set; }

        public string TipoDeTransacao { get; set; }

        public string NumeroTid { get; set; }

        public string NumeroDoPedido { get; set; }

        /// <summary>
        /// ValorCancelado reads 0 when no cancellation amount is set.
        /// </summary>
        public decimal ValorCancelado { get; set; }

        public string NumeroSerieTerminal { get; set; }

        public string ObservacaoMovimento { get; set; }

        public string Log { get; set; }

        #endregion MovimentoDeCartao

        /// <summary>
        /// Percent difference to the contracted rate, next to the amount difference
        /// DiferencaTaxaContratada.
        /// </summary>
        public decimal DiferencaPercentualTaxaContratada { get; set; }

        /// <summary>
        /// NumeroDaParcela is a string kept apart from Parcela inside the region.
        /// </summary>
        public string NumeroDaParcela { get; set; }
        /// <summary>
        /// These four fields sit outside the region with the two above; the int and decimal ones
        /// each read 0 when unset, so a missing commission, fee or term looks like a real zero.
        /// </summary>
        public int ProdutoDoContratoId { get; set; }
        public decimal Comissao { get; set; }
        public decimal TarifaFixa { get; set; }
        public int PrazoDias { get; set; }
    }
}
