namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PREM.Registros
{
    using FileHelpers;

    [FixedLengthRecord]
    public class BancoBradescoCob400TrailerPrem
    {
        /// <summary>
        /// This "9" marks the trailer record.
        /// </summary>
        [FieldFixedLength(01)] [FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "9";
        /// <summary>
        /// The 1-character type, the 393 blanks and the 6-digit counter make the 400-column line.
        /// </summary>
        [FieldFixedLength(393)][FieldAlign(AlignMode.Left,' ')] public string Brancos;
        [FieldFixedLength(06)][FieldAlign(AlignMode.Right, '0')] public string SequencialArquivo;
    }
}
