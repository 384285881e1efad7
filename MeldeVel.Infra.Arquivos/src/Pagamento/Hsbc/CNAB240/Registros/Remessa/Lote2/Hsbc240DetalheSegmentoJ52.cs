/*
 * Lays out the segment J record with optional code 52, a 240-character line naming the company,
 * the favored party and the drawer by inscription type, number and name. FileHelpers writes it in
 * field order. The bank code, record type, segment letter and code 52 are preset, and the caller
 * sets the rest.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros.Remessa.Lote2
{
    [FixedLengthRecord]
    public class Hsbc240DetalheSegmentoJ52
    {
        [CampoObrigatorio]
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "399";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [CampoObrigatorio]
        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [CampoObrigatorio]
        [FieldFixedLength(1)]
        public string Segmento = "J";

        /// <summary>
        /// Two characters wide, so the preset 52 fills the field and the alignment adds nothing.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoRegistroOpcional = "52";

        /// <summary>
        /// One digit wide here, as is the movement type in the other segments.
        /// </summary>
        [CampoObrigatorio]
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cnab;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Fields from here on with no FieldAlign fall back to the FileHelpers default of left
        /// alignment with spaces, so a short inscription number gets trailing spaces rather than
        /// leading zeros.
        /// </summary>
        [FieldFixedLength(1)]
        public int TipoInscricaoEmpresa;

        [FieldFixedLength(15)]
        public string NumeroInscricaoEmpresa;

        [FieldFixedLength(40)]
        public string NomeEmpresa;

        [FieldFixedLength(1)]
        public int TipoInscricaoFavorecido;

        [FieldFixedLength(15)]
        public string NumeroInscricaoFavorecido;

        [FieldFixedLength(40)]
        public string NomeFavorecido;

        [FieldFixedLength(1)]
        public int TipoDeInscricaoDoSacador;

        [FieldFixedLength(15)]
        public int NumeroDeInscricaoDoSacador;

        [FieldFixedLength(40)]
        public string NomeDoSacador;

        [FieldFixedLength(53)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
