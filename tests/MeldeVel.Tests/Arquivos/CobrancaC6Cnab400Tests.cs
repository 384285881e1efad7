/*
 * Checks C6 CNAB 400 collection in two ways. One test writes a three-line return file, with a
 * header, one detail and a trailer, then reads it through the account and checks the detail's
 * occurrence and its single reason. The theory reads reason statuses straight from the layout's
 * occurrence table, with no file.
 */
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// C6 CNAB 400 collection through ContaCorrenteCobranca: a return's reason field holds
    /// four-digit codes, each looked up in the reasons of its occurrence, and each reason carries
    /// the status its table gives it.
    /// </summary>
    public class CobrancaC6Cnab400Tests
    {
        [Fact]
        public void RetornoDeBaixaAchaOMotivoNaTabelaDaOcorrencia()
        {
            var conta = CnabTeste.Conta("336_Cnab400", "336", "0001", "123456", "7", "10");
            var header = CnabTeste.Linha(400, (1, "02RETORNO01COBRANCA"), (77, "336"), (125, "040325"), (395, "000001"));
            // The reason field at column 378 holds "9202" followed by zeros, and the single reason
            // asserted below shows that the zero-filled groups add no reason. Occurrence "09" sits
            // at columns 109-110.
            var detalhe = CnabTeste.Linha(400, (1, "102"), (4, "11222333000181"), (38, "55"), (63, "000000000123"), (109, "09"),
                (111, "040325"), (147, "030325"), (153, "0000000015000"), (176, "0000000000000"), (228, new string('0', 65)),
                (296, "000000"), (378, "9202000000000000"), (395, "000002"));
            var trailer = CnabTeste.Linha(400, (1, "9"), (395, "000003"));
            var arquivo = CnabTeste.ArquivoTemporario(header, detalhe, trailer);

            conta.LeiaArquivoDeRetorno(arquivo);
            // The file is deleted once the read returns, so the assertions only use what the
            // account kept in memory.
            File.Delete(arquivo);

            var lida = Assert.Single(conta.OcorrenciasCobranca);
            Assert.Equal("09", lida.OcorrenciaCodigo);
            var motivo = Assert.Single(lida.MotivosOcorrencia);
            Assert.Equal("9202", motivo.Codigo);
            Assert.Equal("Liquidação no Guichê de Caixa em Dinheiro", motivo.Descricao);
        }

        [Theory]
        [InlineData("9238", StatusDeBoletoEnum.Rejeitado)]
        [InlineData("9239", StatusDeBoletoEnum.Confirmado)]
        public void AlegacaoDoPagadorRejeitaOuConfirmaOBoleto(string motivo, StatusDeBoletoEnum status)
        {
            // The layout is taken from the catalogue directly, without an account; First throws if
            // no layout has this code.
            var layout = new LayoutsDeCobranca().ObterTodosOsLayouts().First(l => l.CodigoDoLayout == "336_Cnab400");
            var alegacao = layout.ObterOcorrenciaBancarias().Single(o => o.Codigo == "35");
            // StatusTitulo holds an int, so the enum is converted with To<int> before comparing.
            Assert.Equal(status.To<int>(), alegacao.Motivos.Single(m => m.Codigo == motivo).StatusTitulo);
        }
    }
}
