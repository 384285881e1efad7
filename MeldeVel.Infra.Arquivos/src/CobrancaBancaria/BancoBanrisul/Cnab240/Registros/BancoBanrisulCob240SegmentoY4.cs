/*
 * Describes one 240-column CNAB 240 line for FileHelpers, which reads and writes the public fields
 * in declaration order at fixed positions. Initial values preset the bank code, record type,
 * segment letter and optional record code. A writer therefore fills only the batch, sequence,
 * movement code, and the contact and PIX fields.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;


namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnab240.Registros
{
#pragma warning disable 1591

    /// <summary>
    /// Fixed-width segment Y record with optional code 03; the field widths sum to 240 columns, so
    /// changing one width shifts every later field.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBanrisulCob240SegmentoY4
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco = "041";

        /// <summary>
        /// Right alignment with '0' pads a shorter value on the left, so batch "1" is written as
        /// "0001" in columns 4 to 7.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        [FieldFixedLength(1)]
        public string Segmento = "Y";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistroOpcional = "03";

        /// <summary>
        /// Left alignment with spaces pads a shorter value on the right; the e-mail takes columns
        /// 20 to 69.
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Email;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDdd;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Telefone;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoChave;

        /// <summary>
        /// Columns 82 to 158; the key type just above sits alone in column 81.
        /// </summary>
        [FieldFixedLength(77)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LinkUrlPix;

        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TxIdPix;

        /// <summary>
        /// Filler for columns 194 to 240 that closes the record at exactly 240.
        /// </summary>
        [FieldFixedLength(47)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

    }

#pragma warning restore 1591

}
