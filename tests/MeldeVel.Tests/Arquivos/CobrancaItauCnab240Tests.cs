/*
 * Checks Itaú CNAB 240 collection. The remittance tests give an account one document, generate the
 * lines and check fixed columns of segments P and Q and the lot header. The segment Y test writes
 * one record straight through FileHelpers. The return test builds a file from a header, a lot
 * header, segments T and U, a lot trailer and a trailer, then checks the single occurrence built
 * from the T and U pair.
 */
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240.Registros;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Itaú CNAB 240 collection through ContaCorrenteCobranca: segment P of the remittance and
    /// segments T/U of the return, at the columns of the CNAB 240 layout (record type in column 8,
    /// segment letter in column 14).
    /// </summary>
    public class CobrancaItauCnab240Tests
    {
        [Fact]
        public void RemessaGravaOSegmentoPNasColunas()
        {
            var conta = CnabTeste.Conta("341_Cnab240", "341", "1234", "12345", "6", "109");
            var documento = CnabTeste.Documento();
            documento.NossoNumero = "00000123-8";
            conta.DocumentosCobranca.Add(documento);
            var linhas = CnabTeste.Remessa(conta);
            Assert.All(linhas, l => Assert.Equal(240, l.Length));
            // Segments are picked by record type "3" at column 8 and letter at column 14. Single
            // fails if the remittance emits none or more than one P.
            var segmentoP = linhas.Single(l => l.Substring(7, 1) == "3" && l.Substring(13, 1) == "P");
            Assert.Equal("341", CnabTeste.Colunas(segmentoP, 1, 3));
            Assert.Equal("01", CnabTeste.Colunas(segmentoP, 16, 17));
            Assert.Equal("1234", CnabTeste.Colunas(segmentoP, 19, 22));
            Assert.Equal("12345", CnabTeste.Colunas(segmentoP, 31, 35));
            Assert.Equal("6", CnabTeste.Colunas(segmentoP, 37, 37));
            Assert.Equal("109", CnabTeste.Colunas(segmentoP, 38, 40));
            // NossoNumero "00000123-8" is written as "000001238": the hyphen is dropped and the
            // check digit kept.
            Assert.Equal("000001238", CnabTeste.Colunas(segmentoP, 41, 49));
            Assert.Equal("03032025", CnabTeste.Colunas(segmentoP, 78, 85));
            // The amount takes 15 digits with two implied decimals, so "000000000015000" is
            // 150.00, as the return test also reads it.
            Assert.Equal("000000000015000", CnabTeste.Colunas(segmentoP, 86, 100));
            var segmentoQ = linhas.Single(l => l.Substring(7, 1) == "3" && l.Substring(13, 1) == "Q");
            Assert.Equal("1", CnabTeste.Colunas(segmentoQ, 18, 18));
            // Column 18 holds the payer's registration type "1", and columns 19-33 hold the
            // registration padded to 15 digits.
            Assert.Equal("000012345678909", CnabTeste.Colunas(segmentoQ, 19, 33));
            Assert.StartsWith("JOSE DA SILVA", CnabTeste.Colunas(segmentoQ, 34, 73));
        }

        /// <summary>
        /// The remittance lot header carries the layout version at columns 14-16, right after the zeros, and the
        /// company's registration, account and name from column 18 on.
        /// </summary>
        [Fact]
        public void RemessaGravaOHeaderDeLoteNasColunas()
        {
            var conta = CnabTeste.Conta("341_Cnab240", "341", "1234", "12345", "6", "109");
            conta.DocumentosCobranca.Add(CnabTeste.Documento());
            // Index 0 is the file header, so index 1 is the lot header.
            var headerLote = CnabTeste.Remessa(conta)[1];
            // Column 18 holds the registration type "2", and the 14-digit registration follows
            // padded to 15 digits.
            Assert.Equal("34100011R0100040 2011222333000181", CnabTeste.Colunas(headerLote, 1, 33));
            Assert.Equal("1234", CnabTeste.Colunas(headerLote, 55, 58));
            Assert.Equal("12345", CnabTeste.Colunas(headerLote, 67, 71));
            Assert.StartsWith("EMPRESA TESTE LTDA", CnabTeste.Colunas(headerLote, 74, 103));
            // The date at 192-199 is the day the remittance is generated, so the expected text is
            // built from DateTime.Today.
            Assert.Equal("00000007" + System.DateTime.Today.ToString("ddMMyyyy"), CnabTeste.Colunas(headerLote, 184, 199));
        }

        /// <summary>
        /// Segment Y carries the optional record code at columns 18-19, before the drawer's registration and name.
        /// </summary>
        [Fact]
        public void SegmentoYGravaOSacadorNasColunas()
        {
            var segmentoY = new BancoItauCob240SegmentoY { Banco = "341", LoteDeServico = "1", SequencialRegistroLote = "3",
                AcaoRemessa = "01", TipoDeInscricaoSacador = "2", NumeroInscricaoSacador = "11222333000181",
                NomeDoSacador = "EMPRESA AVALISTA", UfSacador = "SP" };
            // WriteString ends the record with a line break, which is trimmed so the length check
            // sees exactly 240 columns.
            var linha = new FileHelperEngine<BancoItauCob240SegmentoY>().WriteString(new[] { segmentoY }).TrimEnd('\r', '\n');
            Assert.Equal(240, linha.Length);
            // AcaoRemessa "01" is at 16-17. The record code "01" at 18-19 is never set on the
            // object, yet it is written; registration type "2" and the padded registration follow.
            Assert.Equal("3410001300003Y 01012011222333000181EMPRESA AVALISTA", CnabTeste.Colunas(linha, 1, 51));
            Assert.Equal("SP", CnabTeste.Colunas(linha, 154, 155));
        }

        /// <summary>
        /// Lines are returned in file order, with the caller's segment T third, so each test can
        /// vary only that segment.
        /// </summary>
        private static string[] Retorno(string segmentoT)
        {
            var header = CnabTeste.Linha(240, (1, "34100000"), (18, "211222333000181"), (54, "1234"), (66, "12345"), (72, "6"),
                (73, "EMPRESA TESTE LTDA"), (103, "BANCO ITAU SA"), (143, "2040320251200000000001040"));
            var headerLote = CnabTeste.Linha(240, (1, "34100011T0100030"), (192, "04032025"));
            // Paid value 150.00 at 78, credit 147.50 at 93, and the occurrence and credit dates at
            // 138 (04/03/2025, 05/03/2025) are read from segment U.
            var segmentoU = CnabTeste.Linha(240, (1, "3410001300002U 06"), (18, new string('0', 90)),
                (78, "000000000015000"), (93, "000000000014750"), (138, "0403202505032025"), (166, new string('0', 15)));
            var trailerLote = CnabTeste.Linha(240, (1, "34100015"), (18, "000004"), (30, new string('0', 17)), (53, new string('0', 17)));
            var trailer = CnabTeste.Linha(240, (1, "34199999"), (18, "000001000006"));
            return new[] { header, headerLote, segmentoT, segmentoU, trailerLote, trailer };
        }

        /// <summary>
        /// The fee at 199 is 2.50, matching 150.00 paid minus 147.50 credited. "55" at 106 becomes
        /// NumeroControle, and the due date goes in at column 74.
        /// </summary>
        private static string SegmentoT(string vencimento) => CnabTeste.Linha(240, (1, "3410001300001T 06"), (18, "0"),
            (19, "1234"), (23, "00000000"), (31, "12345"), (36, "06"), (38, "109"), (41, "000001238"), (59, "NF1001"),
            (74, vencimento), (82, "000000000015000"), (106, "55"), (133, "1000012345678909"), (149, "JOSE DA SILVA"),
            (199, "000000000000250"), (214, "00000000"));

        [Fact]
        public void RetornoLeOsSegmentosTEU()
        {
            var conta = CnabTeste.Conta("341_Cnab240", "341", "1234", "12345", "6", "109");
            var arquivo = CnabTeste.ArquivoTemporario(Retorno(SegmentoT("03032025")));

            conta.LeiaArquivoDeRetorno(arquivo);
            File.Delete(arquivo);

            // The T and U segments of one title make up a single occurrence; its location fields
            // come from T and its values and dates from U.
            var ocorrencia = Assert.Single(conta.OcorrenciasCobranca);
            Assert.Equal("06", ocorrencia.OcorrenciaCodigo);
            Assert.Equal("000001238", ocorrencia.NossoNumero);
            Assert.Equal("109", ocorrencia.Carteira);
            Assert.Equal("1234", ocorrencia.Agencia);
            Assert.Equal("12345", ocorrencia.ContaBancaria);
            Assert.Equal("55", ocorrencia.NumeroControle);
            Assert.Equal(150.00m, ocorrencia.ValorPago);
            Assert.Equal(147.50m, ocorrencia.ValorCredito);
            Assert.Equal(2.50m, ocorrencia.ValorTaxaCobranca);
            Assert.Equal("04/03/2025", ocorrencia.DataOcorrencia);
            Assert.Equal("05/03/2025", ocorrencia.DataCredito);
            Assert.True(ocorrencia.Pagamento);
        }
    }
}
