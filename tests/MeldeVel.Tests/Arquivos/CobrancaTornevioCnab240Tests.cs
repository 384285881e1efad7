/*
 * Tests a Tornevio CNAB 240 return in which an optional Y-01 segment follows the T/U pair. The
 * extra line must not add a second occurrence or change the credited value read from U.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Tornevio CNAB 240 return through ContaCorrenteCobranca: a T/U pair followed by the optional
    /// Y-01 segment (the payer's guarantor), 240 columns wide like every other line.
    /// </summary>
    public class CobrancaTornevioCnab240Tests
    {
        [Fact]
        public void RetornoComSegmentoY01AchaALiquidacao()
        {
            var conta = CnabTeste.Conta("756_Cnab240", "756", "1234", "123456", "7", "1");
            var header = CnabTeste.Linha(240, (1, "75600000"), (73, "EMPRESA TESTE LTDA"), (143, "204032025"));
            var headerLote = CnabTeste.Linha(240, (1, "75600011T01"), (192, "04032025"));
            // The nosso número starts at column 38 in this layout.
            var segmentoT = CnabTeste.Linha(240, (1, "7560001300001T 06"), (38, "0000000123"), (59, "NF1001"),
                (74, "03032025"), (82, "000000000015000"), (106, "55"), (199, "000000000000250"));
            var segmentoU = CnabTeste.Linha(240, (1, "7560001300002U 06"), (18, string.Concat(Enumerable.Repeat("000000000000000", 8))),
                (78, "000000000015000"), (93, "000000000014750"), (138, "0403202505032025"), (166, "000000000000000"));
            // Y-01 carries sequence 00003, and "06" then "01" in columns 16-19. It is built 240
            // wide, like the other lines.
            var segmentoY01 = CnabTeste.Linha(240, (1, "7560001300003Y 0601"), (20, "2"), (21, "123456789090000"), (36, "SACADOR AVALISTA"));
            var trailerLote = CnabTeste.Linha(240, (1, "75600015"), (18, "000005"), (30, new string('0', 17)), (53, new string('0', 17)),
                (76, new string('0', 17)), (99, new string('0', 17)));
            var trailer = CnabTeste.Linha(240, (1, "75699999"), (18, "000001000007"));
            var arquivo = CnabTeste.ArquivoTemporario(header, headerLote, segmentoT, segmentoU, segmentoY01, trailerLote, trailer);

            conta.LeiaArquivoDeRetorno(arquivo);
            File.Delete(arquivo);

            var lida = Assert.Single(conta.OcorrenciasCobranca);
            Assert.Equal("06", lida.OcorrenciaCodigo);
            // 147.50 comes from "000000000014750" at U's column 93, so the Y-01 line does not
            // disturb the pairing of T and U.
            Assert.Equal(147.50m, lida.ValorCredito);
            Assert.True(lida.Pagamento);
        }
    }
}
