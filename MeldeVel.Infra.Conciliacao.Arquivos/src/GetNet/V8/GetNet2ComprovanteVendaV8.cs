/*
 * Declares the fixed-width layout of one GetNet V8.0 statement record for the FileHelpers reader
 * and writer. Fields are taken in declaration order, each from the next block of characters, and
 * the 24 widths add up to a 400-character line. Reordering or resizing any field shifts every
 * field after it. On read, two fields become DateTime, four become decimal amounts and one becomes
 * an int; the rest stay as text.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V8
{
    /// <summary>
    /// Default exact-length mode, so a line that is not exactly 400 characters fails to read,
    /// unlike the other V8 records, which allow variable length.
    /// </summary>
    [FixedLengthRecord()]
    public class GetNet2ComprovanteVendaV8
    {
        /// <summary>
        /// Occupies position 1. The FieldAlign settings here and below only set padding when a
        /// record is written out: right alignment with '0' left-pads values with zeros.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDaFilial;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRv;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        /// <summary>
        /// Positions 38 to 45 (after 1 + 15 + 9 + 12 characters), parsed as two-digit day,
        /// two-digit month and four-digit year; text that does not match, such as blanks, fails the
        /// read because the field is a non-nullable DateTime.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataTransacao;

        /// <summary>
        /// Kept as text, so the six characters are never checked as a valid time of day.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraTransacao;

        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroCartao;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTransacao;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorSaque;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaEmbarque;

        /// <summary>
        /// The only field parsed to int: two characters such as "03" become 3.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroParcelas;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDaParcela;

        /// <summary>
        /// Same ddMMyyyy rule as DataTransacao, at positions 123 to 130.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAutorizacao;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FormaDeCaptura;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string StatusTransacao;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroPv;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroTerminal;

        /// <summary>
        /// Left-aligned with '0' as fill, so on write a shorter value is padded with zeros on its
        /// right.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Moeda;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OrigemEmissaoCartao;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SinalTransacao;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Bandeira;

        /// <summary>
        /// The last 225 characters, positions 176 to 400; required, since this record marks no
        /// field optional.
        /// </summary>
        [FieldFixedLength(225)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoGetNet;
    }
}
