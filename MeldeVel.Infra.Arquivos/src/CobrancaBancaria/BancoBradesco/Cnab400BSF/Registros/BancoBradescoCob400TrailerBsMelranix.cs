/*
 * Maps the closing line of the remittance file for FileHelpers: a type digit, a blank filler and a
 * sequence number, read or written only at their exact combined length.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BSF.Registros
{
    using FileHelpers;

    /// <summary>
    /// Trailer of 393 spaces, the sequence number and "9", 400 columns in all.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBradescoCob400TrailerBsMelranix
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Right alignment with zero padding writes sequence 12 as 000012.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

    }
}
