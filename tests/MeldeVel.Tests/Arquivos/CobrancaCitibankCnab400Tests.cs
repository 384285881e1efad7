using System.Linq;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Citibank CNAB 400 collection through ContaCorrenteCobranca: the remittance is written with
    /// its header, and a slip without a second discount leaves that discount's date at zeros.
    /// </summary>
    public class CobrancaCitibankCnab400Tests
    {
        [Fact]
        public void RemessaSemSegundoDescontoGravaZerosNaSuaData()
        {
            var conta = CnabTeste.Conta("745_Cnab400", "745", "0001", "123456", "7", "1");
            conta.CodigoConvenio = "1234567112";
            conta.OutrasInformacoes1 = "0.123456.78.9";
            var documento = CnabTeste.Documento();
            documento.CodigoConvenio = conta.CodigoConvenio;
            conta.DocumentosCobranca.Add(documento);
            var linhas = CnabTeste.Remessa(conta);
            Assert.All(linhas, l => Assert.Equal(400, l.Length));
            Assert.StartsWith("0", linhas[0]);
            var detalhe = linhas.First(l => l.StartsWith("1"));
            Assert.Equal("000000", CnabTeste.Colunas(detalhe, 83, 88));
        }
    }
}
