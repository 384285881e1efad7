/*
 * Maps the Pix variant of the J52 segment as a 240-column FileHelpers fixed-width record. Columns
 * 1-131 repeat the J52 layout for the header, payer and beneficiary. In place of the sacador block
 * and trailing blanks it has LinkUrlPix at 132-210 and TxId at 211-240.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBtg.Cnab240.Registros.Lote2
{
    [FixedLengthRecord()]
    public class BtgPag240PixSegmentoJ52Pix
    {



        [FieldFixedLength(3)]
        public string CodigoDoBanco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Segmento = "J";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoExclusisoDebraban;

        /// <summary>
        /// An int here, two columns zero-filled, so 1 is written as "01". The plain J52 segment
        /// keeps this slot as text.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;
        [FieldFixedLength(2)]
        public string CodigoDoRegistro = "52";

        [FieldFixedLength(1)]
        public int TipoDeInscricaoDoPagador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoPagador;

        [FieldFixedLength(40)]
        public string NomeDoPagador;

        /// <summary>
        /// Unlike the plain J52 segment, the beneficiary type and number here are right-aligned and
        /// zero-filled.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDoBeneficiario = 0;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoBeneficiario;

        [FieldFixedLength(40)]
        public string NomeDoBeneficiario;

        /// <summary>
        /// Seventy-nine columns, 132-210, padded with trailing spaces.
        /// </summary>
        [FieldFixedLength(79)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LinkUrlPix;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TxId;

    }
}
