/*
 * Builds a slip's invoice-layout PDF from a contract's query and layout over an SQLite session. It
 * then reads the first page's content to check which rows were rendered, and checks that a slip
 * the query finds no row for yields null.
 */
using System.IO;
using System.Text;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Companies;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.RelatoriosModeloDeFatura;
using MeldeVel.Tests.ObberelDI;
using Obberel.DI;
using PdfSharp.Pdf.IO;
using Xunit;

namespace MeldeVel.Tests.Cobranca
{
    /// <summary>
    /// The invoice-layout report that goes with a slip: the contract's query, with the slip's values in its {markers},
    /// is run on the company database and its rows are rendered to a PDF (FastReport and DevExpress.Pdf stand-ins,
    /// over PDFsharp).
    /// </summary>
    [Collection("ObberelDI")]
    public class RelatorioModeloDeFaturaTests
    {
        [Fact]
        public void RelatorioDoBoletoTrazAsLinhasDaConsultaDoContratoENadaSemLinhas()
        {
            // The session is disposed at the end of the block. The Collection attribute keeps this
            // test from running in parallel with others that share Connection.Instance.
            using (new SqliteDaSessao())
            {
                Connection.Instance.SqlServerExecute("CREATE TABLE \"OINV\" (\"DocEntry\" INTEGER, \"CardCode\" TEXT, \"DocTotal\" NUMERIC)");
                Connection.Instance.SqlServerExecute("INSERT INTO \"OINV\" VALUES (5, 'C00042', 1234.5), (6, 'C00099', 10)");

                // The {DocEntry} marker takes the slip's DocEntry, 5, so only the C00042 row is
                // selected. The layout is a bare 210 by 297 page.
                var contrato = new ContractBank
                {
                    QueryRelatorioModeloFatura = "SELECT \"CardCode\", \"DocTotal\" FROM \"OINV\" WHERE \"DocEntry\" = {DocEntry}",
                    RelatorioModeloFatura = new MemoryStream(Encoding.UTF8.GetBytes("<Report><ReportPage PaperWidth=\"210\" PaperHeight=\"297\"/></Report>"))
                };
                var servico = new ServicoRelatorioModeloDeFatura();

                var pdf = servico.ObtrRelatorioPdf(contrato, new BillOfExchange { DocEntry = 5 }, new CompanyLocal());

                Assert.NotNull(pdf);
                using (var documento = PdfReader.Open(pdf, PdfDocumentOpenMode.Import))
                {
                    // The page content stream is decoded with code page 1252 so its text can be
                    // searched.
                    var texto = Encoding.GetEncoding(1252).GetString(documento.Pages[0].Contents.CreateSingleContent().Stream.UnfilteredValue);
                    Assert.Contains("C00042", texto);
                    Assert.DoesNotContain("C00099", texto);
                }

                // DocEntry 7 matches no invoice, so no PDF is made.
                Assert.Null(servico.ObtrRelatorioPdf(contrato, new BillOfExchange { DocEntry = 7 }, new CompanyLocal()));
            }
        }
    }
}
