/*
 * Maps segment W of a CNAB 240 file to 240 fixed columns that FileHelpers handles in declaration
 * order. It is a complementary record with two 80-character free-text lines plus revenue, company
 * inscription and FGTS fields.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoTokio.Cnab240.Registros.Lote4
{
    [FixedLengthRecordAttribute]
    public class BancoTokio240SegmentoW
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "456";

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
        /// Defaults to 1 and is written as 01.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int IdentificacaoDoTributo = 1;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementodeRegistro;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificaUsoDaInformacao;

        /// <summary>
        /// Each free-text line is left-aligned and space-padded to 80 characters; longer text does
        /// not fit.
        /// </summary>
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string InformacaoComplementar1;

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string InformacaoComplementar2;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceita;

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;


        /// <summary>
        /// Zero-padded on the left to 14 characters, so a shorter inscription number gains leading
        /// zeros.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificadorDoFgts;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LacreConectividadeSocial;

        /// <summary>
        /// Three filler columns place Ocorrencias at columns 231 to 240.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;


    }
}
