/*
 * Describes the 240-column Segment W line, which carries complementary information and FGTS data,
 * as a FileHelpers fixed-length record. It shares only the first 14 columns of header with the
 * Segment N classes. Two 80-column free-text blocks follow, then the revenue code, company
 * registration, a tribute identifier defaulting to 1, the FGTS identifier and seal, three filler
 * columns and ten occurrence columns. The fields are laid out in declaration order.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBtg.Cnab240.Registros.Lote4
{
    [FixedLengthRecord]
    public class BtgPag240PixSegmentoW
    {
        #region Campos Comuns do Cabeçalho do Segmento W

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
        /// The sequence number is five zero-padded columns at 9 to 13, and the segment letter W
        /// follows at column 14.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "W";
        #endregion

        /// <summary>
        /// These two single columns at 15 and 16 are left-aligned, so an empty value is written as
        /// a space.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementodeRegistro;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificaUsoDaInformacao;

        /// <summary>
        /// The two information blocks fill columns 17 to 176. They have no FieldAlign, so the
        /// library's default padding applies to them and to the revenue code.
        /// </summary>
        [FieldFixedLength(80)]
        public string InformacaoComplementar1;

        [FieldFixedLength(80)]
        public string InformacaoComplementar2;

        [FieldFixedLength(6)]
        public string CodigoDaReceita;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        [CampoObrigatorio]
        public int TipoDaInscricaoDaEmpresa;

        /// <summary>
        /// The registration is a 14-column string, zero-padded on the left, at columns 185 to 198.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        /// <summary>
        /// The default tribute value of 1 is written as two zero-padded columns, 01.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int IdentificacaoDoTributo = 1;   // Fixo: 1 = FGTS

        /// <summary>
        /// The FGTS identifier (201 to 216) and the seal (217 to 227) are left-aligned and
        /// space-padded.
        /// </summary>
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificadorDoFgts;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LacreConectividadeSocial;

        /// <summary>
        /// The two fillers, one column and two columns, cover 228 to 230, leaving the occurrences
        /// at 231 to 240.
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
