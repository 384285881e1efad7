/*
 * Maps one 240-character segment G line with FileHelpers. Fields are read and written in
 * declaration order, each at its fixed width. Numeric codes are right-aligned with leading zeros
 * and text is right-aligned with leading spaces. Dates use ddMMyyyy and amounts go through decimal
 * converters. Reordering or resizing any field shifts every later column.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.Tribanco240.Registros
{
    [FixedLengthRecord]
    public class DdaTribanco240SegmentoG
    {
        //"CodDoBancoNaCompensacao"
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;

        //"Lote"
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;
        /// <summary>
        /// Defaults to "3", the record type shared by the G, H and Y segment layouts, while the
        /// trailers use "5" and "9".
        /// </summary>
        [CampoObrigatorio]
        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]

        public string NumeroDoRegistroNoLote;
        [FieldFixedLength(1)]
        public string CodigoDoSegmento = "G";
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeMovimento;
        /// <summary>
        /// Occupies positions 18 to 61, since 3+4+1+5+1+1+2 = 17 characters precede it.
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeBarras;

        /// <summary>
        /// An int with zero padding, so a value of 2 is written as the single digit 2, and any
        /// value above 9 no longer fits the one position.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoCedente;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoCedente;
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NomeCedente;
        /// <summary>
        /// The ddMMyyyy pattern yields exactly 8 characters, which matches the field width.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;
        /// <summary>
        /// TwoDecimalsConverter, not an alignment attribute, produces the text for these 15
        /// positions.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorNominalTitulo;
        /// <summary>
        /// Uses the five-decimal converter, unlike the two-decimal money fields around it.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(FiveDecimalsConverter))]
        public decimal QuantidadeMoeda;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoMoeda;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NumeroDocumentoCobranca;
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobranca;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobrancaDigito;
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string PracaCobranca;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CarteiraCobranca;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int EspecieTitulo;
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime EmissaoTitulo;
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal JurosDeMora;
        /// <summary>
        /// Nullable, so the first discount code may be absent; discounts two and three continue in
        /// segment H.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int? Codigo1Desconto;
        /// <summary>
        /// Plain text with FileHelpers' default alignment rather than a date converter, so it can
        /// hold any 8 characters instead of needing a valid date.
        /// </summary>
        [FieldFixedLength(8)]
        public string Data1Desconto;
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal Valor1Desconto;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoProtesto;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroDiaProtesto;
        /// <summary>
        /// Like the discount date, the protest deadline is raw text, so an empty value is allowed.
        /// </summary>
        [FieldFixedLength(8)]
        public string DataLimiteProtesto;
        /// <summary>
        /// Final filler at position 240; the widths from 3 through this 1 add up to exactly 240.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;
    }
}
