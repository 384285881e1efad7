/*
 * Maps one 240-character segment B detail line that carries the payee's document number and
 * address. FileHelpers lays the fields out in declaration order at fixed widths that add up to
 * exactly 240. Positions 1 to 14 match the other segments, and the segment letter defaults to "B".
 * The ISPB takes the last eight characters. InterPag240PixSegmentoBChavePix shares this prefix,
 * the width of positions 15 to 17 and the ISPB position, but uses the space in between for key
 * data.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoInter.CNAB240.Registros.Lote1
{

    [FixedLengthRecord()]
    public class InterPag240PixSegmentoB
    {
        /// <summary>
        /// Unlike segment A, the bank code is right-aligned with zero fill, and the three-character
        /// default still fills it exactly.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "077";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int SequencialDetalhe;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDetalhe = "B";

        /// <summary>
        /// Positions 15 to 17 are blank here, while the key variant puts TipoChavePix in this
        /// range.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDocumentoFavorecido;

        /// <summary>
        /// Positions 19 to 32: the document number is zero-filled on the left, so an 11-digit CPF
        /// becomes 14 characters.
        /// </summary>
        [CampoObrigatorio]
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoDaEmpresa;

        /// <summary>
        /// Positions 33 to 127 hold the address: street 35, number 5, complement, district and city
        /// 15 each, postcode 8 and state 2. All of these are space-padded on the right.
        /// </summary>
        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LogradouroDoFavorecido;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoLocalDoFavorecido;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Complemento;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BairroDoFavorecido;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeDoFavorecido;
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CepDoFavorecido;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EstadoDoFavorecido;
        /// <summary>
        /// Positions 128 to 232 are filler.
        /// </summary>
        [FieldFixedLength(105)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Positions 233 to 240, the last eight characters of the line.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoIspb;
    }
}
