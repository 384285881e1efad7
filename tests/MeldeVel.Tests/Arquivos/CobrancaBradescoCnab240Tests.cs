using System.Linq;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Bradesco CNAB 240 collection: the lot header's layout version in columns 14 to 16.
    /// </summary>
    public class CobrancaBradescoCnab240Tests
    {
        [Fact]
        public void RemessaGravaAVersaoDoLoteNasColunas14a16()
        {
            var conta = CnabTeste.Conta("237_Cnab240", "237", "1234", "0012345", "6", "09");
            conta.ContaCedente.DigitoVerificadorDaAgencia = "0";
            var documento = CnabTeste.Documento();
            documento.CodigoConvenio = conta.CodigoConvenio;
            conta.DocumentosCobranca.Add(documento);
            var linhas = CnabTeste.Remessa(conta);
            var headerLote = linhas.Single(l => l.Substring(7, 1) == "1");
            Assert.Equal(240, headerLote.Length);
            Assert.Equal("1R01", CnabTeste.Colunas(headerLote, 8, 11));
            Assert.Equal("042", CnabTeste.Colunas(headerLote, 14, 16));
            Assert.Equal("2", CnabTeste.Colunas(headerLote, 18, 18));
            Assert.Equal("011222333000181", CnabTeste.Colunas(headerLote, 19, 33));
            Assert.Equal("00000000000004567890", CnabTeste.Colunas(headerLote, 34, 53));
            Assert.Equal("01234", CnabTeste.Colunas(headerLote, 54, 58));
        }
    }
}
