/*
 * Renders a list of RelatorioScore items into a PDF held in a MemoryStream. ObterRelatorioPdf
 * picks the CPF or CNPJ FastReport template from the first item's header, loads it from an
 * embedded .frx resource, binds the list as the RelatoriosScore data source and prepares the
 * report. ExportarHtmlOuPdfParaPdf then writes the PDF, either straight from FastReport or, when
 * AjustarDpiNoPdf is set, by exporting HTML to a temporary file and converting that file with
 * HtmlToPdfConverter. A failed prepare or an empty export returns an empty stream instead of
 * throwing.
 */
using DevExpress.Pdf;
using FastReport;
using FastReport.Data;
using FastReport.Export.Html;
using FastReport.Export.Pdf;
using FastReport.Utils;
using MeldeVel.Dominio.AdministracoesDeCredito.Scores.RelatoriosScore;
using MeldeVel.Dominio.ParametroGerais;
using NReco.PdfGenerator;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.Scores.RelatoriosScore
{
    public class TodosOsRelatoriosScore : ITodosOsRelatoriosScore
    {
        /// <summary>
        /// Read once in the constructor, so later changes to the general parameters don't reach an
        /// existing instance; a missing record falls back to a default ParametroGeral.
        /// </summary>
        private readonly ParametroGeral _parametroGerais;

        public TodosOsRelatoriosScore(ITodosOsParametrosGerais todosOsParametrosGerais)
        {
            _parametroGerais = todosOsParametrosGerais.Obter() ?? new ParametroGeral();
        }

        public MemoryStream ObterRelatorioPdf(List<RelatorioScore> relatoriosScores)
        {
            // Only the first item decides the template; an empty list, a null header or a null
            // PessoaFisica all select the CNPJ layout.
            var relatorioCpfOuScore = relatoriosScores.FirstOrDefault()?.Cabecalho?.PessoaFisica ?? false;

            var sufixoRelatorio = relatorioCpfOuScore ? "RelatorioScoreCpf" : "RelatorioScoreCnpj";

            var streamRelatorio = ObterFormatoStreamScore(sufixoRelatorio);

            var stream = new MemoryStream();

            // Config.WebMode is a static FastReport setting, so assigning it here affects every
            // report in the process.
            Config.WebMode = true;

            using (var report = new Report())
            {
                // The Brazilian Portuguese locale is loaded from paths relative to the current
                // directory before the template is loaded.
                Res.LocaleFolder = "Localization";
                Res.LoadLocale(@"Localization\Portuguese (Brazil).frl");

                report.Load(streamRelatorio);

                // Registers the list under the name the template uses, expanding nested object
                // properties up to four levels deep.
                report.RegisterData(relatoriosScores, "RelatoriosScore", BOConverterFlags.None, 4);
                report.GetDataSource("RelatoriosScore").Enabled = true;

                // If preparation fails, the method returns the still-empty stream rather than
                // throwing.
                if (!report.Prepare())
                    return stream;

                var pdfMemory = new MemoryStream();

                ExportarHtmlOuPdfParaPdf(report, pdfMemory);

                // An export that wrote nothing leaves the empty stream in place.
                if (pdfMemory.Length > 0)
                {
                    stream = pdfMemory;
                }
            }

            System.GC.Collect();

            return stream;
        }

        private void ExportarHtmlOuPdfParaPdf(Report report, MemoryStream pdfMemory)
        {
            // AjustarDpiNoPdf selects the HTML-to-PDF route; otherwise FastReport exports the PDF
            // itself.
            if (_parametroGerais.AjustarDpiNoPdf)
            {
                var numero = System.Guid.NewGuid().ToString("N");

                // The unique identifier plus millisecond timestamp keep concurrent calls from sharing
                // a temporary file name.
                var nomeArquivo = $"RelatorioScoreHtmlTemp{numero}{System.DateTime.Now.ToString("ddMMyyyyhhmmssfff")}.html";

                // Holds the system temp directory, which is combined below with the generated file
                // name.
                var tempFileName = System.IO.Path.GetTempPath();

                // Pictures are embedded so the single HTML file is self-contained when the
                // converter reads it from disk.
                var exportHtml = new HTMLExport { EmbedPictures = true, EnableMargins = true };

                var htmlMemory = new System.IO.MemoryStream();

                var arquivoHtmlTemp = Path.Combine(tempFileName, nomeArquivo);

                exportHtml.Export(report, htmlMemory);
                // The HTML is written to disk because the converter is given a file path, not the
                // in-memory HTML.
                File.WriteAllBytes(arquivoHtmlTemp, htmlMemory.ToArray());

                // The first report page supplies the paper size and margins for the converter.
                var page = (ReportPage)report.Pages[0];
                var converter = new HtmlToPdfConverter
                {
                    Size = PageSize.A4,
                    PageWidth = page.PaperWidth,
                    PageHeight = page.PaperHeight,
                    Margins = { Top = page.TopMargin, Bottom = page.BottomMargin, Left = page.LeftMargin, Right = page.RightMargin },
                    Zoom = 1.85f
                };

                converter.GeneratePdfFromFile(arquivoHtmlTemp, null, pdfMemory);

                // The temporary HTML file is removed once conversion returns.
                if (File.Exists(arquivoHtmlTemp))
                    File.Delete(arquivoHtmlTemp);
            }
            else
            {
                // Direct export as PDF/A-2a, compressed, with JPEG images kept at original
                // resolution and fonts not embedded.
                PDFExport exportPdf = new PDFExport()
                {
                    PdfCompliance = PDFExport.PdfStandard.PdfA_2a,
                    Compressed = true,
                    EmbeddingFonts = false,
                    Background = false,
                    TextInCurves = false,
                    PrintOptimized = true,
                    JpegCompression = true,
                    ImagesOriginalResolution = true
                };

                exportPdf.Export(report, pdfMemory);
            }
        }

        private Stream ObterFormatoStreamScore(string relatorioScoreNome)
        {
            var assembly = typeof(TodosOsAdministracaoCreditoScore).Assembly;
            var resourceName = assembly.GetManifestResourceNames().FirstOrDefault(s => s.EndsWith(relatorioScoreNome + ".frx"));

            if (string.IsNullOrEmpty(resourceName))
            {
                throw new System.Exception($"Resourse com o nome [{relatorioScoreNome}.frx] não encontrado no assembly [{assembly.GetName().Name}]");
            }

            return assembly.GetManifestResourceStream(resourceName);
        }
    }
}
