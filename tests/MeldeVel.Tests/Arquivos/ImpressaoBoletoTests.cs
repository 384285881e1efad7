using System.Collections.Generic;
using System.Text;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Imagens;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// A Bradesco slip printed as the print and e-mail jobs print it: the bank's default logo from the
    /// shipped image archive, the shipped layout "237_Boleto", a PDF per document.
    /// </summary>
    public class ImpressaoBoletoTests
    {
        [Fact]
        public void BoletoComOLayoutEOLogoPadraoGeraPdf()
        {
            var conta = CnabTeste.Conta("237_Cnab400", "237", "1234-5", "0012345", "6", "09");
            conta.EhRemessa = false;
            conta.LayoutDeBoleto = "237_Boleto";
            conta.AtribuiLogoDoBanco("237", new TodasAsImagensCobranca(null).ObterCaminhoDasImagens());
            var documento = CnabTeste.Documento();
            documento.NossoNumero = "00000000123-9";

            var boletos = conta.ObterBoletoParaImpressao(new List<DocumentoCobranca> { documento });

            Assert.Equal(new byte[] { 0xFF, 0xD8 }, new[] { documento.LogoDoBanco.Conteudo[0], documento.LogoDoBanco.Conteudo[1] });
            var pdf = Assert.Single(boletos).Value.ToArray();
            Assert.Equal("%PDF", Encoding.ASCII.GetString(pdf, 0, 4));
        }
    }
}
