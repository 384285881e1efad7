using System.IO;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>Ixmevik (bank 637) CNAB 400 collection through ContaCorrenteCobranca.</summary>
    public class CobrancaIxmevikCnab400Tests
    {
        /// <summary>A line for an event without payment leaves the credit date zero-filled; the file still reads.</summary>
        [Fact]
        public void RetornoLeOcorrenciaSemDataDeCredito()
        {
            var conta = CnabTeste.Conta("637_CNAB400", "637", "1234", "0012345", "6", "1");
            var header = CnabTeste.Linha(400, (1, "02RETORNO01COBRANCA"), (77, "637"), (94, "1111111"), (395, "000001"));
            var detalhe = CnabTeste.Linha(400, (1, "102"), (4, new string('0', 391)), (108, "02"), (110, "1111111"), (146, "1111111"), (395, "000002"));
            var trailer = CnabTeste.Linha(400, (1, "9201637"), (395, "000003"));
            var arquivo = CnabTeste.ArquivoTemporario(header, detalhe, trailer);

            conta.LeiaArquivoDeRetorno(arquivo);
            File.Delete(arquivo);

            var ocorrencia = Assert.Single(conta.OcorrenciasCobranca);
            Assert.False(ocorrencia.Pagamento);
        }
    }
}
