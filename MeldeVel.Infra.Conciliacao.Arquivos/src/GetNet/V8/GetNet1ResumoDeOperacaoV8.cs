/*
 * Maps each operation-summary line of a GetNet V8 file onto fields with FileHelpers, read left to
 * right by the fixed widths in the attributes, for 400 characters in total like the header record.
 * Codes such as Produto, FormaDeCaptura and StatusPagamento stay as raw text for lookup in the
 * TabelasDaGetNet lists. Counts become Int32, two dates become DateTime, and money amounts become
 * decimal through Convert2Decimal.
 */
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V8
{
    /// <summary>
    /// Uses FileHelpers' default fixed-length mode instead of the header's AllowVariableLength; the
    /// trailing UsoGetNet field is still marked optional.
    /// </summary>
    [FixedLengthRecord()]
    public class GetNet1ResumoDeOperacaoV8
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDaFilial;
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Produto;
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string FormaDeCaptura;
        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoRv;
        /// <summary>
        /// DataRv and DataDoPagamento are parsed as "ddMMyyyy", while DataOriginalRv further down
        /// stays an eight-character string and is not converted.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataRv;
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;
        /// <summary>
        /// The accepted and rejected counts are nine zero-padded digits read as Int32; the largest
        /// value, 999999999, is below Int32's maximum of 2147483647, so it always fits.
        /// </summary>
        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public Int32 NumeroCvsAceitos;
        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public Int32 NumeroCvsRejeitados;
        /// <summary>
        /// Each amount is twelve zero-padded characters handed to Convert2Decimal, and that
        /// converter decides how the digits become a decimal.
        /// </summary>
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBruto;
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido;
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTarifa;
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaDesconto;
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorCredito;
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorRejeicao;
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorEncargos;
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string StatusPagamento;
        /// <summary>
        /// NumeroParcelaRv stays a two-character string, while QuantidadeParcelaRv next to it is
        /// parsed to Int32, so comparing the installment number with the count needs a conversion
        /// first.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string NumeroParcelaRv;
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public Int32 QuantidadeParcelaRv;
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoPv;
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroOrdemAntecipacao;
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataOriginalRv;
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal CustoOperacao;
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoRvAntecipacao;
        [FieldFixedLength(18), FieldAlign(AlignMode.Right, '0')]
        public string NumeroControleCobranca;
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoAluguelEServico;
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string IdCompensacao;
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Moeda;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificadorBaixaCobrancaServico;
        /// <summary>
        /// Kept as one raw character; this class does not combine it with any of the decimal
        /// amounts.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string SinalTransacaoOuAjuste;
        [FieldFixedLength(114), FieldAlign(AlignMode.Left, ' '), FieldOptional()]
        public string UsoGetNet;
    }

}
