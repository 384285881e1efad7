/*
 * Describes the segment-B detail line, which carries the payee's registration number and address
 * and is laid out for FileHelpers by position in declaration order. Its widths also add up to 240.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros.Remessa.Lote1
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Hsbc240DetalheDoSegmentoB
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "399";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "B";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Column 18 holds a single-digit registration type, and columns 19–32 hold the
        /// registration number, zero-filled on the left.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoDoFavorecido;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoDoFavorecido;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FavorecidoEndereco;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FavorecidoNumero;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FavorecidoComplemento;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FavorecidoBairro;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FavorecidoCidade;

        /// <summary>
        /// Columns 118–125: a shorter postal code gets leading zeros to reach 8 digits.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FavorecidoCep;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FavorecidoUf;

        /// <summary>
        /// A 105-column blank gap over columns 128–232 comes before the last 8-column code in
        /// columns 233–240.
        /// </summary>
        [FieldFixedLength(105)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoIspb;
    }
}
