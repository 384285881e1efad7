/*
 * Checks the 150-column automatic-debit layout "041_DebitoCC" in both directions. The remittance
 * test checks the A header, one E detail built from the payer's agency and account, and the Z
 * trailer with its count and total. The return test reads an A header, an F detail and a Z
 * trailer. The F detail becomes a single occurrence whose return code, agency, value, control
 * number and credit date come from fixed columns.
 */
using System;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Banrisul CNAB 150 automatic debit through ContaCorrenteCobranca: every record carries its
    /// letter (A, E, F, Z) in column 1.
    /// </summary>
    public class CobrancaBanrisulCnab150Tests
    {
        [Fact]
        public void RemessaGravaALetraDoRegistroNaColuna1()
        {
            var conta = CnabTeste.Conta("041_DebitoCC", "041", "1234", "123456", "7", "1");
            // The agreement code becomes columns 3-7 of the A record, right after A and the code
            // 1.
            conta.CodigoConvenio = "12345";
            var documento = CnabTeste.Documento();
            documento.CodigoConvenio = conta.CodigoConvenio;
            // The E detail takes the payer's agency at 27-30 from this account identification.
            documento.ContaCorrenteSacado = new IdentificacaoDaContaCorrente { NumeroDaAgencia = "4321", NumeroDaConta = "98765", DigitoVerificadorDaConta = "1" };
            conta.DocumentosCobranca.Add(documento);
            var linhas = CnabTeste.Remessa(conta);
            Assert.All(linhas, l => Assert.Equal(150, l.Length));
            Assert.Equal("A112345", CnabTeste.Colunas(linhas[0], 1, 7));
            Assert.Equal("041", CnabTeste.Colunas(linhas[0], 43, 45));
            Assert.Equal("DEBITO AUTOMATICO", CnabTeste.Colunas(linhas[0], 82, 98));
            Assert.Equal("E", CnabTeste.Colunas(linhas[1], 1, 1));
            Assert.Equal("4321", CnabTeste.Colunas(linhas[1], 27, 30));
            // The E detail writes dates as yyyyMMdd, unlike the ddMMyy of the CNAB 400 layouts,
            // with the 15-digit value right after it at 53-67.
            Assert.Equal("20250303", CnabTeste.Colunas(linhas[1], 45, 52));
            Assert.Equal("000000000015000", CnabTeste.Colunas(linhas[1], 53, 67));
            // Z is followed by the record count 000003 (A, E and Z) and the 17-digit total of the
            // values at 8-24.
            Assert.Equal("Z000003", CnabTeste.Colunas(linhas[2], 1, 7));
            Assert.Equal("00000000000015000", CnabTeste.Colunas(linhas[2], 8, 24));
        }

        [Fact]
        public void RetornoLeODebitoEfetuadoNasColunasDoLayout()
        {
            var conta = CnabTeste.Conta("041_DebitoCC", "041", "1234", "123456", "7", "1");
            // At 66, the date yyyyMMdd takes 66-73, the file number 000007 takes 74-79 and 05
            // takes 80-81, so DEBITO AUTOMATICO starts at 82. DataDoArquivo comes from 66-73.
            var header = CnabTeste.Linha(150, (1, "A212345"), (23, "EMPRESA TESTE LTDA"), (43, "041BANRISUL"),
                (66, "2025030400000705DEBITO AUTOMATICO"));
            // The agency 4321 is read from 27-30. The 45 piece holds the debit date at 45-52, the
            // value 150,00 at 53-67, return code 00 at 68-69 and 55 at 70-71, which is what
            // becomes NumeroControle.
            var detalhe = CnabTeste.Linha(150, (1, "F000432100098765"), (27, "43210432100987"),
                (45, "20250303000000000015000" + "00" + "55"), (130, "1000012345678909"), (150, "0"));
            var trailer = CnabTeste.Linha(150, (1, "Z000003" + "00000000000015000"));
            var arquivo = CnabTeste.ArquivoTemporario(header, detalhe, trailer);

            conta.LeiaArquivoDeRetorno(arquivo);
            File.Delete(arquivo);

            Assert.Equal("041", conta.Banco);
            Assert.Equal(new DateTime(2025, 3, 4), conta.DataDoArquivo);
            var lida = Assert.Single(conta.OcorrenciasCobranca);
            Assert.Equal("00", lida.OcorrenciaCodigo);
            Assert.Equal("4321", lida.Agencia);
            Assert.Equal(150.00m, lida.ValorCredito);
            Assert.Equal("55", lida.NumeroControle);
            Assert.Equal("03/03/2025", lida.DataCredito);
            // Return code 00 with a value and a date reads as a payment.
            Assert.True(lida.Pagamento);
        }
    }
}
