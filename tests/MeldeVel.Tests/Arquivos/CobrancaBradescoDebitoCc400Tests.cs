using MeldeVel.Infra.Arquivos.Bancos;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>Bradesco CNAB 400 account debit (layout 237_DebitoCC): the remittance header.</summary>
    public class CobrancaBradescoDebitoCc400Tests
    {
        [Fact]
        public void RemessaGravaOHeaderNasColunasDoLayout()
        {
            var conta = CnabTeste.Conta("237_DebitoCC", "237", "1234-5", "0012345", "6", "09");
            var documento = CnabTeste.Documento();
            documento.ContaCorrenteSacado = new IdentificacaoDaContaCorrente
            {
                CodigoDoBanco = "237", NumeroDaAgencia = "4321", DigitoVerificadorDaAgencia = "0", NumeroDaConta = "0098765", DigitoVerificadorDaConta = "1"
            };
            conta.DocumentosCobranca.Add(documento);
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
