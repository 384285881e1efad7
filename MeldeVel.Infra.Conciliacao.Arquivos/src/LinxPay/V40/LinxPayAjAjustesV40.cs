/*
 * Maps the adjustment record with FileHelpers, reading 31 fields in declaration order across 405
 * characters. Monetary fields go through Convert2Decimal, DataLancamento is parsed as yyyyMMdd,
 * and every other field, including the transaction and adjustment dates, stays as raw text.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V40
{
    [FixedLengthRecord()]
    public class LinxPayAjAjustesV40
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro; //Numeric 2

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPv; //Numeric 2

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu; //Numeric 2

        /// <summary>
        /// Unlike DataLancamento, kept as raw eight-character text, so a malformed value here does
        /// not fail the read and callers receive the digits unparsed.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDaTransacao; //Data 2

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela; //Numeric 2

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsuDoAjuste; //Numeric 2

        /// <summary>
        /// Also raw text, as is HoraDoAjuste below; only DataLancamento in this record becomes a
        /// DateTime.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDoAjuste; //Data 2

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraDoAjuste; //Hora 2

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeLancamento; //Numeric 2

        /// <summary>
        /// Parsed as yyyyMMdd; text that does not match fails conversion and the whole line is
        /// rejected.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataLancamento; //Data 2

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MeioDeCaptura; //Numeric 2

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeAjuste; //Numeric 2

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoAjuste; //Numeric 2

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoDoAjuste; //Alfanumérico 2

        /// <summary>
        /// Convert2Decimal turns the 11 zero-padded characters into a decimal; how the digits are
        /// scaled is decided in that converter, not here, and the same applies to every monetary
        /// field of this record.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBruto; //Moeda 2

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDoDesconto; //Moeda 2

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido; //Moeda 2

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco; //Numeric 2

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia; //Numeric 2

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Conta; //Alfanumérico 2

        /// <summary>
        /// Nineteen characters kept as text, so leading zeros in the card number are not lost to
        /// numeric conversion.
        /// </summary>
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoCartao; //Numeric 2

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Bandeira; //Numeric 2

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Produto; //Numeric 2

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaAntecipacao; //Moeda 2

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoAntecipacao; //Moeda 2

        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoPedido; //Alfanumérico 2

        /// <summary>
        /// Reservado and Reservado2 only occupy space in the line; their 11 and 69 characters must
        /// stay declared so that TransacaoId starts at zero-based offset 308 and PagamentoId at
        /// 344.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado;

        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado2;

        [FieldFixedLength(36)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TransacaoId;

        [FieldFixedLength(55)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string PagamentoId;

        /// <summary>
        /// The last six characters of the 405, starting at zero-based offset 399.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequenciaRegistro; //Numeric 2
    }
}
