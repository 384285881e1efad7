/*
 * Maps one fixed-length detail line of segment "J" for FileHelpers, laid out in declaration order.
 * The first 17 characters hold the bank code, lot, record type "3", sequence number, segment
 * letter, movement type and instruction. The other 223 describe the payable item: currency code,
 * barcode, payee name, due and payment dates, the amounts of the item, discounts, additions and
 * payment, and the reference numbers. Amounts go through TwoDecimalsConverter, and dates use an
 * eight-digit day-month-year pattern.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Registros.Lote2
{
    [FixedLengthRecord]
    public class Tribanco240SegmentoJ
    {
        #region Cabeçalho do Arquivo

        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "634";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Gives each detail line its position within the lot, zero-padded to 5 digits, so the
        /// third line is written as 00003.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "J";


        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeMovimento;

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string InstrucaoParaMovimento;


        #endregion Cabeçalho do Arquivo

        /// <summary>
        /// Right-aligned with zeros; the preset value already fills both positions, 18 and 19.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaMoeda = "09";

        /// <summary>
        /// Right-aligned and zero-padded to 44 characters, so a shorter code gets leading zeros
        /// rather than trailing blanks.
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeBarras;

        /// <summary>
        /// With no FieldAlign, FileHelpers uses its default left alignment padded with spaces.
        /// </summary>
        [FieldFixedLength(30)]
        public string NomeDoFavorecido;

        /// <summary>
        /// Uses the ddMMyyyy pattern: two digits for the day, then the month, then a four-digit
        /// year, with no separators, which fills exactly 8 characters.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeVencimento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoDescontoMaisAbatimento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoAcrescimo;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        /// <summary>
        /// A string that is right-aligned with zeros, so it is not converted the way the decimal
        /// amount columns are.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeDeMoeda;

        [FieldFixedLength(20)]
        public string SeuNumero;

        [FieldFixedLength(20)]
        public string NossoNumero;

        [FieldFixedLength(6)]
        public string Brancos6;
        
        /// <summary>
        /// Characters 231 to 240, the end of the line.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
