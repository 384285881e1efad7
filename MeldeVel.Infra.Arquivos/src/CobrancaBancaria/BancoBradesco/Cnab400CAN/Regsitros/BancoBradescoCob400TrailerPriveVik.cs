namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400CAN.Regsitros
{
    using FileHelpers;

    /// <summary>
    /// Layout of the trailer line that closes the remittance file, with the record type fixed at
    /// "9". It holds 1 + 393 blanks + 6 = 400 columns. The only data it carries is the record
    /// sequence number in the last six columns.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400TrailerPriveVik
    {
        /// <summary>
        /// TIPO DE REGISTRO
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        /// <summary>
        /// BRANCOS
        /// </summary>
        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// NÚMERO SEQÜENCIAL DO REGISTRO
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
