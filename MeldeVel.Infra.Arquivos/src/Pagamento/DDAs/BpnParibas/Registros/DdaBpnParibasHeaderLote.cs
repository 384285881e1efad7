/*
 * Describes the lot header that follows the file header. It repeats the bank, registration,
 * agency, account and company-name fields and adds operation, service and layout codes ahead of
 * them. FileHelpers reads and writes it by width in declaration order, so inserting or resizing a
 * field shifts every column after it.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BpnParibas.Registros
{
    /// <summary>
    /// The fields together span 240 columns. The registration number is 15 wide, and the reader
    /// takes characters 2-15 of it as the CNPJ.
    /// </summary>
    [FixedLengthRecord]
    public class DdaBpnParibasHeaderLote
    {
        [FieldFixedLength(003)][FieldAlign(AlignMode.Right, '0')] public string CodigoDoBanco;
        [FieldFixedLength(004)][FieldAlign(AlignMode.Right, '0')] public string CodigoDoLote;
        /// <summary>
        /// Columns 8 and 9: record type and operation.
        /// </summary>
        [FieldFixedLength(001)][CampoObrigatorio] public string TipoDeRegistro = "1";
        [FieldFixedLength(001)] public string TipoOperacao = "I";
        /// <summary>
        /// Columns 10-11. As an int with '0' fill, a service code of 3 is written as "03".
        /// </summary>
        [FieldFixedLength(002)][FieldAlign(AlignMode.Right, '0')] public int CodigoDoServico;
        [FieldFixedLength(002)][FieldAlign(AlignMode.Right, ' ')] public string Brancos;
        /// <summary>
        /// Kept as text here, whereas the file header holds its layout number as an int.
        /// </summary>
        [FieldFixedLength(003)][FieldAlign(AlignMode.Right, '0')] public string LayoutDoArquivo;
        [FieldFixedLength(001)][FieldAlign(AlignMode.Right, ' ')] public string Brancos01;
        [FieldFixedLength(001)][CampoObrigatorio] public int TipoDaInscricaoDaEmpresa;
        /// <summary>
        /// Columns 19-33.
        /// </summary>
        [FieldFixedLength(015)][FieldAlign(AlignMode.Right, '0')] public string NumeroDaInscricaoDaEmpresa;
        [FieldFixedLength(020)][FieldAlign(AlignMode.Right, ' ')] public string CodigoConvenioNoBanco;
        [FieldFixedLength(005)][FieldAlign(AlignMode.Right, '0')] public string Agencia;
        [FieldFixedLength(001)][FieldAlign(AlignMode.Right, ' ')] public string DigitoAgencia;
        [FieldFixedLength(012)][FieldAlign(AlignMode.Right, '0')] public string ContaCorrente;
        [FieldFixedLength(001)][FieldAlign(AlignMode.Right, ' ')] public string DigitoContaCorrente;
        [FieldFixedLength(001)][FieldAlign(AlignMode.Right, '0')] public string Dac;
        [FieldFixedLength(030)] public string NomeDaEmpresa;
        /// <summary>
        /// Columns 104-240, the remainder after the company name.
        /// </summary>
        [FieldFixedLength(137)][FieldAlign(AlignMode.Right, ' ')] public string Brancos2;

    }
}
