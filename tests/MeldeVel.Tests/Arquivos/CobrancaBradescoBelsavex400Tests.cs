using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>Bradesco CNAB 400 through the Tokio Mitsubishi correspondent (layout 237_CNAB400_MKM): the remittance header.</summary>
    public class CobrancaBradescoBelsavex400Tests
    {
        [Fact]
        public void RemessaGravaIdentificacaoDoSistemaAntesDoNumeroDaRemessa()
        {
            var conta = CnabTeste.Conta("237_CNAB400_MKM", "237", "1234-5", "0012345", "6", "09");
            conta.DocumentosCobranca.Add(CnabTeste.Documento());
            var header = CnabTeste.Remessa(conta)[0];
            Assert.Equal(400, header.Length);
            Assert.Equal("MX", CnabTeste.Colunas(header, 109, 110));
            Assert.Equal("0000007", CnabTeste.Colunas(header, 111, 117));
            Assert.Equal("000001", CnabTeste.Colunas(header, 395, 400));
        }
    }
}
