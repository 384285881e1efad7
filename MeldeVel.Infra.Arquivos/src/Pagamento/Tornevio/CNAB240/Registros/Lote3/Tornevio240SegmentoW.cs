/*
 * Holds segment W, a 240-character complement line with two 80-character free-text blocks plus
 * tribute, revenue, company-registration and FGTS identifiers. There are no dates or decimals, so
 * every value passes through in declaration order as text or as a zero-padded integer.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240.Registros.Lote3
{
    /// <summary>
    /// Default exact-length mode: a line being read must be exactly the 240 characters that these
    /// widths add up to.
    /// </summary>
    [FixedLengthRecord]
    public class Tornevio240SegmentoW
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "756";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "W";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ComplementodeRegistro;

        /// <summary>
        /// Left-aligned with '0', so padding lands on the right and an empty value is written as
        /// "0".
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, '0')]
        public string IdentificaUsoDaInformacao;

        [FieldFixedLength(80)]
        public string InformacaoComplementar1;

        [FieldFixedLength(80)]
        public string InformacaoComplementar2;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoDoTributo;

        [FieldFixedLength(6)]
        public string CodigoDaReceita;

        /// <summary>
        /// Two zero-padded digits, so type 1 is written as "01".
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificadorDoFgts;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LacreConectividadeSocial;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
