/*
 * Maps a 240-character segment W detail line for FileHelpers, with fields in declaration order.
 * After the common fourteen-column prefix come two 80-column free-text fields, a revenue code, a
 * registration, a tributo identifier and two identifier fields. Filler and a ten-column
 * Ocorrencias field complete the line.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240.Registros.Lote4
{
    [FixedLengthRecord]
    public class BradescoPag240PixSegmentoW
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "237";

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
        /// The padding character is '1', so an empty value is written as 1 at column 15.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, '1')]
        public string ComplementodeRegistro;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificaUsoDaInformacao;

        /// <summary>
        /// No FieldAlign, so the default left alignment pads with spaces to 80 columns; the same
        /// applies to the second field.
        /// </summary>
        [FieldFixedLength(80)]
        public string InformacaoComplementar1;

        [FieldFixedLength(80)]
        public string InformacaoComplementar2;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceita;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDaInscricaoDaEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        /// <summary>
        /// Defaults to 1, which is written as 01 at columns 199 to 200.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int IdentificacaoDoTributo = 1;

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

        /// <summary>
        /// Last ten columns, 231 to 240, which close the 240-character line.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
