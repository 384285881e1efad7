/*
 * Describes the 240-column batch header record for FileHelpers; fields map in declaration order
 * and their widths total 240. Record type, operation and service occupy columns 8 to 11, which the
 * reader tests for "1103" or "1I03" to pick this class. The reader joins each G segment to the
 * header with the same CodigoDoLote and copies the company name, inscription, agreement code and
 * account from it.
 */
using System.Diagnostics.CodeAnalysis;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoDoBrasil.Registros
{
    [SuppressMessage("ReSharper", "InconsistentNaming"), FixedLengthRecord()]
    public class DdaBancoDoBrasilHeaderLote
    {
        [FieldFixedLength(003), FieldAlign(AlignMode.Right, '0')] public string CodigoDoBanco;
        /// <summary>
        /// Matched against each G segment's batch code; if two headers share a code, only the first
        /// one is used.
        /// </summary>
        [FieldFixedLength(004), FieldAlign(AlignMode.Right, '0')] public string CodigoDoLote;
        [FieldFixedLength(001), CampoObrigatorio] public string TipoDeRegistro = "1"; // 008 a 008 (DDA)
        [FieldFixedLength(001)] public string TipoOperacao = "I";
        [FieldFixedLength(002), FieldAlign(AlignMode.Right, '0')] public int CodigoDoServico;
        [FieldFixedLength(002), FieldAlign(AlignMode.Right, ' ')] public string Brancos;
        [FieldFixedLength(003), FieldAlign(AlignMode.Right, '0')] public string LayoutDoArquivo;
        [FieldFixedLength(001), FieldAlign(AlignMode.Right, ' ')] public string Brancos01;
        /// <summary>
        /// A value of 1 formats the company inscription as CPF; any other value formats it as CNPJ.
        /// </summary>
        [FieldFixedLength(001), CampoObrigatorio] public int TipoDaInscricaoDaEmpresa; // 018 a 018
        /// <summary>
        /// At 15 digits this field ends at column 33. The reader strips leading zeros from
        /// it before formatting.
        /// </summary>
        [FieldFixedLength(015), FieldAlign(AlignMode.Right, '0')] public string NumeroDaInscricaoDaEmpresa; // 019 a 033
        [FieldFixedLength(020), FieldAlign(AlignMode.Right, ' ')] public string CodigoConvenioNoBanco; // 034 a 053 (Apenas no cnab 240)
        [FieldFixedLength(005), FieldAlign(AlignMode.Right, '0')] public string Agencia; // 054 a 058
        [FieldFixedLength(001), FieldAlign(AlignMode.Right, ' ')] public string DigitoAgencia; // 059 a 059
        [FieldFixedLength(012), FieldAlign(AlignMode.Right, '0')] public string ContaCorrente; // 060 a 071
        [FieldFixedLength(001), FieldAlign(AlignMode.Right, ' ')] public string DigitoContaCorrente; // 072 a 072
        [FieldFixedLength(001), FieldAlign(AlignMode.Right, '0')] public string Dac; // 073 a 073
        [FieldFixedLength(030)] public string NomeDaEmpresa;
        [FieldFixedLength(137), FieldAlign(AlignMode.Right, ' ')] public string Brancos2;
    }
}
