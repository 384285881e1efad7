/*
 * Maps one fixed-length line of segment "W" for FileHelpers, in declaration order. The leading
 * block has 16 characters: bank code, lot, record type "3", sequence, the letter "W" and a
 * two-digit tax identifier. It is followed by two flag characters, two 80-character free-text
 * fields, a revenue code, the company registration, a 16-character FGTS identifier, an
 * 11-character seal, fillers and occurrences. The widths total 240.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Registros.Lote4
{
    [FixedLengthRecord]
    public class Tribanco240SegmentoW
    {
        #region Cabeçalho do Arquivo

        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "634";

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

        /// <summary>
        /// Preset to 1 and zero-padded to two characters, so it is written as 01 at positions 15
        /// and 16.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int IdentificacaoDoTributo = 1;

        #endregion Cabeçalho do Arquivo

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementodeRegistro;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificaUsoDaInformacao;

        /// <summary>
        /// Each free-text field takes 80 characters, so together they fill positions 19 to 178 and
        /// account for two thirds of the line.
        /// </summary>
        [FieldFixedLength(80)]
        public string InformacaoComplementar1;

        [FieldFixedLength(80)]
        public string InformacaoComplementar2;

        [FieldFixedLength(6)]
        public string CodigoDaReceita;

        /// <summary>
        /// Two characters wide and zero-padded, so type 2 is written as 02.
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        /// <summary>
        /// Left-aligned with spaces, not zero-padded like the registration number before it.
        /// </summary>
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificadorDoFgts;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LacreConectividadeSocial;

        /// <summary>
        /// The two fillers take positions 228 to 230, which leaves the last 10 characters for the
        /// occurrences.
        /// </summary>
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
