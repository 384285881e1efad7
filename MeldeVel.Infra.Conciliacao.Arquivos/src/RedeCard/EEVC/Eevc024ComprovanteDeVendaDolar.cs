/*
 * Maps one fixed-width 024 line of the EEVC file onto public fields that FileHelpers fills in
 * declaration order, each field taking exactly its FieldFixedLength characters. The widths add up
 * to 168 characters, and only the last field, Bandeira, is FieldOptional. Amounts go through
 * Convert2Decimal and the two dates through the ddMMyyyy pattern. Codes and identifiers stay
 * strings, so their leading zeros survive.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVC
{
    /// <summary>
    /// Fields are cut purely by position, so resizing or reordering any one of them shifts every
    /// field after it.
    /// </summary>
    [FixedLengthRecord]
    public class Eevc024ComprovanteDeVendaDolar
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPv;

        /// <summary>
        /// Parsed as int, so the leading zeros are dropped and non-numeric text makes the read
        /// fail.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroDoRvRo;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoCv;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDaVenda;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorGorjeta;

        /// <summary>
        /// Left-aligned with spaces, unlike the zero-padded numeric fields, so a shorter value is
        /// padded at the end when the record is written.
        /// </summary>
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoCartao;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string StatusCvMotivoRejeicao;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal CotacaoDoDolar;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataCotacaoDolar;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoCvNsu;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeReferencia;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDoDesconto;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NrAutorizacao;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraDaTransacao;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoTerminal;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeCaptura;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SiglaPais;

        /// <summary>
        /// Optional, so a 167-character line that stops after SiglaPais still reads.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, '0')]
        [FieldOptional]
        public string Bandeira;
    }
}
