/*
 * Checks that a Santander CNAB 400 return made of a header and a trailer sets DataDoArquivo from
 * the header's DDMMYY date at column 95.
 */
using System;
using System.IO;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>Santander CNAB 400 return through ContaCorrenteCobranca: the header's movement date.</summary>
    public class CobrancaSantanderCnab400Tests
    {
        [Fact]
        public void RetornoLeADataDoArquivoDoHeader()
        {
            var conta = CnabTeste.Conta("033_Cnab400", "033", "1234", "12345678", "9", "1");
            // "040325" at columns 95-100 reads as 4 March 2025.
            var header = CnabTeste.Linha(400, (1, "02RETORNO01COBRANCA"), (47, "EMPRESA TESTE LTDA"),
                (77, "033SANTANDER"), (95, "040325"), (395, "000001"));
            var arquivo = CnabTeste.ArquivoTemporario(header, CnabTeste.Linha(400, (1, "9201033"), (395, "000002")));

            conta.LeiaArquivoDeRetorno(arquivo);
            File.Delete(arquivo);

            Assert.Equal(new DateTime(2025, 3, 4), conta.DataDoArquivo);
        }
    }
}
