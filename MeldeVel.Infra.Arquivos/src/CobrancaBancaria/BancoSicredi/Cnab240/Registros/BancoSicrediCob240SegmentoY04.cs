/*
 * Maps the Sicredi CNAB 240 segment Y record with identification "04", which carries a PIX key or
 * PIX URL and a TxId. FileHelpers reads and writes it as one fixed 240-character line. The field
 * widths add up to exactly 240, so changing any width shifts every field after it. Numeric fields
 * are padded with zeros on the left, and text and blank fields are padded with spaces on the
 * right.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoSicrediCob240SegmentoY04
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;

        /// <summary>
        /// Record type 3 marks a detail record inside a batch, and segment letter Y follows it.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        [FieldFixedLength(1)]
        public string Segmento = "Y";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        /// <summary>
        /// Sub-type code of the Y segment; this class only describes the "04" PIX variant.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoRegistro = "04";

        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoChavePix;

        /// <summary>
        /// Holds either a PIX key or a PIX URL in 77 columns; longer values do not fit the fixed
        /// width.
        /// </summary>
        [FieldFixedLength(77)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ChavePixOuUrlPix;

        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TxId;

        [FieldFixedLength(47)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;
    }
}
