/*
 * Tests for the Itaú CNAB 400 return, and for the Arbi header, which uses the same columns.
 * Header, Detalhe and Trailer build a three-line file in which only the occurrence code varies.
 * The theory then shows that Pagamento follows that code's status in the layout's table, while the
 * credited-value columns stay zero and no credit date is filled.
 */
using System.IO;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Itau CNAB 400 return read through ContaCorrenteCobranca: an occurrence counts as paid when
    /// the bank's table marks it settled (06, Baixado), even without a credit date or credited
    /// value; a confirmation (02) does not.
    /// </summary>
    public class CobrancaItauCnab400RetornoTests
    {
        private static string Header() => CnabTeste.Linha(400, (1, "02RETORNO01COBRANCA"), (27, "123400012345"),
            (47, "EMPRESA TESTE LTDA"), (77, "341BANCO ITAU SA"), (95, "040325"), (395, "000001"));

        /// <summary>
        /// The occurrence code goes into columns 109-110 and the occurrence date "040325" into
        /// 111-116. Columns 153-165 hold 15000, which reads as 150.00. The zeros at 176 and in the
        /// six 13-digit fields from 215 leave the credited amounts at zero.
        /// </summary>
        private static string Detalhe(string ocorrencia) => CnabTeste.Linha(400, (1, "102"), (4, "11222333000181"),
            (18, "123400012345"), (38, "55"), (83, "109000001239"), (95, "0000000000000"), (108, "I"),
            (109, ocorrencia), (111, "040325"), (117, "NF1001"), (147, "030325"), (153, "0000000015000"),
            (166, "34112345"), (176, "0000000000000"), (215, string.Concat(System.Linq.Enumerable.Repeat("0000000000000", 6))),
            (395, "000002"));

        private static string Trailer() => CnabTeste.Linha(400, (1, "9201341"), (395, "000003"));

        /// <summary>
        /// "06" is expected to count as paid and "02" not, even though the rest of the line is
        /// identical.
        /// </summary>
        [Theory]
        [InlineData("06", true)]
        [InlineData("02", false)]
        public void PagamentoSegueOStatusDaOcorrenciaSemDataDeCredito(string ocorrencia, bool pago)
        {
            var conta = CnabTeste.Conta("341_Cnab400", "341", "1234", "00012345", "5", "109");
            var arquivo = CnabTeste.ArquivoTemporario(Header(), Detalhe(ocorrencia), Trailer());

            conta.LeiaArquivoDeRetorno(arquivo);
            File.Delete(arquivo);

            var lida = Assert.Single(conta.OcorrenciasCobranca);
            Assert.Equal(ocorrencia, lida.OcorrenciaCodigo);
            // ValorPago is 150.00 in both cases. Only Pagamento differs, so it rests on the
            // occurrence code.
            Assert.Equal(150.00m, lida.ValorPago);
            Assert.Equal(pago, lida.Pagamento);
        }

        /// <summary>Arbi's return header follows Itau's columns: bank 213 at 77-79, date at 95-100.</summary>
        [Fact]
        public void ArbiLeADataDoHeaderNasColunasDoLayout()
        {
            // Layout "213_Cnab400" with bank 213, read with the same header columns as Itaú.
            var conta = CnabTeste.Conta("213_Cnab400", "213", "1234", "00012345", "5", "109");
            var header = CnabTeste.Linha(400, (1, "02RETORNO01COBRANCA"), (27, "123400012345"),
                (47, "EMPRESA TESTE LTDA"), (77, "213BANCO ARBI"), (95, "040325"), (395, "000001"));
            var arquivo = CnabTeste.ArquivoTemporario(header, CnabTeste.Linha(400, (1, "9201213"), (395, "000002")));

            conta.LeiaArquivoDeRetorno(arquivo);
            File.Delete(arquivo);

            // "040325" at columns 95-100, read as DDMMYY, gives 4 March 2025.
            Assert.Equal(new System.DateTime(2025, 3, 4), conta.DataDoArquivo);
        }
    }
}
