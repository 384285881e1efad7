/*
 * Checks CNAB 240 layout "047_Cnab240" by exact columns. The remittance test finds the file header
 * at index 0 and the batch header by its record type. It checks the layout versions and the
 * company, number and date fields that follow them. The return test reads a hand-built file made
 * of file header, batch header, segments T and U, batch trailer and trailer. Segments T and U of
 * one slip become a single occurrence, with the paid value taken from U's columns.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Banese (bank 047) CNAB 240 collection through ContaCorrenteCobranca: the file header holds
    /// the file layout version in columns 164 to 166 and the batch header the batch layout version
    /// in columns 14 to 16, so the fields after them follow in their FEBRABAN columns.
    /// </summary>
    public class CobrancaBaneseCnab240Tests
    {
        [Fact]
        public void RemessaGravaAsVersoesDoLayoutNasSuasColunas()
        {
            var conta = CnabTeste.Conta("047_Cnab240", "047", "1234", "123456789", "0", "1");
            var documento = CnabTeste.Documento();
            documento.CodigoConvenio = conta.CodigoConvenio;
            conta.DocumentosCobranca.Add(documento);
            var linhas = CnabTeste.Remessa(conta);
            // File layout version 101 sits at 164-166, and the five digits at 167-171 after it
            // must stay zeros.
            Assert.Equal("101", CnabTeste.Colunas(linhas[0], 164, 166));
            Assert.Equal("00000", CnabTeste.Colunas(linhas[0], 167, 171));
            // Substring(7, 1) is zero-based and reads column 8, the record type, where 1 marks the
            // batch header.
            var headerLote = linhas.Single(l => l.Substring(7, 1) == "1");
            // Batch layout version 060 at 14-16 is followed by the inscription type 2 at 18 and
            // the 15-digit company number at 19-33.
            Assert.Equal("060", CnabTeste.Colunas(headerLote, 14, 16));
            Assert.Equal("2", CnabTeste.Colunas(headerLote, 18, 18));
            Assert.Equal("011222333000181", CnabTeste.Colunas(headerLote, 19, 33));
            Assert.Equal("EMPRESA TESTE LTDA", CnabTeste.Colunas(headerLote, 74, 103).Trim());
            // The remittance number takes eight digits at 184-191, and the date of writing takes
            // ddMMyyyy at 192-199, which is why the test compares it with DateTime.Today.
            Assert.Equal("00000007", CnabTeste.Colunas(headerLote, 184, 191));
            Assert.Equal(DateTime.Today.ToString("ddMMyyyy"), CnabTeste.Colunas(headerLote, 192, 199));
        }

        [Fact]
        public void RetornoLeOLoteComOHeaderNasColunasDoLayout()
        {
            var conta = CnabTeste.Conta("047_Cnab240", "047", "1234", "123456789", "0", "1");
            // At 143 the header holds the return code 2, then date 04032025 at 144-151, time
            // 120000 at 152-157, sequence 000001 at 158-163 and version 101 at 164-166.
            var header = CnabTeste.Linha(240, (1, "04700000"), (18, "211222333000181"), (73, "EMPRESA TESTE LTDA"),
                (103, "BANESE"), (143, "204032025120000000001101"));
            // The first piece spans columns 1-33: bank 047, lot 0001, record type 1 at 8, T at 9,
            // 01 at 10-11, version 060 at 14-16 and the company inscription from 18. At 184 come
            // the number 00000007, then the date 04032025 at 192-199 and the credit date 05032025
            // at 200-207.
            var headerLote = CnabTeste.Linha(240, (1, "04700011T01  060 2011222333000181"), (74, "EMPRESA TESTE LTDA"),
                (184, "000000070403202505032025"));
            // Record type 3 is at column 8, sequence 00001 at 9-13, letter T at 14 and occurrence
            // 06 at 16-17. At 74 come the due date (74-81), the 15-digit value 150,00 (82-96) and
            // bank 047 (97-99).
            var segmentoT = CnabTeste.Linha(240, (1, "0470001300001T 06"), (38, "00000000123"), (58, "1NF1001"),
                (74, "03032025000000000015000047"), (106, "55"), (199, "000000000000100"), (214, "0000000000"));
            // At 78, paid 150,00 takes columns 78-92 and credit 149,00 takes 93-107, followed by
            // zeros. At 138, the occurrence date takes 138-145 and the credit date takes 146-153.
            var segmentoU = CnabTeste.Linha(240, (1, "0470001300002U 06"), (18, string.Concat(Enumerable.Repeat("000000000000000", 4))),
                (78, "000000000015000000000000014900000000000000000000000000000000"), (138, "0403202505032025"),
                (166, "000000000000000"));
            var trailerLote = CnabTeste.Linha(240, (1, "04700015"), (18, "000004"), (24, string.Concat(Enumerable.Repeat("00000000000000000000000", 4))));
            var trailer = CnabTeste.Linha(240, (1, "04799999"), (18, "000001000006"));
            var arquivo = CnabTeste.ArquivoTemporario(header, headerLote, segmentoT, segmentoU, trailerLote, trailer);

            conta.LeiaArquivoDeRetorno(arquivo);
            File.Delete(arquivo);

            var lida = Assert.Single(conta.OcorrenciasCobranca);
            Assert.Equal("06", lida.OcorrenciaCodigo);
            Assert.Equal("00000000123", lida.NossoNumero);
            Assert.Equal(150.00m, lida.ValorPago);
            Assert.Equal(149.00m, lida.ValorCredito);
            Assert.Equal("05/03/2025", lida.DataCredito);
            Assert.True(lida.Pagamento);
        }
    }
}
