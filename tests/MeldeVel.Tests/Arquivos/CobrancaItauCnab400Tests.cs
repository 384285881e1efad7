using System.Linq;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Itaú CNAB 400 remittances through ContaCorrenteCobranca, at the columns of the 400-column layout.
    /// </summary>
    public class CobrancaItauCnab400Tests
    {
        /// <summary>
        /// A one-digit instruction code gets its leading zero at columns 157-158 (and 159-160 for the second code).
        /// </summary>
        [Theory]
        [InlineData("341_Cnab400", "0705")]
        [InlineData("341_Cnab400Vnd", "07  ")]
        public void RemessaGravaInstrucaoDeUmDigitoComZeroAEsquerda(string layout, string colunas157a160)
        {
            var conta = CnabTeste.Conta(layout, "341", "1234", "12345", "6", "109");
            var documento = CnabTeste.Documento();
            documento.CodigoInstrucao1 = "7";
            documento.CodigoInstrucao2 = "5";
            conta.DocumentosCobranca.Add(documento);
            var detalhe = CnabTeste.Remessa(conta).Single(l => l.StartsWith("1"));
            Assert.Equal(colunas157a160, CnabTeste.Colunas(detalhe, 157, 160));
        }
    }
}
