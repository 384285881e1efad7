/*
 * Declares the CNAB 400 detail line of record type 2 as a FileHelpers fixed-length record. It
 * carries four 80-column messages, the second and third discount dates and amounts, and the
 * account and number fields again. The field widths add up to exactly 400 columns, and FileHelpers
 * reads and writes them in the order they are declared.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BSF.Registros
{
    using FileHelpers;
    using Conversores;

    /// <summary>
    /// ExactLength makes FileHelpers reject a line that is not exactly 400 characters long, so the
    /// widths below must keep adding up to 400.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBradescoCob400Detalhe2BsMelranix
    {
        /// <summary>
        /// Defaults to "2", which marks the line as this record type.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "2";

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem3;

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem4;

        /// <summary>
        /// Held as six-character text padded with zeros rather than as a DateTime, so no date
        /// format is applied to it.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto2;

        /// <summary>
        /// Right-aligned with zeros and passed through TwoDecimalsConverter, like the other decimal
        /// fields in these records.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto2;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto3;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto3;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroCarteira;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaCorrenteDigito;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        /// <summary>
        /// Columns 395 to 400, the same place the sequence number takes in the type-1 detail and in
        /// the header.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

    }
}
