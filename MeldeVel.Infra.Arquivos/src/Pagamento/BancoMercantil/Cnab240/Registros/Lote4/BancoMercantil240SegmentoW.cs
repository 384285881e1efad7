/*
 * Lays out one W segment line for the FileHelpers engine, with fields placed by declaration order
 * and width. The header in 1-14 is followed by two one-character flags and by two 80-character
 * free-text blocks in 17-96 and 97-176. CodigoDaReceita and the company registration come next,
 * then IdentificadorDoFgts, LacreConectividadeSocial, two fillers and IdentificacaoDoTributo, and
 * the return codes close the line at 231-240.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil.Cnab240.Registros.Lote4
{
    /// <summary>
    /// Complementary W segment. Its widths total exactly 240 characters. TipoDeRegistro stands in
    /// column 8, Segmento in 14 and IdentificacaoDoTributo in 229-230.
    /// </summary>
    [FixedLengthRecord]
    public class BancoMercantil240SegmentoW
    {
        [FieldFixedLength(3)] [CampoObrigatorio] public string CodigoDoBanco;
        [FieldFixedLength(4)] [FieldAlign(AlignMode.Right, '0')] public int CodigoDoLote;
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";
        [FieldFixedLength(5)] [FieldAlign(AlignMode.Right, '0')] public int NumeroSequencialDoRegistro;
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "W";


        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementodeRegistro;


        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificaUsoDaInformacao;


        /// <summary>
        /// This field, InformacaoComplementar2 and CodigoDaReceita have no FieldAlign, so the
        /// library's default alignment applies to them.
        /// </summary>
        [FieldFixedLength(80)]
        public string InformacaoComplementar1;


        [FieldFixedLength(80)]
        public string InformacaoComplementar2;


        [FieldFixedLength(6)]
        public string CodigoDaReceita;


        /// <summary>
        /// Zero-filled on the left to two digits.
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;


        /// <summary>
        /// Columns 185-198, zero-filled on the left.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;


        /// <summary>
        /// IdentificadorDoFgts in 199-214 and LacreConectividadeSocial in 215-225 are left-aligned
        /// text.
        /// </summary>
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificadorDoFgts;


        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LacreConectividadeSocial;


        /// <summary>
        /// Brancos1 at 226 and Brancos2 at 227-228 together keep IdentificacaoDoTributo at 229-230.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;


        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        /// <summary>
        /// Defaults to 1, written as "01" in columns 229-230.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int IdentificacaoDoTributo = 1;


        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;




    }
}
