/*
 * Maps one 240-column Sicredi payment detail line, segment J, onto public fields that FileHelpers
 * reads and writes in declaration order. Each field takes the width set by FieldFixedLength, and
 * the widths add up to exactly 240. Changing a width or reordering fields therefore shifts every
 * later column. Numeric and code fields are right-aligned and zero-padded, and dates use day,
 * month and four-digit year.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Registros.Lote2
{
    [FixedLengthRecord()]
    public class Sicredi240SegmentoJ
    {
        /// <summary>
        /// Columns 1 to 3 default to 748, as in every detail class here. The lote number follows in
        /// columns 4 to 7, so lote 1 is written as 0001.
        /// </summary>
        [FieldFixedLength(3), CampoObrigatorio()]
        public string CodigoDoBanco = "748";
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1), CampoObrigatorio()]
        public string TipoDeRegistro = "3";
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        [FieldFixedLength(1), CampoObrigatorio()]
        public string Segmento = "J";
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeMovimento;
        [FieldFixedLength(2), CampoObrigatorio()]
        [FieldAlign(AlignMode.Right, '0')]
        public string InstrucaoParaMovimento;
        /// <summary>
        /// The barcode fills columns 18 to 61. A shorter value is padded on the left with zeros,
        /// not spaces.
        /// </summary>
        [FieldFixedLength(44), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeBarras;
        [FieldFixedLength(30)]
        public string NomeDoFavorecido;
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeVencimento;
        /// <summary>
        /// The three amounts take columns 100 to 144, fifteen each. They are right-aligned and
        /// zero-padded after TwoDecimalsConverter turns them into text.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(Conversores.TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;
        [FieldFixedLength(15), FieldConverter(typeof(Conversores.TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoDescontoMaisAbatimento;
        [FieldFixedLength(15), FieldConverter(typeof(Conversores.TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoAcrescimo;
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;
        [FieldFixedLength(15), FieldConverter(typeof(Conversores.TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeDeMoeda;
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;
        [FieldFixedLength(20)]
        public string NossoNumero;
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaMoeda = "09";
        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
