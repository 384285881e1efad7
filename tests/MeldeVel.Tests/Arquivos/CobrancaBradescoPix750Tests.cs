using System.IO;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>Bradesco Pix 750 return files read through ContaCorrenteCobranca, as the service runs it.</summary>
    public class CobrancaBradescoPix750Tests
    {
        /// <summary>The trailer is "9", the return code, the service code and then the bank's ISPB.</summary>
        [Fact]
        public void RetornoComTrailerDoBancoLeAsOcorrencias()
        {
            var conta = CnabTeste.Conta("237_COB_PIX", "237", "1234-5", "0012345", "6", "09");
            var arquivo = CnabTeste.ArquivoTemporario(
                CnabTeste.Linha(750, (1, "02RETORNO01PIX"), (27, "60746948"), (156, "04032025"), (745, "000001")),
                CnabTeste.Linha(750, (1, "160746948"), (132, "06"), (134, "04032025"), (142, "TX123"),
                    (200, new string('0', 119)), (285, "00000000000015000"), (668, "000"), (745, "000002")),
                CnabTeste.Linha(750, (1, "920160746948"), (745, "000003")));

            conta.LeiaArquivoDeRetorno(arquivo);
            File.Delete(arquivo);

            var ocorrencia = Assert.Single(conta.OcorrenciasCobranca);
            Assert.Equal("06", ocorrencia.OcorrenciaCodigo);
            Assert.Equal(150.00m, ocorrencia.ValorPago);
            Assert.True(ocorrencia.Pagamento);
        }
    }
}
