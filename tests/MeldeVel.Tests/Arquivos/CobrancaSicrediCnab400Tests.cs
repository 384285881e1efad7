/*
 * Tests for Sicredi CNAB 400 (layout "748_CNAB400"). The remittance test checks the header's and
 * the detail's fixed columns on 400-wide lines. The return test reads a header, one detail and a
 * trailer. It checks the settled occurrence's paid value, its credit date and its Baixado status
 * in the layout's table.
 */
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Sicredi CNAB 400 collection through ContaCorrenteCobranca: the remittance header with its
    /// record type in column 1 and the system version before the sequence, and a return whose
    /// settlement (06) is found in the layout's table as Baixado, so it counts as paid without a
    /// credit date.
    /// </summary>
    public class CobrancaSicrediCnab400Tests
    {
        [Fact]
        public void RemessaGravaOHeaderEODetalheNasColunas()
        {
            var conta = CnabTeste.Conta("748_CNAB400", "748", "0165", "12345", "6", "1");
            // The convênio "12345" is what appears in header columns 27-31. The document copies it
            // from the account.
            conta.CodigoConvenio = "12345";
            conta.Carteira.Tipo = "1";
            conta.ContaCedente.DigitoVerificadorDaAgencia = "02";
            var documento = CnabTeste.Documento();
            documento.CodigoConvenio = conta.CodigoConvenio;
            conta.DocumentosCobranca.Add(documento);
            var linhas = CnabTeste.Remessa(conta);
            Assert.All(linhas, l => Assert.Equal(400, l.Length));
            Assert.Equal("01REMESSA", CnabTeste.Colunas(linhas[0], 1, 9));
            Assert.Equal("12345", CnabTeste.Colunas(linhas[0], 27, 31));
            Assert.Equal("748", CnabTeste.Colunas(linhas[0], 77, 79));
            // The ten columns 391-400 hold "2.00" followed by the sequence "000001" of this first
            // line.
            Assert.Equal("2.00000001", CnabTeste.Colunas(linhas[0], 391, 400));
            // Detail lines start with record type "1"; one document gives exactly one.
            var detalhe = linhas.Single(l => l.StartsWith("1"));
            Assert.Equal("01", CnabTeste.Colunas(detalhe, 109, 110));
            // The due date is written DDMMYY ("030325") in 121-126. The value 150.00 is written as
            // 13 digits with two implied decimals in 127-139.
            Assert.Equal("030325", CnabTeste.Colunas(detalhe, 121, 126));
            Assert.Equal("0000000015000", CnabTeste.Colunas(detalhe, 127, 139));
        }

        [Fact]
        public void RetornoAchaALiquidacaoComoBaixadaEPaga()
        {
            var conta = CnabTeste.Conta("748_CNAB400", "748", "0165", "12345", "6", "1");
            var header = CnabTeste.Linha(400, (1, "02RETORNO01COBRANCA"), (27, "12345"), (32, "11222333000181"),
                (77, "748SICREDI"), (95, "20250304"), (111, "0000007"), (391, "2.00000001"));
            // "06040325" at 109 puts occurrence "06" in 109-110 and "040325" in 111-116. The 15000
            // at 254 is read as ValorPago 150.00. No separate credit-date column is filled.
            var detalhe = CnabTeste.Linha(400, (1, "1A"), (48, "251000123"), (109, "06040325"), (117, "NF1001"),
                (147, "030325"), (153, "0000000015000"), (228, string.Concat(Enumerable.Repeat("0000000000000", 5))),
                (254, "0000000015000"), (319, "0000000000"), (395, "000002"));
            var trailer = CnabTeste.Linha(400, (1, "9274812345"), (395, "000003"));
            var arquivo = CnabTeste.ArquivoTemporario(header, detalhe, trailer);

            conta.LeiaArquivoDeRetorno(arquivo);
            File.Delete(arquivo);

            var lida = Assert.Single(conta.OcorrenciasCobranca);
            Assert.Equal("06", lida.OcorrenciaCodigo);
            Assert.Equal(150.00m, lida.ValorPago);
            Assert.True(lida.Pagamento);
            // The expected credit date, 04/03/2025, is the same day as the occurrence date at
            // 111-116 and the header's date.
            Assert.Equal("04/03/2025", lida.DataCredito);
            var layout = new LayoutsDeCobranca().ObterTodosOsLayouts().First(l => l.CodigoDoLayout == "748_CNAB400");
            var ocorrencia = layout.ObterOcorrenciaBancarias().Single(o => o.Codigo == lida.OcorrenciaCodigo);
            Assert.Equal(StatusDeBoletoEnum.Baixado.To<int>(), ocorrencia.StatusTitulo);
        }
    }
}
