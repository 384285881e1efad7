/*
 * Describes a 240-character segment B line that carries PIX key data, laid out by FileHelpers with
 * the same bank, batch, record-type and sequence prefix as segment A. Most text fields here are
 * left-aligned and space-filled, while the favored party's document number is zero-filled on the
 * left to fourteen digits.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Registros.Lote1
{
    [FixedLengthRecord]
    public class Sicredi240SegmentoBChavePix
    {
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "748";

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1)]
        public string Segmento = "B";

        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeChavePix;

        /// <summary>
        /// This is a single position, so it fits one of the single-digit TipoInscricaoSicredi
        /// codes.
        /// </summary>
        [FieldFixedLength(1)]
        public int TipoDeInscricaoDoFavorecido;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoFavorecido;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string Informacao10;

        [FieldFixedLength(65), FieldAlign(AlignMode.Left, ' ')]
        public string InformacaoEntreUsuarios;

        /// <summary>
        /// Ninety-nine positions, left-aligned, so a shorter key is padded with trailing spaces.
        /// </summary>
        [FieldFixedLength(99), FieldAlign(AlignMode.Left, ' ')]
        public string ChavePix;

        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string UsoExclusivoDoSiape;

        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoISPB;
    }
}
