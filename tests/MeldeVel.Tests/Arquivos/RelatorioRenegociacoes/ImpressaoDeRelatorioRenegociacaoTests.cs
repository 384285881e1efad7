/*
 * Checks that the renegotiation report is rendered to a PDF file from a minimal report layout
 * given as a stream. The folder is a fresh temporary path that the test never creates, so the call
 * must produce it. The finally block removes it whether the asserts pass or not.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RelatorioRenegociacoes;
using Xunit;

namespace MeldeVel.Tests.Arquivos.RelatorioRenegociacoes
{
    public class ImpressaoDeRelatorioRenegociacaoTests
    {
        [Fact]
        public void SalvaPdfNumaPastaComONomeDaRenegociacao()
        {
            var pasta = Path.Combine(Path.GetTempPath(), "relreneg" + Guid.NewGuid().ToString("N"));
            // The smallest layout the call is given: one page, 210 wide and 297 high.
            var layout = new MemoryStream(Encoding.UTF8.GetBytes("<Report><ReportPage PaperWidth=\"210\" PaperHeight=\"297\"/></Report>"));
            var relatorios = new List<RelatorioRenegociacao>
            {
                new RelatorioRenegociacao { Codigo = 7, NomeParceiro = "ACME", ValorTotalRenegociado = 150.5m }
            };
            try
            {
                var caminho = new ImpressaoDeRelatorioRenegociacao().SalvaPdfRelatorioEObterDiretorio(relatorios, pasta, layout);

                // The file name joins the report's Codigo and NomeParceiro, 7 and ACME here, and
                // the method returns the full path.
                Assert.Equal(Path.Combine(pasta, "Relatorio_7_ACME.pdf"), caminho);
                // The first four bytes of any PDF file are the signature checked here.
                Assert.Equal("%PDF", Encoding.ASCII.GetString(File.ReadAllBytes(caminho), 0, 4));
            }
            finally
            {
                if (Directory.Exists(pasta)) Directory.Delete(pasta, true);
            }
        }
    }
}
