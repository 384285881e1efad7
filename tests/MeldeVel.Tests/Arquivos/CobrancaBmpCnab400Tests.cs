/*
 * Reads a hand-built return file for CNAB 400 layout "274_CNAB400", which holds a header, a
 * detail, a type 3 split-payment record and a trailer. All values and dates of the single
 * occurrence come from the type 1 detail. Assert.Single shows the type 3 record adds no occurrence
 * of its own.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// BMP (bank 274) CNAB 400 return through ContaCorrenteCobranca: header, detail, split-payment
    /// detail and trailer each carry their record type in column 1 and their fields after it.
    /// </summary>
    public class CobrancaBmpCnab400Tests
    {
        [Fact]
        public void RetornoLeOsCamposNasColunasDoLayout()
        {
            var conta = CnabTeste.Conta("274_CNAB400", "274", "0001", "123456", "7", "1");
            var header = CnabTeste.Linha(400, (1, "02RETORNO01COBRANCA"), (27, "4567890"), (47, "EMPRESA TESTE LTDA"),
                (77, "274BANCO BMP"), (95, "040325"), (395, "000001"));
            // The 176 piece fills 176-292 with nine 13-digit zero values, and the 254 piece comes
            // after it and overwrites 254-266 with 149,00. At 166, bank 274 takes 166-168 before
            // the agency digits. Occurrence 06 takes 109-110, with its ddMMyy date at 111-116.
            var detalhe = CnabTeste.Linha(400, (1, "102"), (4, "11222333000181"), (38, "55"), (71, "000000000123"),
                (109, "06040325"), (117, "NF1001"), (147, "030325"), (153, "0000000015000"),
                (166, "27400001"), (176, string.Concat(Enumerable.Repeat("0000000000000", 9))), (254, "0000000014900"),
                (296, "050325"), (319, "0000000000"), (395, "000002"));
            // The split record repeats the slip's number at 18 and carries ddMMyyyy dates at three
            // column groups.
            var rateio = CnabTeste.Linha(400, (1, "3"), (18, "000000000123"), (151, "05032025"), (268, "05032025"),
                (385, "05032025"), (395, "000003"));
            var trailer = CnabTeste.Linha(400, (1, "9201274"), (395, "000004"));
            var arquivo = CnabTeste.ArquivoTemporario(header, detalhe, rateio, trailer);

            conta.LeiaArquivoDeRetorno(arquivo);
            File.Delete(arquivo);

            Assert.Equal("274", conta.Banco);
            Assert.Equal(new DateTime(2025, 3, 4), conta.DataDoArquivo);
            var lida = Assert.Single(conta.OcorrenciasCobranca);
            Assert.Equal("06", lida.OcorrenciaCodigo);
            Assert.Equal("000000000123", lida.NossoNumero);
            Assert.Equal("55", lida.NumeroControle);
            Assert.Equal("NF1001", lida.NumeroDocumento.Trim());
            Assert.Equal("274", lida.Banco);
            Assert.Equal(150.00m, lida.ValorPago);
            // ValorCredito is the 149,00 at 254-266, while ValorPago is the 150,00 at 153-165.
            Assert.Equal(149.00m, lida.ValorCredito);
            Assert.Equal("04/03/2025", lida.DataOcorrencia);
            Assert.Equal("05/03/2025", lida.DataCredito);
            Assert.True(lida.Pagamento);
        }
    }
}
