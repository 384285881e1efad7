/*
 * Checks that a Banco Guanabara CNAB 400 return made of just a header and a trailer is enough to
 * set the account's DataDoArquivo.
 */
using System.IO;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Banco Guanabara CNAB 400 collection through ContaCorrenteCobranca: the return header gives
    /// the file's date (columns 95-100).
    /// </summary>
    public class CobrancaGuanabaraCnab400Tests
    {
        [Fact]
        public void RetornoLeADataDoHeader()
        {
            var conta = CnabTeste.Conta("612_Cnab400", "612", "1234", "0012345", "6", "21");
            // "040325" in columns 95-100 is DDMMYY, so 4 March 2025 is expected.
            var header = CnabTeste.Linha(400, (1, "02RETORNO01COBRANCA"), (47, "EMPRESA TESTE LTDA"),
                (77, "612BANCO GUANABARA"), (95, "040325"), (395, "000001"));
            // The trailer carries only its record code and the sequence 000002, which is enough
            // for the read to finish.
            var arquivo = CnabTeste.ArquivoTemporario(header, CnabTeste.Linha(400, (1, "9201612"), (395, "000002")));

            conta.LeiaArquivoDeRetorno(arquivo);
            File.Delete(arquivo);

            Assert.Equal(new System.DateTime(2025, 3, 4), conta.DataDoArquivo);
        }
    }
}
