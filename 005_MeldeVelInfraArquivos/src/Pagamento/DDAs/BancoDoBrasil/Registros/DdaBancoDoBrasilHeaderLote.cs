using System.Diagnostics.CodeAnalysis;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoDoBrasil.Registros
{
    /// <summary>
    /// The batch header record. Each bill finds its batch header through CodigoDoLote, and the
    /// header supplies the paying company's identity and account.
    /// </summary>
    [SuppressMessage("ReSharper", "InconsistentNaming"), FixedLengthRecord()]
    public class DdaBancoDoBrasilHeaderLote
    {
        [FieldFixedLength(003), FieldAlign(AlignMode.Right, '0')] public string CodigoDoBanco;
        [FieldFixedLength(001), CampoObrigatorio] public string TipoDeRegistro = "1"; // 008 a 008 (DDA)
        [FieldFixedLength(004), FieldAlign(AlignMode.Right, '0')] public string CodigoDoLote;
        /// <summary>
        /// The selector accepts both "1" and "I" in this column, followed by service "03".
        /// </summary>
        [FieldFixedLength(001)] public string TipoOperacao = "I";
        [FieldFixedLength(002), FieldAlign(AlignMode.Right, '0')] public int CodigoDoServico;
        [FieldFixedLength(002), FieldAlign(AlignMode.Right, ' ')] public string Brancos;
        [FieldFixedLength(003), FieldAlign(AlignMode.Right, '0')] public string LayoutDoArquivo;
        [FieldFixedLength(001), FieldAlign(AlignMode.Right, ' ')] public string Brancos01;
        [FieldFixedLength(001), CampoObrigatorio] public int TipoDaInscricaoDaEmpresa; // 018 a 018
        /// <summary>
        /// At 15 digits this field ends at column 33, so the comments on it and on the fields after
        /// it are one column short of where they actually sit. The reader strips leading zeros from
        /// it before formatting.
        /// </summary>
        [FieldFixedLength(015), FieldAlign(AlignMode.Right, '0')] public string NumeroDaInscricaoDaEmpresa; // 019 a 033
        [FieldFixedLength(020), FieldAlign(AlignMode.Right, ' ')] public string CodigoConvenioNoBanco; // 033 a 052 (Apenas no cnab 240)
        [FieldFixedLength(005), FieldAlign(AlignMode.Right, '0')] public string Agencia; // 053 a 057
        [FieldFixedLength(001), FieldAlign(AlignMode.Right, ' ')] public string DigitoAgencia; // 058 a 058
        [FieldFixedLength(012), FieldAlign(AlignMode.Right, '0')] public string ContaCorrente; // 059 a 070
        [FieldFixedLength(001), FieldAlign(AlignMode.Right, ' ')] public string DigitoContaCorrente; // 071 a 071
        [FieldFixedLength(001), FieldAlign(AlignMode.Right, '0')] public string Dac; // 072 a 072
        [FieldFixedLength(030)] public string NomeDaEmpresa;
        [FieldFixedLength(137), FieldAlign(AlignMode.Right, ' ')] public string Brancos2;
    }
}
