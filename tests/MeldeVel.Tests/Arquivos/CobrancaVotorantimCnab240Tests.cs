/*
 * Checks the Votorantim layout 655_CNAB240 in three ways. The remittance's file header and segment
 * R are taken from lines generated for one document. Segment S records are written directly by
 * their FileHelpers classes. A return made of a header, a batch header, one T/U pair and trailers
 * is written to a temporary file and read by LeiaArquivoDeRetorno into one occurrence. Every
 * segment asserted carries record type 3 in column 8.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab240.Registros;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Votorantim (bank 655) CNAB 240 collection through ContaCorrenteCobranca: the remittance's
    /// file header writes its layout version in columns 164-166, after the file sequence, and
    /// segments R and S write their record type in column 8, before the sequence in the batch, as
    /// segments P and Q do. The return reads segments T and U the same way, so each T is paired with
    /// the U that follows it.
    /// </summary>
    public class CobrancaVotorantimCnab240Tests
    {
        [Fact]
        public void RemessaGravaAVersaoDoLayoutNoHeaderDoArquivoNasColunas164A166()
        {
            var conta = CnabTeste.Conta("655_CNAB240", "655", "1234", "12345678", "9", "500");
            var documento = CnabTeste.Documento();
            documento.CodigoConvenio = conta.CodigoConvenio;
            conta.DocumentosCobranca.Add(documento);
            var header = CnabTeste.Remessa(conta).First();
            Assert.Equal(240, header.Length);
            // Columns 158-163 hold the file sequence 000007, and only blanks may follow column
            // 171.
            Assert.Equal("000007", CnabTeste.Colunas(header, 158, 163));
            Assert.Equal("08001600", CnabTeste.Colunas(header, 164, 171));
            Assert.Equal("", CnabTeste.Colunas(header, 172, 240).Trim());
        }

        [Fact]
        public void RemessaGravaOTipoDeRegistroDosSegmentosREsNaColuna8()
        {
            var conta = CnabTeste.Conta("655_CNAB240", "655", "1234", "12345678", "9", "500");
            var documento = CnabTeste.Documento();
            documento.CodigoConvenio = conta.CodigoConvenio;
            documento.Mensagens = new List<IMensagem>
            {
                new Mensagem { TipoEnum = TipoMensagemEnum.Desconto, DestinoEnum = DestinoMensagenEnum.Remessa, Codigo = 2, CodigoInstrucao = "1", Data = new DateTime(2025, 2, 28), Valor = 5.00m }
            };
            conta.DocumentosCobranca.Add(documento);
            var segmentoR = CnabTeste.Remessa(conta).Single(l => l.Substring(13, 1) == "R");
            // Columns 1-17 read bank 655, batch 0001, record type 3, sequence 00003 in the batch,
            // segment R, a blank and movement 01. The code-2 discount then fills columns 18-41 as
            // 1 + 28022025 + 000000000000500, which is 5.00.
            Assert.Equal("6550001300003R 01", CnabTeste.Colunas(segmentoR, 1, 17));
            Assert.Equal("128022025000000000000500", CnabTeste.Colunas(segmentoR, 18, 41));

            // Only bank, batch, sequence and movement are set. The expected 0001 and 00004 show
            // that batch and sequence are left-padded with zeros, and the 3 in column 8 appears
            // without being set.
            var s1 = new FileHelperEngine<BancoVotorantimCob240SegmentoS1E3>().WriteString(new[] { new BancoVotorantimCob240SegmentoS1E3 { Banco = "655", LoteDeServico = "1", SequencialRegistroLote = "4", CodigoMovimentoRemessa = "01" } });
            var s2 = new FileHelperEngine<BancoVotorantimCob240SegmentoS2>().WriteString(new[] { new BancoVotorantimCob240SegmentoS2 { Banco = "655", LoteDeServico = "1", SequencialRegistroLote = "5", CodigoMovimentoRemessa = "01" } });
            Assert.Equal("6550001300004S 01", CnabTeste.Colunas(s1, 1, 17));
            Assert.Equal("6550001300005S 01", CnabTeste.Colunas(s2, 1, 17));
        }

        [Fact]
        public void RetornoLeOTipoDeRegistroEASequenciaDosSegmentosTEUNasColunasDoLayout()
        {
            var conta = CnabTeste.Conta("655_CNAB240", "655", "1234", "12345678", "9", "500");
            var zeros = new string('0', 15);
            var header = CnabTeste.Linha(240, (1, "65500000"), (18, "2011222333000181"), (73, "EMPRESA TESTE LTDA"),
                (103, "BANCO VOTORANTIM"), (143, "204032025120000000007001"));
            var headerLote = CnabTeste.Linha(240, (1, "65500011T01  040 2011222333000181"), (74, "EMPRESA TESTE LTDA"),
                (184, "0000000704032025"));
            // NossoNumero 0000000123 is the first ten characters written at column 48, and the 55
            // at columns 106-107 becomes NumeroControle.
            var segmentoT = CnabTeste.Linha(240, (1, "6550001300001T 06"), (18, "01234"), (48, "00000001231NF1001"),
                (74, "03032025000000000015000"), (97, "65501234"), (106, "55"), (199, "000000000000250"), (214, "0000000000"));
            // From column 18 come a fine of 1.00, three zero blocks, 151.00 paid at 78-92 and
            // 148.50 credited at 93-107. Two more zero blocks follow, then the occurrence date
            // 04032025 and the credit date 05032025. The figures agree: 150.00 face plus the 1.00
            // fine is 151.00, and less the 2.50 fee from segment T column 199 that gives 148.50.
            var segmentoU = CnabTeste.Linha(240, (1, "6550001300002U 06"),
                (18, "000000000000100" + zeros + zeros + zeros + "000000000015100" + "000000000014850" + zeros + zeros + "0403202505032025"));
            var trailerLote = CnabTeste.Linha(240, (1, "65500015"), (18, "000004"));
            var trailer = CnabTeste.Linha(240, (1, "65599999"), (18, "000001000006"));
            var arquivo = CnabTeste.ArquivoTemporario(header, headerLote, segmentoT, segmentoU, trailerLote, trailer);

            conta.LeiaArquivoDeRetorno(arquivo);
            File.Delete(arquivo);

            // The T and U lines yield a single occurrence that combines fields from both:
            // NossoNumero, control number and fee come from T, and the amounts and dates from U.
            var lida = Assert.Single(conta.OcorrenciasCobranca);
            Assert.Equal("06", lida.OcorrenciaCodigo);
            Assert.Equal("0000000123", lida.NossoNumero);
            Assert.Equal("55", lida.NumeroControle);
            Assert.Equal(151.00m, lida.ValorPago);
            Assert.Equal(148.50m, lida.ValorCredito);
            Assert.Equal(1.00m, lida.ValorMultaPaga);
            Assert.Equal(2.50m, lida.ValorTaxaCobranca);
            Assert.Equal("04/03/2025", lida.DataOcorrencia);
            Assert.Equal("05/03/2025", lida.DataCredito);
            Assert.True(lida.Pagamento);
        }
    }
}
