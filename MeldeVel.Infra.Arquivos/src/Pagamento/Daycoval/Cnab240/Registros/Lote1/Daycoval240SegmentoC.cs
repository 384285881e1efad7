/*
 * Describes a 240-column Segment C detail line for FileHelpers that lists the taxes, deductions
 * and additions of a payment. After the 14 opening columns shared with the other segments, it
 * holds twelve decimal amounts of 15 columns each. All twelve are rendered by TwoDecimalsConverter
 * and zero-filled on the left, with only the filler and a due date between the first and the rest.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Daycoval.Cnab240.Registros.Lote1
{
    [FixedLengthRecord]
    public class Daycoval240SegmentoC
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        /// <summary>
        /// Unlike the other segments, the record type here is zero-padded instead of carrying
        /// CampoObrigatorio. With its single column and default of "3", it still writes a 3 in
        /// column 8.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "C";

        /// <summary>
        /// Columns 15-29; this amount sits before the filler and due date rather than with the
        /// other tax amounts.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorCsll;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Columns 38-45 hold the day, month and four-digit year, with no separators.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// Columns 46-60; the eleven amounts from here run back to back through column 210, so
        /// resizing any one of them shifts all that follow.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDocumento;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPis;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorIrrf;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorIss;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorCofins;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimento;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal OutrasDeducoes;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal Mora;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal Juros;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal OutrosAcrescimos;

        /// <summary>
        /// Columns 211-230 are left-aligned with trailing spaces.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroContaCreditada;

        /// <summary>
        /// Columns 231-240 are filler that completes the 240 columns.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
