/*
 * Maps one 240-column segment N line for the simplified-regime federal slip to and from fields for
 * FileHelpers. FileHelpers lays fields out in declaration order, so each field's starting column
 * is the sum of the widths before it; resizing, inserting or reordering a field shifts every later
 * column.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros.Lote4
{
    /// <summary>
    /// Segment N for the simplified-regime federal slip. Its widths sum to 240.
    /// </summary>
    [FixedLengthRecord()]
    public class Febraban240SegmentoN3DarfSimples
    {
        #region Campos Arquivo CNAB240
        /// <summary>
        /// Columns 1-3; the bank code always takes exactly three characters.
        /// </summary>
        [FieldFixedLength(3), CampoObrigatorio()]
        public string CodigoDoBanco;

        /// <summary>
        /// Columns 4-7, right-aligned with zeros, so lot 1 is written as "0001".
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        /// <summary>
        /// Column 8. Preset to "3" in every new instance, so a writer need not set it.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio()]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Columns 9-13; a value above 99999 would not fit the five columns.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        /// <summary>
        /// Column 14. Preset to "N" in every new instance.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio()]
        public string Segmento = "N";

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio()]
        public int TipoDeMovimento;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio()]
        public int CodigoDeInstrucaoParaMovimento;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocAtribuidoPelaEmpresa;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroaDocAtribuidoPeloBanco;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string Contribuinte;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoPagamento;

        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceita;

        [FieldFixedLength(2), CampoObrigatorio(), FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;

        /// <summary>
        /// Columns 119-132. Kept as a string and padded with zeros on the left, so "123" becomes
        /// "00000000000123".
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        /// <summary>
        /// Columns 133-134. Unlike the other N segments, this field is not marked as mandatory.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int Tributo;

        /// <summary>
        /// Columns 135-142, a full ddMMyyyy date, so 31 January 2024 becomes "31012024".
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime PeriodoDeApuracao;

        /// <summary>
        /// Columns 143-157 hold the gross revenue, right-aligned and zero-padded.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ReceitaBruta;

        /// <summary>
        /// Columns 158-164. Only seven columns, so this field has much less room than the
        /// fifteen-column amounts.
        /// </summary>
        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal PercencualReceitaBruta;

        /// <summary>
        /// Columns 165-179; the three amounts below each take fifteen columns.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPrincipal;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMulta;

        /// <summary>
        /// Columns 195-209. The last amount before the filler.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDeJuros;

        /// <summary>
        /// Columns 210-230. Filler before the ten columns of return codes.
        /// </summary>
        [FieldFixedLength(21), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Columns 231-240, the last ten columns of the line.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
        #endregion
    }
}
