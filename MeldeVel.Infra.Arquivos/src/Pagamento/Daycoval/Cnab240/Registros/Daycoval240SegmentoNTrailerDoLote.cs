/*
 * Maps the batch trailer record (type "5"), which carries a record count and four amount totals,
 * to and from text with FileHelpers in field declaration order. The widths total 240: bank (3),
 * batch (4), type (1), 9 blanks, record count (6), four 14-column amounts, 151 blanks and 10
 * return-occurrence columns. The four amounts go through TwoDecimalsConverter and are
 * right-aligned and zero-filled. CodigoDoLote is an int zero-padded to four digits, so batch 1
 * becomes "0001".
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Daycoval.Cnab240.Registros
{
    /// <summary>
    /// ExactLength rejects any line on read that is not exactly 240 characters, the sum of the
    /// widths below, so a change to one width must be balanced elsewhere to keep the later columns
    /// in place.
    /// </summary>
    [FixedLengthRecord(FileHelpers.FixedMode.ExactLength)]
    public class Daycoval240SegmentoNTrailerDoLote
    {


        /// <summary>
        /// Obrigatório
        /// Numérico - Fixo 03
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;

        /// <summary>
        /// Obrigatório
        /// Numérico
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        /// <summary>
        /// Obrigatório
        /// Numérico
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "5";

        /// <summary>
        /// Obrigatório
        /// Branco
        /// </summary>
        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Obrigatório
        /// Numérico
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public int TotalDaQuantidadeDeRegistrosDoLote;

        /// <summary>
        /// Obrigatório
        /// Numérico
        /// </summary>
        [FieldFixedLength(14), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal TotalValorPrincipail;

        /// <summary>
        /// Obrigatório
        /// Numérico
        /// </summary>
        [FieldFixedLength(14), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal TotalValorOutrasEnditades;

        /// <summary>
        /// Obrigatório
        /// Numérico
        /// </summary>
        [FieldFixedLength(14), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal TotalValorAtualizacaoMonetario;


        /// <summary>
        /// Obrigatório
        /// Numérico
        /// </summary>
        [FieldFixedLength(14), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal TotalValorPagamento;

        /// <summary>
        /// Opcional
        /// Brancos
        /// </summary>
        [FieldFixedLength(151), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// These are the last 10 columns (231 to 240), and with no FieldAlign this field takes the
        /// FileHelpers default alignment and padding.
        /// </summary>
        [FieldFixedLength(10)]
        public string Ocorrencias;
    }
}
