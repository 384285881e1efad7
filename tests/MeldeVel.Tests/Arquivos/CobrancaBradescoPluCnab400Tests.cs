using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>Bradesco CNAB 400 through Banco Plural as correspondent (237_CNAB400_PLU): the remittance header's columns.</summary>
    public class CobrancaBradescoPluCnab400Tests
    {
        [Fact]
        public void RemessaGravaOHeaderNasColunasDoLayout()
        {
            var conta = CnabTeste.Conta("237_CNAB400_PLU", "237", "1234-5", "0012345", "6", "09");
            conta.DocumentosCobranca.Add(CnabTeste.Documento());
            var header = CnabTeste.Remessa(conta)[0];
            Assert.Equal(400, header.Length);
            Assert.Equal("01REMESSA01COBRANCA", CnabTeste.Colunas(header, 1, 19));
            Assert.Equal("00000000000004567890", CnabTeste.Colunas(header, 27, 46));
            Assert.Equal("237BRADESCO", CnabTeste.Colunas(header, 77, 87));
            Assert.Equal("MX0000007", CnabTeste.Colunas(header, 109, 117));
            Assert.Equal("000001", CnabTeste.Colunas(header, 395, 400));
        }
    }
}
