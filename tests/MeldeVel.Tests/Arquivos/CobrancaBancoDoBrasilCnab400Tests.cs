using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Banco do Brasil CBR641 (CNAB 400) collection through ContaCorrenteCobranca: each record of
    /// the remittance, optional ones included, takes its sequence number.
    /// </summary>
    public class CobrancaBancoDoBrasilCnab400Tests
    {
        [Fact]
        public void RemessaComDiasParaBaixaSemMultaNumeraORegistroOpcional()
        {
            var conta = CnabTeste.Conta("001_CBR641", "001", "1234-5", "123456", "7", "17");
            conta.CodigoConvenio = "1234567";
            var documento = CnabTeste.Documento();
            documento.CodigoConvenio = conta.CodigoConvenio;
            documento.NossoNumero = "12345670000000123";
            documento.DiasParaBaixaDevolucao = 30;
            conta.DocumentosCobranca.Add(documento);
            var linhas = CnabTeste.Remessa(conta);
            Assert.Equal(4, linhas.Length);
            Assert.Equal("000003", CnabTeste.Colunas(linhas[2], 395, 400));
            Assert.Equal("000004", CnabTeste.Colunas(linhas[3], 395, 400));
        }
    }
}
