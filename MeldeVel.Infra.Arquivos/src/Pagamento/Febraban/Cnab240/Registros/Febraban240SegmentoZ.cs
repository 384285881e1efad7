/*
 * Maps a type-3 detail line of segment Z, which carries payment authentication text, to 240 fixed
 * columns laid out as 3+4+1+5+1+64+25+127+10.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros
{
    [FixedLengthRecord()]
    public class Febraban240SegmentoZ
    {
        /// <summary>
        /// FieldHidden keeps this out of reading and writing, so it uses none of the 240 columns
        /// and exists only in memory.
        /// </summary>
        [FieldHidden]
        public int Sequencia;

        #region Campos Arquivo CNAB240 Segmento Z
        [FieldFixedLength(3), CampoObrigatorio()]
        public string CodigoDoBanco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1), CampoObrigatorio()]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1), CampoObrigatorio()]
        public string Segmento = "Z";

        /// <summary>
        /// This field and the next have no alignment attribute, so a shorter value is padded by the
        /// library default.
        /// </summary>
        [FieldFixedLength(64)]
        public string AutenticacaoEletronicaDoPagamento;

        [FieldFixedLength(25)]
        public string AutenticacaoBancariaProtocolo;

        [FieldFixedLength(127), FieldAlign(AlignMode.Left, ' ')]
        public string Reservado;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrrencia;
        #endregion
    }
}
