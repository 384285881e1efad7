/*
 * Maps segment J detail lines, which carry a 44-character barcode, due date, amounts and payment
 * date, to a 240-character FileHelpers record with fields in declaration order. The first five
 * columns repeat the layout shared by every detail record: bank code, batch number, record type 3,
 * sequence number and segment letter J. Three dates and amounts use converters; the currency code
 * is preset to 09.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab240.Lote2
{
    [FixedLengthRecord]
    public class Safra240SegmentoJ
    {
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "422";

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "J";

        [FieldFixedLength(1), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public string InstrucaoParaMovimento;

        /// <summary>
        /// Right-aligned with zeros, so a value shorter than 44 characters gains leading zeros when
        /// written.
        /// </summary>
        [FieldFixedLength(44), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeBarras;

        /// <summary>
        /// No alignment attribute, so the name is left-aligned and padded with spaces.
        /// </summary>
        [FieldFixedLength(30)]
        public string NomeDoFavorecido;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeVencimento;

        /// <summary>
        /// This and the next two amounts take fifteen columns each, converted by
        /// TwoDecimalsConverter and then zero-padded.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoDescontoMaisAbatimento;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoAcrescimo;

        /// <summary>
        /// Parsed with the same day, month, year pattern as the due date, so both must be eight
        /// digits.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeDeMoeda;

        /// <summary>
        /// Preset to two characters, so the zero padding only matters if a caller assigns a single
        /// digit.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaMoeda = "09";

        [FieldFixedLength(20)]
        public string SeuNumero;

        [FieldFixedLength(20)]
        public string NossoNumero;

        /// <summary>
        /// No alignment attribute, so six spaces fill it by default.
        /// </summary>
        [FieldFixedLength(6)]
        public string Brancos6;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
