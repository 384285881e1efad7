/*
 * Tests for Sicredi CNAB 240 (layout "748_CNAB240"). The remittance test locates segment P by its
 * letter in column 14 and checks its leading columns and its due-date-plus-value block. The return
 * test reads one T/U pair. Its U gives only an occurrence date, with no credit date after it. The
 * occurrence still counts as paid, and its code is then checked against the layout's table as
 * Baixado.
 */
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Sicredi CNAB 240 through ContaCorrenteCobranca: segment P of the remittance, and a return's T/U pair at
    /// FEBRABAN's columns (record type 8, sequence 9-13, segment 14) paired by its sequence numbers, its occurrence
    /// found by the movement code in the layout's table (a liquidation without credit date is a payment by its status).
    /// </summary>
    public class CobrancaSicrediCnab240Tests
    {
        [Fact]
        public void RemessaGravaOSegmentoPNasColunas()
        {
            var conta = CnabTeste.Conta("748_CNAB240", "748", "0710", "12345", "6", "1");
            // This layout takes a two-character agency digit, "02".
            conta.ContaCedente.DigitoVerificadorDaAgencia = "02";
            conta.DocumentosCobranca.Add(CnabTeste.Documento());
            var linhas = CnabTeste.Remessa(conta);
            // Header and trailer lines do not carry "P" in column 14, so filtering on that one
            // column leaves only segment P.
            var segmentoP = Assert.Single(linhas, l => CnabTeste.Colunas(l, 14, 14) == "P");
            // Columns 1-8 read "748" (bank), "0001" (lot) and "3" (detail record).
            Assert.Equal("74800013", CnabTeste.Colunas(segmentoP, 1, 8));
            // The segment letter, a blank in column 15 and movement "01" in 16-17.
            Assert.Equal("P 01", CnabTeste.Colunas(segmentoP, 14, 17));
            // Due date 03032025 and the value 150.00 as 15 digits sit together in columns 78-100.
            Assert.Equal("03032025000000000015000", CnabTeste.Colunas(segmentoP, 78, 100));
        }

        [Fact]
        public void RetornoPareiaOSegmentoTComOUEAchaALiquidacao()
        {
            var conta = CnabTeste.Conta("748_CNAB240", "748", "0710", "12345", "6", "1");
            var header = CnabTeste.Linha(240, (1, "74800000"), (18, "211222333000181"), (73, "EMPRESA TESTE LTDA"),
                (103, "SICREDI"), (143, "2040320251200000000001"));
            var headerLote = CnabTeste.Linha(240, (1, "74800011T01  040"), (184, "0000000104032025"));
            // The nosso número "251000017" starts at column 49 and is read back unchanged.
            var segmentoT = CnabTeste.Linha(240, (1, "7480001300001T 06"), (49, "251000017"), (58, "1"), (59, "NF1001"),
                (74, "03032025"), (82, "000000000015000"), (106, "55"), (199, "000000000000250"), (214, "00"));
            var segmentoU = CnabTeste.Linha(240, (1, "7480001300002U 06"), (18, string.Concat(Enumerable.Repeat("000000000000000", 8))),
                (78, "000000000015000"), (93, "000000000014750"), (138, "04032025"), (166, "000000000000000"));
            var trailerLote = CnabTeste.Linha(240, (1, "74800015"), (18, "000004"), (30, new string('0', 17)), (53, new string('0', 17)),
                (76, new string('0', 17)), (99, new string('0', 17)));
            var trailer = CnabTeste.Linha(240, (1, "74899999"), (18, "000001000006"));
            var arquivo = CnabTeste.ArquivoTemporario(header, headerLote, segmentoT, segmentoU, trailerLote, trailer);

            conta.LeiaArquivoDeRetorno(arquivo);
            File.Delete(arquivo);

            var lida = Assert.Single(conta.OcorrenciasCobranca);
            Assert.Equal("06", lida.OcorrenciaCodigo);
            Assert.Equal("251000017", lida.NossoNumero);
            Assert.Equal(150.00m, lida.ValorCredito);
            // With no credit date in the file, Pagamento is expected to be true anyway, by the
            // status checked below.
            Assert.True(lida.Pagamento);
            var layout = new LayoutsDeCobranca().ObterTodosOsLayouts().First(l => l.CodigoDoLayout == "748_CNAB240");
            var ocorrencia = layout.ObterOcorrenciaBancarias().Single(o => o.Codigo == lida.OcorrenciaCodigo);
            Assert.Equal(StatusDeBoletoEnum.Baixado.To<int>(), ocorrencia.StatusTitulo);
        }
    }
}
