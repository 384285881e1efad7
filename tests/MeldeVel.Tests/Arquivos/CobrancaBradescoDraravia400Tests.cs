using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>Bradesco CNAB 400 layout 237_CNAB400_Draravia: the remittance header and detail 1.</summary>
    public class CobrancaBradescoDraravia400Tests
    {
        [Fact]
        public void RemessaGravaIdentificacaoDoSistemaAntesDoNumeroDaRemessa()
        {
            var conta = CnabTeste.Conta("237_CNAB400_Draravia", "237", "1234-5", "0012345", "6", "09");
            conta.DocumentosCobranca.Add(CnabTeste.Documento());
            var header = CnabTeste.Remessa(conta)[0];
            Assert.Equal(400, header.Length);
            Assert.Equal("MX", CnabTeste.Colunas(header, 109, 110));
            Assert.Equal("0000007", CnabTeste.Colunas(header, 111, 117));
            Assert.Equal("000001", CnabTeste.Colunas(header, 395, 400));
        }

        [Fact]
        public void RemessaGravaOBancoDepoisDoNumeroDeControleDoParticipante()
        {
            var conta = CnabTeste.Conta("237_CNAB400_Draravia", "237", "1234-5", "0012345", "6", "09");
            conta.DocumentosCobranca.Add(CnabTeste.Documento());
            var detalhe = CnabTeste.Remessa(conta)[1];
            Assert.Equal(400, detalhe.Length);
            Assert.Equal("1", CnabTeste.Colunas(detalhe, 1, 1));
            Assert.Equal("0", CnabTeste.Colunas(detalhe, 21, 21));
            Assert.Equal("55", CnabTeste.Colunas(detalhe, 38, 62).Trim());
            Assert.Equal("237", CnabTeste.Colunas(detalhe, 63, 65));
            Assert.Equal("000002", CnabTeste.Colunas(detalhe, 395, 400));
        }
    }
}
