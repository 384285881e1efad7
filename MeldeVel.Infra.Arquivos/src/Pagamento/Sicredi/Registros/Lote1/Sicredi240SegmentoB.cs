/*
 * Maps one 240-column fixed-width segment B line to fields, which FileHelpers reads and writes in
 * declaration order using each field's width and alignment. The bank code, record type and segment
 * letter start with constant defaults; the caller sets the lot and sequence numbers, payee data,
 * due date and amounts.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Registros.Lote1
{
    /// <summary>
    /// Address variant of segment B; declaration order sets the columns, and the widths add up to
    /// 240.
    /// </summary>
    [FixedLengthRecord]
    public class Sicredi240SegmentoB
    {
        /// <summary>
        /// The default "748" exactly fills the three columns.
        /// </summary>
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "748";

        /// <summary>
        /// The int is written as text and zero-filled on the left, so lot 1 becomes "0001".
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Zero-filled to five digits, so record 12 becomes "00012".
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "B";

        /// <summary>
        /// Space-filled, so a field left unset produces three blanks.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Single digit, so only codes 0 to 9 fit in this column.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio]
        public int TipoDaInscricaoDoFavorecido;

        /// <summary>
        /// Held as a string but zero-filled on the left, so an 11-digit number gains three leading
        /// zeros to reach 14.
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumerodaInscricaoDoFavorecido;

        /// <summary>
        /// No FieldAlign is given, so FileHelpers' default alignment and space fill apply.
        /// </summary>
        [FieldFixedLength(30)]
        public string EnderecoDoFavorecido;

        /// <summary>
        /// A string padded like a number: "12" becomes "00012".
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoFavorecido;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoDoFavorecido;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string BairroDoFavorecido;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string CidadeDoFavorecido;

        /// <summary>
        /// Zero-filled to eight characters.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string CepDoFavorecido;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string EstadoDoFavorecido;

        /// <summary>
        /// Left-aligned with zero fill, so a shorter value is padded with zeros on its right.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Left, '0')]
        public string DataDoVencimento;

        /// <summary>
        /// The five amount fields share one layout: 15 columns each, zero-padded on the left,
        /// converted through TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoDocumento;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDeAbatimento;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoDesconto;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDeMora;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDeMulta;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string NrDocumentoDoFavorecido;

        /// <summary>
        /// Zero fill means an empty value is written as "0".
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string AvisoAoFavorecido;

        /// <summary>
        /// Right-aligned with space fill, unlike the zero-filled numeric fields.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, ' ')]
        public string CodigoUgCentraliuzadora;

        /// <summary>
        /// Last field, ending the record at column 240.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
