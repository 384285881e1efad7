/*
 * Checks CNAB 400 layout "246_CNAB400" by exact columns, in three ways. A remittance is built from
 * a test account and one document, and its lines are checked. A hand-built return file is read
 * back into the account's occurrences. The invoice record is written and then read through a
 * FileHelpers engine. All positions are 1-based inclusive column ranges, so a field moved by one
 * column fails a check. The return test writes its lines to a temporary file and deletes it
 * straight after reading, before its asserts run.
 */
using System;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab400.Registros;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Banco ABC (bank 246) CNAB 400 collection through ContaCorrenteCobranca: each record carries
    /// its type in column 1 and its sequence number in columns 395 to 400.
    /// </summary>
    public class CobrancaAbcCnab400Tests
    {
        [Fact]
        public void RemessaGravaODetalheEOTrailerNasColunasDoLayout()
        {
            var conta = CnabTeste.Conta("246_CNAB400", "246", "1234", "0012345", "6", "1");
            conta.OutrasInformacoes1 = "1234567";
            var documento = CnabTeste.Documento();
            documento.CodigoConvenio = conta.CodigoConvenio;
            conta.DocumentosCobranca.Add(documento);
            var linhas = CnabTeste.Remessa(conta);
            // Every line, header and trailer included, must be exactly 400 characters wide.
            Assert.All(linhas, l => Assert.Equal(400, l.Length));
            // Index 0 is the header, so the first document's detail is at index 1.
            var detalhe = linhas[1];
            // Record type 1 is followed by 02 and the 14-digit company number, which ends at
            // column 17.
            Assert.Equal("102", CnabTeste.Colunas(detalhe, 1, 3));
            Assert.Equal("11222333000181", CnabTeste.Colunas(detalhe, 4, 17));
            Assert.Equal("01", CnabTeste.Colunas(detalhe, 109, 110));
            Assert.Equal("030325", CnabTeste.Colunas(detalhe, 121, 126));
            // The value 150,00 is written with two implied decimals in 13 digits: 15000
            // zero-filled to 0000000015000.
            Assert.Equal("0000000015000", CnabTeste.Colunas(detalhe, 127, 139));
            // The sequence at 395-400 counts lines from the header (1), so the only detail is
            // 000002 and the trailer after it is 000003.
            Assert.Equal("000002", CnabTeste.Colunas(detalhe, 395, 400));
            Assert.Equal("9", CnabTeste.Colunas(linhas.Last(), 1, 1));
            Assert.Equal("000003", CnabTeste.Colunas(linhas.Last(), 395, 400));
        }

        [Fact]
        public void RetornoLeOsCamposNasColunasDoLayout()
        {
            var conta = CnabTeste.Conta("246_CNAB400", "246", "1234", "0012345", "6", "1");
            // The ddMMyy text 040325 at columns 95-100 is what becomes the account's DataDoArquivo
            // asserted below.
            var header = CnabTeste.Linha(400, (1, "02RETORNO01COBRANCA"), (27, "4567890"), (47, "EMPRESA TESTE LTDA"),
                (77, "246BANCO ABC"), (95, "040325"), (395, "000001"));
            // Each piece is placed from its column, so "106040325NF1001" at 108 puts 1 at 108,
            // occurrence 06 at 109-110, date 040325 at 111-116 and NF1001 from 117. The 153 piece
            // holds the 13-digit value and then bank 246 at 166-168. In the 215 piece, three zero
            // values fill 215-253 and 0000000014900 lands at 254-266, which reads as ValorPago
            // 149,00. At 378, eight zeros put the credit date 050325 at 386-391.
            var detalhe = CnabTeste.Linha(400, (1, "102"), (4, "11222333000181"), (18, "4567890"), (63, "00000000123"),
                (108, "106040325NF1001"), (147, "030325"), (153, "0000000015000246"), (176, "0000000000000"),
                (215, string.Concat(Enumerable.Repeat("0000000000000", 3)) + "0000000014900" + "0000000000000" + "0000000000000"),
                (378, "00000000050325"), (395, "000002"));
            var trailer = CnabTeste.Linha(400, (1, "9201246"), (395, "000003"));
            var arquivo = CnabTeste.ArquivoTemporario(header, detalhe, trailer);

            // Reading fills both the account's own fields from the header and its
            // OcorrenciasCobranca list from the details.
            conta.LeiaArquivoDeRetorno(arquivo);
            File.Delete(arquivo);

            Assert.Equal("246", conta.Banco);
            Assert.Equal(new DateTime(2025, 3, 4), conta.DataDoArquivo);
            // Assert.Single also proves that neither the header nor the trailer produced an
            // occurrence.
            var lida = Assert.Single(conta.OcorrenciasCobranca);
            Assert.Equal("06", lida.OcorrenciaCodigo);
            Assert.Equal("00000000123", lida.NossoNumero);
            Assert.Equal("NF1001", lida.NumeroDocumento.Trim());
            Assert.Equal("246", lida.Banco);
            Assert.Equal(149.00m, lida.ValorPago);
            Assert.Equal("04/03/2025", lida.DataOcorrencia);
            Assert.Equal("05/03/2025", lida.DataCredito);
            Assert.True(lida.Pagamento);
        }

        /// <summary>
        /// The invoice record (type 4) holds each invoice's value with two implied decimals, and
        /// the record reads back as written.
        /// </summary>
        [Fact]
        public void RegistroDeNotasFiscaisGravaELeOsValoresDasNotas()
        {
            // Builds one type 4 record for the layout and bank code given.
            var notas = CnabTeste.RegistroDeNotasFiscais("246_CNAB400", "246");
            Assert.Equal(400, notas.Length);
            // Invoice blocks are 80 columns apart: the first value is at 17-29 with its ddMMyyyy
            // date at 30-37, and the second block's value sits at 97-109, that is 17 + 80.
            Assert.Equal("0000000010000", CnabTeste.Colunas(notas, 17, 29));
            Assert.Equal("20022025", CnabTeste.Colunas(notas, 30, 37));
            Assert.Equal("0000000005000", CnabTeste.Colunas(notas, 97, 109));
            var engine = new FileHelperEngine<BancoAbcCob400RegistroNFE>();
            var lido = engine.ReadString(notas).Single();
            // WriteString ends the record with a line break, which is trimmed so the round trip
            // compares only the 400 columns.
            Assert.Equal(notas, engine.WriteString(new[] { lido }).TrimEnd('\r', '\n'));
        }
    }
}
