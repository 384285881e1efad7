using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>Bradesco CNAB 400 layout 237_CNAB400_UNI: the remittance header holds "0" in column 1, "MX" in columns 109-110, the remittance number in 111-117 and its sequence in 395-400.</summary>
    public class CobrancaBradescoUni400Tests
    {
        [Fact]
        public void RemessaGravaOHeaderNasColunasDoLayout()
        {
            var conta = CnabTeste.Conta("237_CNAB400_UNI", "237", "1234", "0012345", "6", "9");
            var documento = CnabTeste.Documento();
            documento.CodigoConvenio = conta.CodigoConvenio;
            conta.DocumentosCobranca.Add(documento);
            var header = CnabTeste.Remessa(conta)[0];
            Assert.Equal(400, header.Length);
            Assert.Equal("01REMESSA01COBRANCA", CnabTeste.Colunas(header, 1, 19));
            Assert.Equal("MX", CnabTeste.Colunas(header, 109, 110));
            Assert.Equal("0000007", CnabTeste.Colunas(header, 111, 117));
            Assert.Equal("000001", CnabTeste.Colunas(header, 395, 400));
        }
    }
}
