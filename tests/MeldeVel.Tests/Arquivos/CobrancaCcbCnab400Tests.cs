/*
 * Tests for Banco CCB CNAB 400 (layout "320_CNAB400"). One test checks that the remittance's
 * type-2 detail leaves its columns 273-394 blank. The other checks that reading a return
 * consisting only of a header and a trailer sets the account's DataDoArquivo and Banco.
 */
using System;
using System.IO;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>Banco CCB CNAB 400 collection through ContaCorrenteCobranca.</summary>
    public class CobrancaCcbCnab400Tests
    {
        [Fact]
        public void RemessaDeixaEmBrancoAsColunas273A394DoDetalheTipo2()
        {
            var conta = CnabTeste.Conta("320_CNAB400", "320", "1234", "123456", "7", "1");
            conta.DocumentosCobranca.Add(CnabTeste.Documento());

            var linhas = CnabTeste.Remessa(conta);

            // Exactly one line may start with "2", the detail type 2 produced for the single
            // document.
            var detalhe2 = Assert.Single(linhas, l => l.StartsWith("2"));
            // Columns 273 to 394 inclusive span 394 - 273 + 1 = 122 columns, all expected as
            // spaces.
            Assert.Equal(new string(' ', 122), CnabTeste.Colunas(detalhe2, 273, 394));
        }

        /// <summary>The return header carries the bank at 77-79 and the recording date at 95-100.</summary>
        [Fact]
        public void RetornoLeADataEOBancoDoHeader()
        {
            var conta = CnabTeste.Conta("320_CNAB400", "320", "1234", "123456", "7", "1");
            var header = CnabTeste.Linha(400, (1, "02RETORNO01COBRANCA"), (27, "0004567890"), (47, "EMPRESA TESTE LTDA"),
                (77, "320BANCO CCB"), (95, "04032501600DEN0000007"), (395, "000001"));
            var trailer = CnabTeste.Linha(400, (1, "9201320"), (44, "040325"), (391, "0000029320"));
            var arquivo = CnabTeste.ArquivoTemporario(header, trailer);

            conta.LeiaArquivoDeRetorno(arquivo);
            File.Delete(arquivo);

            Assert.Equal(new DateTime(2025, 3, 4), conta.DataDoArquivo);
            Assert.Equal("320", conta.Banco);
        }
    }
}
