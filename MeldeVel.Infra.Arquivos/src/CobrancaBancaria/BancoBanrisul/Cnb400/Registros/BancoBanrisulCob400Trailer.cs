/*
 * Writes the 400-character closing line of a remittance file: a record type defaulting to "9", the
 * titles total at positions 28 to 40, a wide filler and the file sequence number.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb400.Registros
{
    [FixedLengthRecord()]
    public class BancoBanrisulCob400Trailer
    {
        [FieldFixedLength(01)][FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";//Tipo de Registro	(001 a 001)
        [FieldFixedLength(26)][FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;//Brancos	(002 a 027)
        [FieldFixedLength(13)][FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTotalTitulos;//Valor Total dos Títulos	13v99	28 40
        /// <summary>
        /// Width 354 makes the line reach 394 before the last six characters.
        /// </summary>
        [FieldFixedLength(354)][FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;//Brancos
        [FieldFixedLength(06)][FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;//Sequencial do Arquivo
    }
}
