/*
 * Maps a 240-column segment S line that holds five 40-column message fields, Mensagem5 to
 * Mensagem9, which FileHelpers fills or writes in declaration order. Numeric codes are zero-padded
 * on the left, and text fields are space-padded on the right.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab240.Registros
{
    /// <summary>
    /// The widths sum to 18 + 5 × 40 + 22 = 240 columns. Mensagem5 starts at column 19 and
    /// Mensagem9 ends at column 218, which leaves Brancos2 for columns 219 to 240.
    /// </summary>
    [FixedLengthRecord]
    public class BancoIndustrialCob240SegmentoS3
    {
        //S3 De 5 a 9
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        //S3 De 5 a 9
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        //S3 De 5 a 9
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        //S3 De 5 a 9
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        /// <summary>
        /// This one-character field has no FieldAlign, so it takes the library default. The "S"
        /// default puts the segment letter in column 14.
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "S";

        //S3 De 5 a 9
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        //S3 De 5 a 9
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        //S3 De 5 a 9
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoImpressao;

        //S3
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem5;

        //S3
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem6;

        //S3
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem7;

        //S3
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem8;

        //S3
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem9;

        //S3 De 5 a 9
        [FieldFixedLength(22)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
