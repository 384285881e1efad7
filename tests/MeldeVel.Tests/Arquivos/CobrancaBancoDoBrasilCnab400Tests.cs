/*
 * Covers two CNAB 400 layouts, "001_CBR641" for the remittance and "001_CBR641_6" for the return.
 * The remittance test sets DiasParaBaixaDevolucao so that an optional record is written, then
 * checks its numbering. The return test runs one hand-built detail twice, changing only the
 * credited value at column 306, and checks whether the occurrence is flagged as duplicate
 * discount.
 */
using System.IO;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Banco do Brasil CBR641 (CNAB 400) collection through ContaCorrenteCobranca: each record of
    /// the remittance, optional ones included, takes its sequence number; a return's discounted
    /// occurrence is flagged as duplicate discount only when less than the paid value was credited.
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
            // With no fine message, this setting is what adds the optional record between the
            // detail and the trailer.
            documento.DiasParaBaixaDevolucao = 30;
            conta.DocumentosCobranca.Add(documento);
            var linhas = CnabTeste.Remessa(conta);
            // Header, detail, optional record and trailer make four lines.
            Assert.Equal(4, linhas.Length);
            Assert.Equal("000003", CnabTeste.Colunas(linhas[2], 395, 400));
            // The trailer's 000004 shows the optional record was counted in the sequence; without
            // it the trailer would be 000003.
            Assert.Equal("000004", CnabTeste.Colunas(linhas[3], 395, 400));
        }

        [Theory]
        [InlineData("0000000015000", false)]
        [InlineData("0000000014750", true)]
        public void RetornoDescontadoComJurosMarcaDescontoDeDuplicataSoComCreditoMenor(string valorLancado, bool descontoDeDuplicata)
        {
            var conta = CnabTeste.Conta("001_CBR641_6", "001", "1234-5", "123456", "7", "17");
            var header = CnabTeste.Linha(400, (1, "02RETORNO01COBRANCA"), (77, "001"), (95, "040325"), (395, "000001"));
            // The 111 zeros at 182 fill columns 182-292 first, and the later pieces at 202 and 306
            // overwrite parts of them. The paid value at 153-165 is 150,00 and 0000000000250 at
            // 202-214 is 2,50. When valorLancado is 0000000015000, the credit equals the paid
            // 150,00 and no flag is set; when it is 0000000014750, 147,50 is less than 150,00 and
            // the flag is set.
            var detalhe = CnabTeste.Linha(400, (1, "100"), (38, "55"), (63, "000000000123"), (81, "00"), (107, "17"), (109, "72"),
                (111, "040325"), (147, "030325"), (153, "0000000015000"), (176, "040325"), (182, new string('0', 111)),
                (202, "0000000000250"), (306, valorLancado), (395, "000002"));
            var trailer = CnabTeste.Linha(400, (1, "9201001"), (395, "000003"));
            var arquivo = CnabTeste.ArquivoTemporario(header, detalhe, trailer);

            conta.LeiaArquivoDeRetorno(arquivo);
            File.Delete(arquivo);

            var lida = Assert.Single(conta.OcorrenciasCobranca);
            Assert.Equal(descontoDeDuplicata, lida.ValoresDescontoDuplicataVemDoLayout);
            // The modality follows the same flag: 2 when it is set, 0 when it is not.
            Assert.Equal(descontoDeDuplicata ? 2 : 0, lida.ModalidadeId);
        }
    }
}
