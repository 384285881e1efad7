/*
 * Maps the header line of a return file: the type marker "0", a one-digit operation parsed as an
 * integer, and the generation date converted from ddMMyy. The remaining columns are kept as text.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PREM.Registros.Retorno
{
    using FileHelpers;

    /// <summary>
    /// The widths add up to 400: 1+1+24+12+8+30+3+15+6+8+5+6+5+12+258+6. Field order is the column
    /// order.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400HeaderRetornoPrem
    {
        /// <summary>
        /// Defaults to "0", so a new header record writes the header marker in column 1.
        /// </summary>
        [FieldFixedLength(1)][FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "0";
        [FieldFixedLength(1)][FieldAlign(AlignMode.Right, '0')] public int Operacao;
        [FieldFixedLength(24)][FieldAlign(AlignMode.Left, ' ')] public string Literal;
        [FieldFixedLength(12)][FieldAlign(AlignMode.Right, '0')] public string Convenio;
        [FieldFixedLength(8)][FieldAlign(AlignMode.Left, ' ')] public string Brancos;
        [FieldFixedLength(30)][FieldAlign(AlignMode.Left, ' ')] public string NomeDaEmpresa;
        [FieldFixedLength(3)][FieldAlign(AlignMode.Right, '0')] public string Banco;
        [FieldFixedLength(15)][FieldAlign(AlignMode.Left, ' ')] public string NomeDoBanco;
        /// <summary>
        /// Columns 95 to 100, after 94 characters of earlier fields; a value such as 010224 reads
        /// as day 01 of month 02.
        /// </summary>
        [FieldFixedLength(6)][FieldConverter(ConverterKind.Date, "ddMMyy")] public System.DateTime DataGeracao;
        [FieldFixedLength(8)][FieldAlign(AlignMode.Right, '0')] public string Densidade;
        [FieldFixedLength(5)][FieldAlign(AlignMode.Left, ' ')] public string AvisoBancario;
        /// <summary>
        /// Kept as raw text, not converted like DataGeracao.
        /// </summary>
        [FieldFixedLength(6)][FieldAlign(AlignMode.Right, '0')] public string DataCreditoLancamento;
        [FieldFixedLength(5)][FieldAlign(AlignMode.Left, ' ')] public string Brancos2;
        [FieldFixedLength(12)][FieldAlign(AlignMode.Right, '0')] public string Zeros;
        [FieldFixedLength(258)][FieldAlign(AlignMode.Left, ' ')] public string Brancos3;
        /// <summary>
        /// Occupies columns 395 to 400, the final six.
        /// </summary>
        [FieldFixedLength(6)][FieldAlign(AlignMode.Right, '0')] public string SequencialRegistro;
    }
}
