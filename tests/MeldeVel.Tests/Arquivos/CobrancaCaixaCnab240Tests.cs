/*
 * Tests for Caixa CNAB 240 collection and for the ABC layout 246. The remittance tests build an
 * account and one sample document, generate the remittance lines with CnabTeste.Remessa, find
 * segment P by record type '3' in column 8 and the letter in column 14, and read its fields by
 * 1-based inclusive column ranges. The return tests work the other way round. They place text at
 * fixed columns to build 240-wide lines, write them to a temporary file, read that file through
 * LeiaArquivoDeRetorno, delete it, and then inspect the occurrences the account collected.
 */
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Caixa CNAB 240 collection through ContaCorrenteCobranca, a layout whose table hands on the
    /// FEBRABAN return table: segment P of the remittance, and a return's T/U pair found by its
    /// sequence numbers, its occurrence in the layout's table with status and reason.
    /// </summary>
    public class CobrancaCaixaCnab240Tests
    {
        [Fact]
        public void RemessaGravaOSegmentoPNasColunas()
        {
            // The arguments are layout code, bank, agency, account, account digit and carteira.
            // The Itaú remittance test confirms this order by finding each value at its own
            // columns in segment P.
            var conta = CnabTeste.Conta("104_Cnab240", "104", "1234", "123456", "7", "14");
            // The document copies the account's convênio, so both carry the same code when the
            // remittance is written.
            conta.CodigoConvenio = "123456";
            var documento = CnabTeste.Documento();
            documento.CodigoConvenio = conta.CodigoConvenio;
            // A 17-digit nosso número fills columns 41-57 exactly. The assertion below expects it
            // unchanged, with no padding or check digit added.
            documento.NossoNumero = "14000000000000123";
            conta.DocumentosCobranca.Add(documento);
            var linhas = CnabTeste.Remessa(conta);
            Assert.All(linhas, l => Assert.Equal(240, l.Length));
            // Substring is zero-based, so index 7 is column 8 (record type) and index 13 is column
            // 14 (segment letter). Single fails unless the one document yields exactly one segment
            // P.
            var segmentoP = linhas.Single(l => l.Substring(7, 1) == "3" && l.Substring(13, 1) == "P");
            Assert.Equal("104", CnabTeste.Colunas(segmentoP, 1, 3));
            // Columns 16-17 hold the movement code that a newly sent document gets.
            Assert.Equal("01", CnabTeste.Colunas(segmentoP, 16, 17));
            Assert.Equal("14000000000000123", CnabTeste.Colunas(segmentoP, 41, 57));
            // The due date is written as DDMMYYYY. The value has two implied decimals, so 150.00
            // becomes 15000, zero-padded to the 15 digits of columns 86-100.
            Assert.Equal("03032025", CnabTeste.Colunas(segmentoP, 78, 85));
            Assert.Equal("000000000015000", CnabTeste.Colunas(segmentoP, 86, 100));
        }

        [Fact]
        public void RemessaComAgenciaDoCedenteSemDigitoGravaASegmentoP()
        {
            var conta = CnabTeste.Conta("104_Cnab240", "104", "1234", "123456", "7", "14");
            conta.CodigoConvenio = "123456";
            var documento = CnabTeste.Documento();
            documento.CodigoConvenio = conta.CodigoConvenio;
            documento.NossoNumero = "14000000000000123";
            // With CendenteDifBoleto set, the document's own AgenciaCedente is written. "4321" is
            // zero-padded to the five columns 101-105 as "04321".
            documento.CendenteDifBoleto = true;
            documento.AgenciaCedente = "4321";
            conta.DocumentosCobranca.Add(documento);
            var linhas = CnabTeste.Remessa(conta);
            var segmentoP = linhas.Single(l => l.Substring(7, 1) == "3" && l.Substring(13, 1) == "P");
            Assert.Equal("04321", CnabTeste.Colunas(segmentoP, 101, 105));
        }

        [Fact]
        public void RetornoAchaALiquidacaoComSeuStatusEMotivo()
        {
            var conta = CnabTeste.Conta("104_Cnab240", "104", "1234", "123456", "7", "14");
            var header = CnabTeste.Linha(240, (1, "10400000"), (18, "211222333000181"), (73, "EMPRESA TESTE LTDA"),
                (103, "CAIXA"), (143, "2040320251200000000001"));
            var headerLote = CnabTeste.Linha(240, (1, "10400011T01"), (192, "04032025"));
            // Trace of the start of the line: "104" is the bank, "0001" the lot, "3" the detail
            // type, "00001" the sequence in 9-13, "T" the segment, then a blank and movement "06"
            // in 16-17. The "55" at column 106 comes back as NumeroControle.
            var segmentoT = CnabTeste.Linha(240, (1, "1040001300001T 06"), (40, "140000000000000123"), (58, "1"),
                (59, "NF1001"), (74, "03032025"), (82, "000000000015000"), (106, "55"), (199, "000000000000250"), (214, "0400000000"));
            // U carries the next sequence, 00002, so it pairs with T. Column 93 holds 14750, which
            // gives ValorCredito 147.50. Columns 138-153 hold two DDMMYYYY dates.
            var segmentoU = CnabTeste.Linha(240, (1, "1040001300002U 06"), (18, string.Concat(Enumerable.Repeat("000000000000000", 8))),
                (78, "000000000015000"), (93, "000000000014750"), (138, "0403202505032025"));
            // A third record, segment Y with "53" in 18-19. Assert.Single below fails if this line
            // produces a second occurrence.
            var segmentoY53 = CnabTeste.Linha(240, (1, "1040001300003Y 0053"), (20, "01011" + new string('0', 15) + "1" + new string('0', 15)));
            var trailerLote = CnabTeste.Linha(240, (1, "10400015"), (18, "000004"), (30, new string('0', 17)), (53, new string('0', 17)), (76, new string('0', 17)));
            var trailer = CnabTeste.Linha(240, (1, "10499999"), (18, "000001000006"));
            var arquivo = CnabTeste.ArquivoTemporario(header, headerLote, segmentoT, segmentoU, segmentoY53, trailerLote, trailer);

            conta.LeiaArquivoDeRetorno(arquivo);
            // The reader has finished with the file once the call returns, so it is deleted before
            // the assertions. A failing assertion then leaves no file behind.
            File.Delete(arquivo);

            var lida = Assert.Single(conta.OcorrenciasCobranca);
            Assert.Equal("06", lida.OcorrenciaCodigo);
            Assert.Equal("55", lida.NumeroControle);
            Assert.Equal(147.50m, lida.ValorCredito);
            Assert.True(lida.Pagamento);
            // Exactly one reason is expected. Trim drops any padding in the table's description
            // text.
            Assert.Equal("Compensação Eletrônica", Assert.Single(lida.MotivosOcorrencia).Descricao.Trim());
            // The layout is looked up by its code in the full list; First throws if the code is
            // missing. The occurrence code read from the file must appear exactly once in that
            // layout's table.
            var layout = new LayoutsDeCobranca().ObterTodosOsLayouts().First(l => l.CodigoDoLayout == "104_Cnab240");
            var ocorrencia = layout.ObterOcorrenciaBancarias().Single(o => o.Codigo == lida.OcorrenciaCodigo);
            // StatusTitulo is compared as an int, so the enum is converted with To<int>().
            Assert.Equal(StatusDeBoletoEnum.Baixado.To<int>(), ocorrencia.StatusTitulo);
        }

        /// <summary>ABC's return may carry a Y-01 segment (payer's guarantor) after T/U; it is read past.</summary>
        [Fact]
        public void AbcRetornoComSegmentoY01AchaALiquidacao()
        {
            // The ABC layout uses bank 246 and carteira "1"; the rest of the account matches the
            // Caixa tests.
            var conta = CnabTeste.Conta("246_Cnab240", "246", "1234", "123456", "7", "1");
            var header = CnabTeste.Linha(240, (1, "24600000"), (73, "EMPRESA TESTE LTDA"), (143, "204032025"));
            var headerLote = CnabTeste.Linha(240, (1, "24600011T01"), (192, "04032025"));
            // In this layout the nosso número sits at column 47. The rest of T uses the same
            // columns as Caixa.
            var segmentoT = CnabTeste.Linha(240, (1, "2460001300001T 06"), (47, "00000000123"), (59, "NF1001"),
                (74, "03032025"), (82, "000000000015000"), (106, "55"), (199, "000000000000250"));
            var segmentoU = CnabTeste.Linha(240, (1, "2460001300002U 06"), (18, string.Concat(Enumerable.Repeat("000000000000000", 8))),
                (78, "000000000015000"), (93, "000000000014750"), (138, "0403202505032025"), (166, "000000000000000"));
            // Y-01 has sequence 00003 and "06" then "01" in columns 16-19. A payer type and a
            // 15-digit number come before the name at column 36.
            var segmentoY01 = CnabTeste.Linha(240, (1, "2460001300003Y 0601"), (20, "2"), (21, "123456789090000"), (36, "SACADOR AVALISTA"));
            var trailerLote = CnabTeste.Linha(240, (1, "24600015"), (18, "000005"), (30, new string('0', 17)), (53, new string('0', 17)),
                (76, new string('0', 17)), (99, new string('0', 17)));
            var trailer = CnabTeste.Linha(240, (1, "24699999"), (18, "000001000007"));
            var arquivo = CnabTeste.ArquivoTemporario(header, headerLote, segmentoT, segmentoU, segmentoY01, trailerLote, trailer);

            conta.LeiaArquivoDeRetorno(arquivo);
            File.Delete(arquivo);

            var lida = Assert.Single(conta.OcorrenciasCobranca);
            Assert.Equal("06", lida.OcorrenciaCodigo);
            Assert.Equal(147.50m, lida.ValorCredito);
            Assert.True(lida.Pagamento);
        }
    }
}
