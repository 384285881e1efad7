/*
 * Offers a second 240-character segment "B" layout. It shares offsets 0-13 and 17-31 with
 * BanriSulPag240PixSegmentoB but replaces the address and money columns with TipoChavePix,
 * TxIdPix, InformacaoComplPix and a 99-wide ChavePix text field.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Registros.Lote1
{
    /// <summary>
    /// Unlike segment B, nearly every field here states its FieldAlign, and CodigoDoBanco is the
    /// one exception. Text columns are left-aligned with spaces, so a one-character TipoChavePix
    /// "X" becomes "X" followed by two spaces. CodigoDoLote, NumeroSequencialDoRegistro and
    /// NumerodaInscricaoDoFavorecido are zero-filled on the left.
    /// </summary>
    [FixedLengthRecord()]
    public class BanriSulPag240PixSegmentoBChavePix
    {
        /// <summary>
        /// Sequencia is FieldHidden, so it adds no width and ChavePix still spans offsets 127 to
        /// 225.
        /// </summary>
        [FieldHidden()]
        public int Sequencia;
        //000-002
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "041";

        //003-006
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        //007-007
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        //008-012
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        //013-013
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Segmento = "B";

        //014-016
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string TipoChavePix;

        //017-017
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;

        //018-031
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumerodaInscricaoDoFavorecido;

        //032-066
        [FieldFixedLength(35), FieldAlign(AlignMode.Left, ' ')]
        public string TxIdPix;

        //067-126
        [FieldFixedLength(60), FieldAlign(AlignMode.Left, ' ')]
        public string InformacaoComplPix;

        //127-225
        [FieldFixedLength(99), FieldAlign(AlignMode.Left, ' ')]
        public string ChavePix;

        //226-231
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, ' ')]
        public string CodigoUgCentraliuzadora;

        //232-239
        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
