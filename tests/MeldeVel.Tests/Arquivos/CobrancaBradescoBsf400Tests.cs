using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>Bradesco CNAB 400 layout 237_CNAB400_BSF: the remittance header.</summary>
    public class CobrancaBradescoBsf400Tests
    {
        [Fact]
        public void RemessaGravaOHeaderNasColunasDoLayout()
        {
            var conta = CnabTeste.Conta("237_CNAB400_BSF", "237", "1234-5", "0012345", "6", "09");
            conta.DocumentosCobranca.Add(CnabTeste.Documento());
            var header = CnabTeste.Remessa(conta)[0];
            Assert.Equal(400, header.Length);
            Assert.Equal("01REMESSA01COBRANCA", CnabTeste.Colunas(header, 1, 19));
            Assert.Equal("237", CnabTeste.Colunas(header, 77, 79));
            Assert.Equal("MX", CnabTeste.Colunas(header, 109, 110));
            Assert.Equal("0000007", CnabTeste.Colunas(header, 111, 117));
            Assert.Equal("000001", CnabTeste.Colunas(header, 395, 400));
        }
    }
}
