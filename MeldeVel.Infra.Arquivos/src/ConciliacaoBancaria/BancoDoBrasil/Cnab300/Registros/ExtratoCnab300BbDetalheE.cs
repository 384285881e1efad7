/*
 * Declares a fixed-width record of 272 characters for an investment-fund detail line, read and
 * written with FileHelpers. Each public field takes the next block of characters in declaration
 * order, so the order and widths below define the layout and any width change shifts every later
 * field. Dates are parsed in ddMMyyyy form, amounts go through Convert2Decimal or Convert6Decimal,
 * and the Brancos fields only fill filler positions.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoDoBrasil.Cnab300.Registros
{
    [FileHelpers.FixedLengthRecord()]
    public class ExtratoCnab300BbDetalheE
    {
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroAplicacao;

        /// <summary>
        /// Kept as text rather than a DateTime, so an empty or zero-filled value does not fail
        /// parsing here.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataAplicacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Unlike DataAplicacao this is parsed by FileHelpers as day, month and four-digit year
        /// with no separators, so text that does not form such a date makes the line fail to read.
        /// </summary>
        [FieldFixedLength(8)]
        [FileHelpers.FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataConversaoDeCotas;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeDiasCorridos;

        /// <summary>
        /// Fifteen characters, zero-filled on the left when written; the same width and converter
        /// are used for every money value in this record.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorAplicacaoInicial;

        /// <summary>
        /// Share quantities are 11 characters wide and use Convert6Decimal, unlike the 15-character
        /// money fields.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(Convert6Decimal))]
        public decimal QuantidadeCotasDataAplicacao;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorSaldoBrutoAtual;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(Convert6Decimal))]
        public decimal QuantidadeDeCotasAtual;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorIof;

        /// <summary>
        /// Kept as text, while the IR rate in PercentualAliquaIr is converted to a decimal with
        /// Convert2Decimal.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PercentualAliquaIof;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(8)]
        [FileHelpers.FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataIsencaoIof;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorPrevistoIr;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(Convert2Decimal))]
        public decimal PercentualAliquaIr;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorSaldoLiquido;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorRendimentoBruto;

        /// <summary>
        /// Each sign field sits right after the value it goes with and is kept as text; the decimal
        /// before it is read without a sign.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SinalValorRendimentoBruto;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(Convert2Decimal))]
        public decimal PercentualRendimentoBruto;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SinalPercentualRendimentoBruto;

        /// <summary>
        /// 79 filler characters bring the record up to its final two positions.
        /// </summary>
        [FieldFixedLength(79)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        /// <summary>
        /// The initializer only sets the value of new instances; when a line is read, its last two
        /// characters replace it.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

    }
}
