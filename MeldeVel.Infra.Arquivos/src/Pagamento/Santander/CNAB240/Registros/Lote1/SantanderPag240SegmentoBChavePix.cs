/*
 * Alternative Segment B layout that holds PIX data in place of the address and amount columns of
 * SantanderPag240SegmentoB. It shares the same first five fields and still totals 240 characters:
 * 3+4+1+5+1+2+1+1+14+35+60+99+6+8. FileHelpers writes the fields in declaration order.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Registros.Lote1
{
    [FixedLengthRecord()]
    public class SantanderPag240SegmentoBChavePix
    {
        /// <summary>
        /// Here even the fixed fields carry an alignment, but their initial values already fill
        /// their widths, so the padding takes effect only if a caller shortens them.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "033";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Segmento = "B";

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoChavePix;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// A string here, unlike the int of the same name in SantanderPag240SegmentoB, and
        /// zero-padded to one character.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricaooDoFavorecido;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CnpjPuCpfFavorecido;

        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TxIdPix;

        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Informacao11;

        /// <summary>
        /// The widest field of the line, 99 characters, left-aligned with trailing spaces.
        /// </summary>
        [FieldFixedLength(99)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ChavePix;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoIspb;
    }
}
