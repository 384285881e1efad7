/*
 * Maps a 240-character segment Y line that carries an occurrence code and its complement. Like the
 * other Y layouts here, it places a two-digit IdentificacaoDeRegistro at positions 18–19 with no
 * default, so whoever fills the record sets it.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.Tribanco240.Registros
{
    [FixedLengthRecord]
    public class DdaTribanco240SegmentoY2
    {
        //"CodDoBancoNaCompensacao"
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;

        //"Lote"
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;
        [CampoObrigatorio]
        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoRegistroNoLote;
        [FieldFixedLength(1)]
        public string CodigoDoSegmento = "Y";
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeMovimento;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoDeRegistro;
        /// <summary>
        /// Occupies positions 20 to 63, zero-padded on the left to 44 characters.
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDeBarras;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoPadrao;
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaOcorrencia;
        /// <summary>
        /// Starts at position 70, after 19+44+2+4 = 69 characters, and runs to 219.
        /// </summary>
        [FieldFixedLength(150)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ComplementoOcorrencia;
        /// <summary>
        /// The 11 blanks fill positions 220–230, leaving the last 10 for Ocorrencia.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Ocorrencia;

    }
}
