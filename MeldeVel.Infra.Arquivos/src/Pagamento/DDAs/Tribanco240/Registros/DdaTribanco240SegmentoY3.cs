/*
 * Maps a 240-character segment Y line holding the payer's registration type and number, name and
 * address. It shares its first 19 characters with the other Y layouts, including the
 * IdentificacaoDeRegistro field that has no default.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.Tribanco240.Registros
{
    [FixedLengthRecord]
    public class DdaTribanco240SegmentoY3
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
        /// Starts at position 20, after the shared 17-character prefix and the two-digit
        /// identification.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoSacado;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoSacado;
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NomeSacado;
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string EnderecoSacado;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string BairroSacado;
        /// <summary>
        /// Right-aligned with spaces, so a 7-character value gets one leading blank to reach 8.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CepSacado;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CidadeSacado;
        /// <summary>
        /// Two positions for the state code, ending at position 155.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string UfSacado;
        /// <summary>
        /// Closes the line: 155 characters of data plus these 85 blanks make 240.
        /// </summary>
        [FieldFixedLength(85)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;
    }
}
