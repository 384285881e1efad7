/*
 * Reads an Itaú SISPAG return with two batches and checks that each payment takes its data from
 * its own batch. The first batch is a TED batch with segment A only, and the second is a bill
 * batch with segment J followed by segment Z. RetornoItauPag240Pix.LeiaArquivoDeRetorno returns a
 * ContaCorrente whose payment list follows the file order: the TED first, then the bill. The
 * temporary file is deleted before any assertion runs.
 */
using System.IO;
using MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using Xunit;

namespace MeldeVel.Tests.Arquivos.Pagamento
{
    /// <summary>
    /// An Itaú SISPAG CNAB 240 payment return read by the bank's return reader.
    /// </summary>
    public class PagamentoItauCnab240Tests
    {
        [Fact]
        public void RetornoDaAoSegmentoAAFormaDoSeuLoteESemAutenticacaoDeOutroLote()
        {
            var header = CnabTeste.Linha(240, (1, "34100000"), (15, "0802211222333000181"), (73, "EMPRESA TESTE LTDA"),
                (143, "205032025120000"));
            // The payment form code in this batch header is what the reader must attach to the
            // batch's segment A, where it is expected as TedOutroTitular.
            var headerLoteTed = CnabTeste.Linha(240, (1, "34100011C2041030 211222333000181"));
            var segmentoA = CnabTeste.Linha(240, (1, "3410001300001A000018237"), (44, "FORNECEDOR EXEMPLO LTDA"),
                (84, "PAG0000123"), (94, "05032025REA"), (115, "00000000000000098765"), (155, "05032025000000000000000"),
                (231, "BE"));
            var trailerLoteTed = CnabTeste.Linha(240, (1, "34100015"), (18, "000003000000000000098765"), (42, "000000000000000000"));
            var headerLoteBoleto = CnabTeste.Linha(240, (1, "34100021C2031030 211222333000181"));
            var segmentoJ = CnabTeste.Linha(240, (1, "3410002300001J000"), (18, "34191790010104351004791020150008291070026000"),
                (62, "BENEFICIARIO EXEMPLO"), (92, "05032025000000000012345000000000000000000000000000000"),
                (145, "05032025000000000012345000000000000000"), (183, "BOL0000456"), (231, "00"));
            // Segment Z follows J inside the second batch and carries the authentication text. It
            // belongs only to the bill, so the earlier TED must not pick it up.
            var segmentoZ = CnabTeste.Linha(240, (1, "3410002300002Z"), (15, "AUTENTICACAO-DO-BOLETO"));
            var trailerLoteBoleto = CnabTeste.Linha(240, (1, "34100025"), (18, "000004000000000000012345"), (42, "000000000000000000"));
            var trailer = CnabTeste.Linha(240, (1, "34199999"), (18, "000002000009"));
            var arquivo = CnabTeste.ArquivoTemporario(header, headerLoteTed, segmentoA, trailerLoteTed,
                headerLoteBoleto, segmentoJ, segmentoZ, trailerLoteBoleto, trailer);

            var conta = new RetornoItauPag240Pix().LeiaArquivoDeRetorno(arquivo);
            File.Delete(arquivo);

            Assert.Equal(2, conta.ListaDePagamentos.Count);
            var ted = conta.ListaDePagamentos[0];
            // The value 98765 at column 115 of segment A has two implied decimals, so it reads as
            // 987.65.
            Assert.Equal(987.65m, ted.ValorDoPagamento);
            Assert.Equal(EnumFormaDePagamento.TedOutroTitular, ted.FormaDePagamento);
            // A payment whose batch has no segment Z is expected to have an empty string here,
            // neither null nor the bill's authentication text.
            Assert.Equal("", ted.AutenticacaoDoPagamento);
            Assert.Equal("AUTENTICACAO-DO-BOLETO", conta.ListaDePagamentos[1].AutenticacaoDoPagamento.Trim());
        }
    }
}
