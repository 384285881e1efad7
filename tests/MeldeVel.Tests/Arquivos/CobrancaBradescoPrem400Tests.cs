using System.Linq;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>Bradesco CNAB 400 layout 237_CNAB400_PREM: each remittance record carries its type in column 1 and its sequence in columns 395-400.</summary>
    public class CobrancaBradescoPrem400Tests
    {
        private static string[] Remessa()
        {
            var conta = CnabTeste.Conta("237_CNAB400_PREM", "237", "1234", "0012345", "6", "9");
            var documento = CnabTeste.Documento();
            documento.CodigoConvenio = conta.CodigoConvenio;
            conta.DocumentosCobranca.Add(documento);
            return CnabTeste.Remessa(conta);
        }

        [Fact]
        public void RemessaGravaOTipoDoHeaderEDoTrailerNaColuna1()
        {
            var linhas = Remessa();
            Assert.All(linhas, l => Assert.Equal(400, l.Length));
            Assert.Equal("01REMESSA01COBRANCA", CnabTeste.Colunas(linhas[0], 1, 19));
            Assert.Equal("9" + new string(' ', 393), CnabTeste.Colunas(linhas.Last(), 1, 394));
        }

        [Fact]
        public void RemessaGravaONumeroDaRemessaENumeraOsRegistrosAPartirDe1()
        {
            var linhas = Remessa();
            Assert.Equal("0000007", CnabTeste.Colunas(linhas[0], 111, 117));
            Assert.Equal(new[] { "000001", "000002", "000003" }, linhas.Select(l => CnabTeste.Colunas(l, 395, 400)));
        }
    }
}
