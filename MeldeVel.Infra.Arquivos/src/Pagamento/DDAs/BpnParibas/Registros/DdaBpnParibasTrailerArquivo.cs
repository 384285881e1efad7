/*
 * Maps the type 9 trailer line that closes a CNAB 240 DDA file, carrying its lot and record
 * totals.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BpnParibas.Registros
{
    /// <summary>
    /// Widths add up to 240: 3+4+1+9+6+6+211, in declaration order (FileHelpers reads and
    /// writes the fields in that order).
    /// </summary>
    [FileHelpers.FixedLengthRecord()]
    public class DdaBpnParibasTrailerArquivo
    {

        [FileHelpers.FieldFixedLength(3), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string CodigoDoBanco;        //01-03

        [FileHelpers.FieldFixedLength(4), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string CodigoDeLote;         //04-07
        /// <summary>
        /// The "9" default is used when a new trailer is written; reading a line replaces it.
        /// </summary>
        [FileHelpers.FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "9"; //08-08

        [FileHelpers.FieldFixedLength(9), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, ' ')]
        public string Brancos01;            //09-17

        /// <summary>
        /// Totals are strings left-padded with zeros to six characters, so a count of 12 is written
        /// as "000012"; callers set them as text.
        /// </summary>
        [FileHelpers.FieldFixedLength(6), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string TotalLotes;           //18-23

        [FileHelpers.FieldFixedLength(6), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string TotalRegistros;       //24-29

        [FileHelpers.FieldFixedLength(211), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, ' ')]
        public string Brancos02;            //30-240
    }
}
