/*
 * Checks CNAB 240 layout "237_CNAB240_UNI" in three ways. A full remittance is written, and
 * segments P and Q are selected by record type and segment letter. A hand-built return file is
 * read, and its segments T and U become one occurrence. Segments S (print types 1 and 3) and Y are
 * written directly with FileHelpers engines. The remittance and the direct writes check exact
 * 1-based columns and a width of 240 characters.
 */
using System;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240UNI.Registros;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Bradesco CNAB 240 "UNI" collection: every detail segment carries the record type "3" in
    /// column 8 and its segment letter in column 14.
    /// </summary>
    public class CobrancaBradescoCnab240UniTests
    {
        [Fact]
        public void RemessaGravaOTipoEOSegmentoNasColunas8e14()
        {
            var conta = CnabTeste.Conta("237_CNAB240_UNI", "237", "1234", "0012345", "6", "09");
            conta.ContaCedente.DigitoVerificadorDaAgencia = "0";
            var documento = CnabTeste.Documento();
            documento.CodigoConvenio = conta.CodigoConvenio;
            conta.DocumentosCobranca.Add(documento);
            var linhas = CnabTeste.Remessa(conta);
            Assert.All(linhas, l => Assert.Equal(240, l.Length));
            // Substring(7, 1) and Substring(13, 1) are zero-based and read columns 8 and 14.
            // Single fails if the one document produced no P or two of them.
            var segmentoP = linhas.Single(l => l.Substring(7, 1) == "3" && l.Substring(13, 1) == "P");
            Assert.Equal("2370001", CnabTeste.Colunas(segmentoP, 1, 7));
            Assert.Equal("01", CnabTeste.Colunas(segmentoP, 16, 17));
            Assert.Equal("03032025", CnabTeste.Colunas(segmentoP, 78, 85));
            // The due date is written as ddMMyyyy at 78-85 and the value 150,00 as 15 digits at
            // 86-100.
            Assert.Equal("000000000015000", CnabTeste.Colunas(segmentoP, 86, 100));
            var segmentoQ = linhas.Single(l => l.Substring(7, 1) == "3" && l.Substring(13, 1) == "Q");
            // Segment Q holds the payer's inscription type 1 at 18, the 15-digit number at 19-33
            // and the name at 34-73, space-filled and trimmed here.
            Assert.Equal("1", CnabTeste.Colunas(segmentoQ, 18, 18));
            Assert.Equal("000012345678909", CnabTeste.Colunas(segmentoQ, 19, 33));
            Assert.Equal("JOSE DA SILVA", CnabTeste.Colunas(segmentoQ, 34, 73).Trim());
        }

        [Fact]
        public void RetornoLeOSegmentoTNasColunasDoLayout()
        {
            var conta = CnabTeste.Conta("237_CNAB240_UNI", "237", "1234", "0012345", "6", "09");
            // At 143 the header starts with return code 2 and the file date 04032025.
            var header = CnabTeste.Linha(240, (1, "23700000"), (18, "211222333000181"), (73, "EMPRESA TESTE LTDA"),
                (103, "BRADESCO"), (143, "2040320251200000000071"));
            var headerLote = CnabTeste.Linha(240, (1, "23700011T01"), (192, "04032025"));
            // At 18, agency 01234 takes 18-22 and is read as Agencia. The 20 digits at 38-57 are
            // read back as the 12-digit 000000000123. Wallet 9 is at 58, and the document number
            // starts at 59. At 199, the 15-digit 000000000000250 is the 2,50 fee.
            var segmentoT = CnabTeste.Linha(240, (1, "2370001300001T 06"), (18, "012340000000123456"),
                (38, "00000000000000000123"), (58, "9"), (59, "NF1001"), (74, "03032025"), (82, "000000000015000"),
                (106, "55"), (199, "000000000000250"), (214, "0000000000"));
            // At 78, paid 150,00 takes 78-92 and credit 147,50 takes 93-107. At 138, the
            // occurrence date and the credit date follow as ddMMyyyy.
            var segmentoU = CnabTeste.Linha(240, (1, "2370001300002U 06"), (18, string.Concat(Enumerable.Repeat("000000000000000", 4))),
                (78, "000000000015000000000000014750"), (108, "000000000000000000000000000000"), (138, "0403202505032025"),
                (154, "000000000000000000000000000"));
            // The batch trailer counts four records (header, T, U, trailer) before its four zero
            // total groups.
            var trailerLote = CnabTeste.Linha(240, (1, "23700015"), (18, "000004" + string.Concat(Enumerable.Repeat("000000" + "00000000000000000", 4))));
            var trailer = CnabTeste.Linha(240, (1, "23799999"), (18, "000001000006"));
            var arquivo = CnabTeste.ArquivoTemporario(header, headerLote, segmentoT, segmentoU, trailerLote, trailer);

            conta.LeiaArquivoDeRetorno(arquivo);
            File.Delete(arquivo);

            var lida = Assert.Single(conta.OcorrenciasCobranca);
            Assert.Equal("06", lida.OcorrenciaCodigo);
            Assert.Equal("000000000123", lida.NossoNumero);
            Assert.Equal("01234", lida.Agencia);
            Assert.Equal("9", lida.Carteira);
            Assert.Equal("NF1001", lida.NumeroDocumento.Trim());
            Assert.Equal("55", lida.NumeroControle);
            // The fee is read from segment T, while the credit value comes from segment U.
            Assert.Equal(2.50m, lida.ValorTaxaCobranca);
            Assert.Equal(147.50m, lida.ValorCredito);
            Assert.Equal("05/03/2025", lida.DataCredito);
            Assert.True(lida.Pagamento);
        }

        [Fact]
        public void SegmentosSEYGravamOTipoEOSegmentoNasColunas8e14()
        {
            var s1 = new FileHelperEngine<BancoBradescoCob240SegmentoS1E2Uni>().WriteString(new[]
            {
                new BancoBradescoCob240SegmentoS1E2Uni { Banco = "237", LoteDeServico = "1", SequencialRegistroLote = "3", CodigoMovimentoRemessa = "01",
                    TipoImpressao = "1", NrLinhaImpressao = "1", Mensagem = "MENSAGEM" }
            }).TrimEnd('\r', '\n');
            Assert.Equal(240, s1.Length);
            // TipoImpressao 1 at 18 is followed by NrLinhaImpressao "1", zero-filled to 01 at
            // 19-20, and the message from 21.
            Assert.Equal("2370001300003S 01101MENSAGEM", CnabTeste.Colunas(s1, 1, 28));
            var s3 = new FileHelperEngine<BancoBradescoCob240SegmentoS3Uni>().WriteString(new[]
            {
                new BancoBradescoCob240SegmentoS3Uni { Banco = "237", LoteDeServico = "1", SequencialRegistroLote = "3", CodigoMovimentoRemessa = "01",
                    TipoImpressao = "3", Mensagem5 = "MENSAGEM" }
            }).TrimEnd('\r', '\n');
            Assert.Equal(240, s3.Length);
            // For print type 3 there is no line number, so the message starts right after the
            // type, at 19.
            Assert.Equal("2370001300003S 013MENSAGEM", CnabTeste.Colunas(s3, 1, 26));
            var y = new FileHelperEngine<BancoBradescoCob240SegmentoYUni>().WriteString(new[]
            {
                new BancoBradescoCob240SegmentoYUni { Banco = "237", LoteDeServico = "1", SequencialRegistroLote = "3", AcaoRemessa = "01",
                    TipoDeInscricaoSacador = "2", NumeroInscricaoSacador = "11222333000181", NomeDoSacador = "SACADOR LTDA" }
            }).TrimEnd('\r', '\n');
            Assert.Equal(240, y.Length);
            // As in the segment Y of layout "237_Cnab240", the 01 at 18-19 is not set by the test.
            Assert.Equal("2370001300003Y 0101", CnabTeste.Colunas(y, 1, 19));
            Assert.Equal("2011222333000181", CnabTeste.Colunas(y, 20, 35));
            Assert.Equal("SACADOR LTDA", CnabTeste.Colunas(y, 36, 75).Trim());
        }
    }
}
