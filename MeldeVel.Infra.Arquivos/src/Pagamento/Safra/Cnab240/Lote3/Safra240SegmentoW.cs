/*
 * Describes one 240-column detail line of type 3, segment W. Most of the line is two 80-column
 * free-text blocks, followed by a revenue code, company registration and two identifier fields.
 * The bank code, record type, segment letter and IdentificacaoDoTributo are preset; the remaining
 * fields are set by the caller.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab240.Lote3
{
    [FixedLengthRecord()]
    public class Safra240SegmentoW
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "422";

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
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementodeRegistro;

        /// <summary>
        /// The default 1 is written as 01 in columns 16 to 17.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int IdentificacaoDoTributo = 1;

        /// <summary>
        /// Aligned left but padded with '0', so an empty value is written as 0 rather than a blank.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, '0')]
        public string IdentificaUsoDaInformacao;

        /// <summary>
        /// Columns 19 to 98, with no FieldAlign, so FileHelpers' default alignment applies. The
        /// next block takes columns 99 to 178.
        /// </summary>
        [FieldFixedLength(80)]
        public string InformacaoComplementar1;

        [FieldFixedLength(80)]
        public string InformacaoComplementar2;

        [FieldFixedLength(6)]
        public string CodigoDaReceita;

        /// <summary>
        /// Two zero-filled columns here, so 2 is written as 02, unlike the one-column field in the
        /// lot headers.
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

        /// <summary>
        /// Named differently from the other records, but it sits in the same last ten columns, 231
        /// to 240.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
