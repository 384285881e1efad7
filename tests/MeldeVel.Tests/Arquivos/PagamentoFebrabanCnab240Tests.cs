/*
 * Reads generic CNAB 240 payment returns through ContaCorrente, using layout code 999_CNAB240 with
 * bank 001, from lines built by CnabTeste. One case reads a full file with header, batch header,
 * segment A, batch trailer and trailer, and checks every mapped field of the one payment. The
 * other reads a segment A followed by a reversal segment C, without any framing lines, and checks
 * that the C neither adds a payment nor changes the amount.
 */
using System;
using System.IO;
using MeldeVel.Infra.Arquivos.Pagamento;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// A FEBRABAN CNAB 240 payment return read through ContaCorrente, as the payment-return job
    /// reads it: segment A's favoured party, amount, dates and occurrence codes.
    /// </summary>
    public class PagamentoFebrabanCnab240Tests
    {
        [Fact]
        public void RetornoLeOSegmentoA()
        {
            // Each pair places its text at a starting column. Record type is at column 8 and, on
            // detail lines, the segment letter at column 14.
            var header = CnabTeste.Linha(240, (1, "00100000"), (18, "211222333000181"), (73, "EMPRESA TESTE LTDA"),
                (103, "BANCO DO BRASIL"), (143, "0892"), (147, "05032025120000000001"));
            var headerLote = CnabTeste.Linha(240, (1, "0010001"), (8, "1C2001046"), (18, "211222333000181"));
            var segmentoA = CnabTeste.Linha(240, (1, "0010001300001A000"), (18, "000341012345000000012345"),
                (42, "6 FORNECEDOR EXEMPLO LTDA"), (74, "PAG000123"), (94, "05032025BRL000000000000000000000000098765"),
                (135, "NN7788"), (155, "05032025000000000098765"), (231, "00BD"));
            var trailerLote = CnabTeste.Linha(240, (1, "00100015"), (18, "000003000000000000098765"));
            var trailer = CnabTeste.Linha(240, (1, "00199999"), (18, "000001000005"));
            var arquivo = CnabTeste.ArquivoTemporario(header, headerLote, segmentoA, trailerLote, trailer);
            // The bank code is set on the account rather than taken from the layout code.
            var conta = new ContaCorrente { LayoutDePagamento = "999_CNAB240", CodigoDoBanco = "001" };

            conta.LeiaArquivoDeRetornoDePagamento(arquivo);
            File.Delete(arquivo);

            var pagamento = Assert.Single(conta.ListaDePagamentos);
            // The text at column 42 starts with two other columns, so the name starts at column
            // 44. Trim removes the padding up to the field's end.
            Assert.Equal("FORNECEDOR EXEMPLO LTDA", pagamento.Cedente.Nome.Trim());
            Assert.Equal("PAG000123", pagamento.SeuNumero.Trim());
            // Two implied decimals: 098765 after the date and currency gives 987.65.
            Assert.Equal(987.65m, pagamento.ValorDoPagamento);
            Assert.Equal("NN7788", pagamento.NossoNumero.Trim());
            Assert.Equal(new DateTime(2025, 3, 5), pagamento.DataDePagamento);
            // The text "00BD" at column 231 splits into two-character codes. Only the first two
            // are compared, so the list may hold more entries.
            Assert.Equal(new[] { "00", "BD" }, pagamento.OcorrenciasDeRetorno.GetRange(0, 2).ToArray());
        }

        [Fact]
        public void RetornoComSegmentoCDeEstornoLeOPagamento()
        {
            var segmentoA = CnabTeste.Linha(240, (1, "0010001300001A000"), (18, "000341012345000000012345"),
                (42, "6 FORNECEDOR EXEMPLO LTDA"), (74, "PAG000123"), (94, "05032025BRL000000000000000000000000098765"),
                (135, "NN7788"), (155, "05032025000000000098765"), (231, "00"));
            // The C line reuses sequence number 2 of the same batch and carries zeros for its
            // amount fields.
            var segmentoC = CnabTeste.Linha(240, (1, "0010001300002C"), (18, new string('0', 75)), (93, "00341 000000012345 "),
                (113, "000000000000000"));
            var arquivo = CnabTeste.ArquivoTemporario(segmentoA, segmentoC);
            var conta = new ContaCorrente { LayoutDePagamento = "999_CNAB240", CodigoDoBanco = "001" };

            conta.LeiaArquivoDeRetornoDePagamento(arquivo);
            File.Delete(arquivo);

            // One payment, and its amount is the A's 987.65.
            Assert.Equal(987.65m, Assert.Single(conta.ListaDePagamentos).ValorDoPagamento);
        }
    }
}
