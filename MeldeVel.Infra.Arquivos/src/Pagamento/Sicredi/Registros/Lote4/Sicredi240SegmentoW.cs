/*
 * Maps segment W, a 240-column line of complementary information with no movement type or
 * instruction fields. Right after the segment letter, columns 15 and 16 hold
 * IdentificacaoDoTributo, which defaults to 1 and is written as 01. FileHelpers reads and writes
 * the fields in declaration order, and their widths sum to 240.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Registros.Lote4
{
    [FixedLengthRecord()]
    public class Sicredi240SegmentoW
    {
        [FieldFixedLength(3), CampoObrigatorio()]
        public string CodigoDoBanco = "748";
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1), CampoObrigatorio()]
        public string TipoDeRegistro = "3";
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        [FieldFixedLength(1), CampoObrigatorio()]
        public string Segmento = "W";
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int IdentificacaoDoTributo = 1;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string ComplementodeRegistro;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificaUsoDaInformacao;
        /// <summary>
        /// The two free-text blocks of 80 columns take columns 19 to 98 and 99 to 178. They have no
        /// FieldAlign, so they use FileHelpers' default alignment.
        /// </summary>
        [FieldFixedLength(80)]
        public string InformacaoComplementar1;
        [FieldFixedLength(80)]
        public string InformacaoComplementar2;
        [FieldFixedLength(6)]
        public string CodigoDaReceita;
        [FieldFixedLength(2), CampoObrigatorio(), FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;
        /// <summary>
        /// The FGTS identifier, seal and seal digit occupy columns 201 to 227, left-aligned with
        /// spaces.
        /// </summary>
        [FieldFixedLength(16), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificadorDoFgts;
        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string LacreConectividadeSocial;
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoLacre;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Reservado;
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
