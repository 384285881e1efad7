/*
 * Maps one detail line of a Pago V1.07 file for FileHelpers, read field by field in declaration
 * order. The widths add up to 350 characters, the same as the header, and AllowVariableLength
 * still accepts lines of other lengths. Money fields are 10-character columns turned into decimal
 * by Convert2Decimal, dates use yyyyMMdd, and codes stay strings except TipoVenda, NumeroParcelas
 * and TipoAjuste, which parse to int. Bandeira, MeioDeCaptura and TipoAjuste line up with the
 * brand, capture-type and adjustment-type codes of TabelasDaPago.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Pago.V107
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class Pago1TransacaoV107
    {
        /// <summary>
        /// Occupies the first character of the line, the same position as TipoDeRegistro in the
        /// header and trailer records.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeTransacao;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CnpjCliente;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataTransacao;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraTransacao;

        /// <summary>
        /// Parsed as int, and PagoTipoVenda107 names the values 0, 1 and 3. A non-digit character
        /// here makes the int conversion fail.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoVenda;

        /// <summary>
        /// Two characters wide, enough for two-digit brand codes such as "12" and "16". When
        /// written, FieldAlign pads a one-digit code like "1" to "01".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Bandeira;

        /// <summary>
        /// Transaction-level amounts. The installment fields further down repeat gross, admin fee,
        /// advance fee and net per installment.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTransacao;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaAdmin;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaAntecipacao;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido;

        /// <summary>
        /// Installment count as int and installment number as a string, each 2 characters, so two
        /// digits hold at most 99.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroParcelas;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoParcela;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaAdmParcela;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaAntecipacaoParcela;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoParcela;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeLancamento;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdTransacaoOriginal;

        /// <summary>
        /// Single-digit int whose codes in TabelasDaPago are "1" and "2".
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoAjuste;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDoIof;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDePagamentoOriginal;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroOrdemAntecipacao;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroTerminal;

        /// <summary>
        /// One character, the width of the capture-type codes "1" and "2" in TabelasDaPago.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MeioDeCaptura;

        [FieldFixedLength(36)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdTransacaoEcomerce;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdTransacaoEcomerceCliente;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRetornoEComerce;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CnpjPrincipal;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string  DocumentoVinculado;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CnpjParcceiro;

        /// <summary>
        /// Padding that brings the record to its 350-character total.
        /// </summary>
        [FieldFixedLength(39)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
    }
}
