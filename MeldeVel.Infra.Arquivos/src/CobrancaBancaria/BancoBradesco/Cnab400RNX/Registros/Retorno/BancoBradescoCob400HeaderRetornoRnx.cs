/*
 * Describes the opening line (record type "0") of the same 400-character fixed-width return file,
 * with FileHelpers mapping fields in declaration order. It carries the operation and the service
 * type as integers, the generation date as a parsed DateTime, and the agreement, company and bank
 * data as text. Filler then runs up to the credit date and the sequence number.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400RNX.Registros.Retorno
{
    [FileHelpers.FixedLengthRecord()]
    public class BancoBradescoCob400HeaderRetornoRnx
    {
        /// <summary>
        /// Only used when writing an instance built in code; reading overwrites it with the line's
        /// first character.
        /// </summary>
        [FileHelpers.FieldFixedLength(1)]/*001-001*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// A one-character int, so only a single digit fits and a non-digit fails the read.
        /// </summary>
        [FileHelpers.FieldFixedLength(1)]/*002-002*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public int Operacao;

        [FileHelpers.FieldFixedLength(7)]/*003-009*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string LiteralRetorno;

        [FileHelpers.FieldFixedLength(2)]/*010-011*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public int TipoDeServico;

        [FileHelpers.FieldFixedLength(15)]/*012-026*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string LiteralServico;

        [FileHelpers.FieldFixedLength(20)]/*027-046*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string Convenio;

        [FileHelpers.FieldFixedLength(30)]/*047-076*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FileHelpers.FieldFixedLength(3)]/*077-079*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string Banco;

        [FileHelpers.FieldFixedLength(15)]/*080-094*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string NomeDoBanco;

        /// <summary>
        /// Parsed with "ddMMyy", and a value that does not match fails the read, unlike
        /// DataDeCredito below, which stays as text.
        /// </summary>
        [FileHelpers.FieldFixedLength(6)]/*095-100*/
        [FileHelpers.FieldConverter(FileHelpers.ConverterKind.Date, "ddMMyy")]
        public System.DateTime DataGeracao;

        [FileHelpers.FieldFixedLength(8)]/*101-108*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string Densidade;

        [FileHelpers.FieldFixedLength(5)]/*109-113*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string AvisoBancario;

        /// <summary>
        /// This filler is the bulk of the line (114 + 266 - 1 = 379). Changing its width moves the
        /// credit date and the sequence number off their positions.
        /// </summary>
        [FileHelpers.FieldFixedLength(266)]/*114-379*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Brancos;

        [FileHelpers.FieldFixedLength(6)]/*380-385*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string DataDeCredito;

        [FileHelpers.FieldFixedLength(9)]/*386-394*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Branco2;

        [FileHelpers.FieldFixedLength(6)]/*395-400*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
