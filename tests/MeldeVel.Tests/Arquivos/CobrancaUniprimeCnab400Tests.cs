/*
 * Reads a 400-column Uniprime return for layout 084_CNAB400 from a temporary file through
 * LeiaArquivoDeRetorno and checks the single occurrence it yields. It then parses the trailer with
 * a FileHelpers engine. Unlike the 084_CNAB240 return, here the detail also fills columns 18-82
 * and the dates come back formatted as dd/MM/yyyy.
 */
using System;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime.Cnab400.Registros.Retorno;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Uniprime (bank 084) CNAB 400 collection return through ContaCorrenteCobranca: header, detail
    /// and trailer carry their record type in column 1 and their fields after it.
    /// </summary>
    public class CobrancaUniprimeCnab400Tests
    {
        [Fact]
        public void RetornoLeOsCamposNasColunasDoLayout()
        {
            var conta = CnabTeste.Conta("084_CNAB400", "084", "1234", "12345678", "9", "009");
            var header = CnabTeste.Linha(400, (1, "02RETORNO01COBRANCA"), (27, "00000000000004567890"), (47, "EMPRESA TESTE LTDA"),
                (77, "084UNIPRIME"), (95, "040325"), (380, "050325"), (395, "000001"));
            // The block at column 18 ends with agency 01234 and account 1234567, and CONTROLE55 at
            // 38-47 comes back as NumeroControle. NossoNumero 000000001234 is the last twelve of
            // the twenty digits at columns 63-82.
            var detalhe = CnabTeste.Linha(400, (1, "10211222333000181"), (18, "0000009012341234567"), (37, "8CONTROLE55"),
                (63, "00000000000000001234"), (108, "106040325NF1001"), (147, "030325"),
                (153, "0000000015000084000000"), (176, string.Concat(Enumerable.Repeat("0000000000000", 6))),
                (254, "0000000014900"), (267, string.Concat(Enumerable.Repeat("0000000000000", 2))),
                (296, "050325"), (319, "0000000000"), (395, "000002"));
            var trailer = CnabTeste.Linha(400, (1, "9201084"), (18, "0000000100000000015000"), (395, "000003"));
            var arquivo = CnabTeste.ArquivoTemporario(header, detalhe, trailer);

            conta.LeiaArquivoDeRetorno(arquivo);
            File.Delete(arquivo);

            Assert.Equal("084", conta.Banco);
            Assert.Equal(new DateTime(2025, 3, 4), conta.DataDoArquivo);
            var lida = Assert.Single(conta.OcorrenciasCobranca);
            Assert.Equal("06", lida.OcorrenciaCodigo);
            Assert.Equal("1", lida.Carteira);
            Assert.Equal("01234", lida.Agencia);
            Assert.Equal("1234567", lida.ContaBancaria);
            Assert.Equal("CONTROLE55", lida.NumeroControle);
            Assert.Equal("000000001234", lida.NossoNumero);
            Assert.Equal("NF1001", lida.NumeroDocumento.Trim());
            Assert.Equal("084", lida.Banco);
            Assert.Equal(150.00m, lida.ValorCredito);
            Assert.Equal(149.00m, lida.ValorPago);
            // Dates written as ddMMyy (040325 at column 111, 030325 at 147, 050325 at 296) are
            // returned formatted as dd/MM/yyyy.
            Assert.Equal("04/03/2025", lida.DataOcorrencia);
            Assert.Equal("03/03/2025", lida.DataVencimentoTitulo);
            Assert.Equal("05/03/2025", lida.DataCredito);
            Assert.True(lida.Pagamento);
            var trailerLido = new FileHelperEngine<BancoUniprimeCob400TrailerRetorno>().ReadString(trailer).Single();
            Assert.Equal("00000001", trailerLido.QuantidadeTitulosEmCobranca);
            // ValorTotalCobranca is the raw 14-digit text at columns 26-39, meaning 150.00 with
            // two implied decimals.
            Assert.Equal("00000000015000", trailerLido.ValorTotalCobranca);
            Assert.Equal("000003", trailerLido.NumeroSequecial);
        }
    }
}
