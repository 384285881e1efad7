/*
 * Lays out one Segment J detail line of the Lote2 batch as 240 fixed positions for FileHelpers,
 * with the record type and segment letter preset to 3 and J. Amounts go through
 * TwoDecimalsConverter into 15 zero-filled positions. Dates go through the built-in date converter
 * with the ddMMyyyy pattern, so each takes exactly eight characters. The J52 record class shares
 * the same first 14 positions, including the segment letter.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil.Cnab240.Registros.Lote2
{
    [FixedLengthRecord]
    public class BancoMercantil240SegmentoJ
    {
        #region BLOCO 1
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Five zero-filled digits, so record 12 of the batch becomes 00012.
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

        /// <summary>
        /// Positions 16-17. The J52 record puts its constant 52 in this same spot.
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string InstrucaoParaMovimento;

        /// <summary>
        /// Positions 18-61. A shorter value is zero-filled on the left, whereas the Segment O
        /// barcode is space-filled on the right.
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeBarras;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoFavorecido;

        /// <summary>
        /// DateTime cannot be null, so an unset date still holds the type's default value and is
        /// written in the same ddMMyyyy form.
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
        /// Kept as a string, so no decimal conversion applies and the text is only zero-filled on
        /// the left.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeDeMoeda;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;

        /// <summary>
        /// Preset to 09, which already fills both positions.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaMoeda = "09";

        /// <summary>
        /// Positions 225-230, with no FieldAlign, leaving the last ten positions for the return
        /// field.
        /// </summary>
        [FieldFixedLength(6)]
        public string Brancos6;
        #endregion
        #region BLOCO 4
        /// <summary>
        /// Positions 231-240, the same span the batch headers use for return occurrences.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;

        #endregion
    }
}
