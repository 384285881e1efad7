/*
 * Produces the payment report as a PDF in memory. The rows are sorted and registered, together
 * with the filter used, against the FastReport layout RelatorioPagamento.frx, which is embedded in
 * the assembly, and the prepared report is then exported. The general settings read in the
 * constructor choose the export path: either straight to PDF through FastReport, or to an HTML
 * file in the temp folder that NReco converts to PDF. An empty stream is returned when preparation
 * or export yields nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using MeldeVel.Dominio.ParametroGerais;
using NReco.PdfGenerator;
using MeldeVel.Dominio.Pagamentos.RelatoriosPagamento;
using FastReport;
using MeldeVel.Dominio.Pagamentos.RelatoriosPagamento.Filtros;
using FastReport.Utils;
using FastReport.Export.Pdf;
using FastReport.Export.Html;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.RelatoriosPagamento
{
    public class TodosOsRelatorioDePagamento : ITodosOsRelatorioDePagamento
    {
        /// <summary>
        /// Settings are read once in the constructor, so an instance keeps the values it started
        /// with.
        /// </summary>
        private readonly ParametroGeral _parametroGerais;
        public TodosOsRelatorioDePagamento(ITodosOsParametrosGerais todosOsParametrosGerais)
        {
            // When no settings are stored, a default ParametroGeral is used, and the export path
            // follows whatever its defaults give.
            _parametroGerais = todosOsParametrosGerais.Obter() ?? new ParametroGeral();
        }

        public MemoryStream ObterRelatorioPdf(List<RelatorioPagamento> relatoriosPagamento, FiltroRelatorioPagamento filtroRelatorioPagamento)
        {
            var relatoriopagamento = "RelatorioPagamento";

            var stream = ObterStreamFormatoBoleto(relatoriopagamento);

            var memoryRelatorio = new MemoryStream();
            // Rows are sorted by partner name, then by partner code, which fixes the order the
            // report receives. A new list is assigned, so the caller's list keeps its own order.
            relatoriosPagamento = relatoriosPagamento.OrderBy(r => r.ParceiroNome).ThenBy(r => r.ParceiroCodigo).ToList();
            Config.WebMode = true;
            using (Report report = new Report())
            {
                // The locale folder and file are set on FastReport's static resource class, so
                // they apply to the whole process, and both are relative paths.
                Res.LocaleFolder = "Localization";
                Res.LoadLocale("Localization\\Portuguese (Brazil).frl");

                report.Load(stream);
                // Each data set is registered under a fixed name, with business objects expanded
                // down to four levels of nesting.
                report.RegisterData(relatoriosPagamento, "RelatoriosPagamento", FastReport.Data.BOConverterFlags.None, 4);
                // The single filter is wrapped in a one-element list so it can be registered as a
                // data source.
                report.RegisterData(new List<FiltroRelatorioPagamento>() { filtroRelatorioPagamento }, "FiltroRelatorio", FastReport.Data.BOConverterFlags.None, 4);
                report.GetDataSource("RelatoriosPagamento").Enabled = true;
                report.GetDataSource("FiltroRelatorio").Enabled = true;


                // When preparation fails, the still-empty stream is returned rather than an
                // exception being thrown.
                if (report.Report.Prepare() == false) return memoryRelatorio;


                var pdfMemory = new MemoryStream();
                ExportarHtmlOuPdfParaPdf(report, pdfMemory);

                // An export that wrote no bytes leaves the empty stream as the result.
                if (pdfMemory.Length > 0)
                {
                    memoryRelatorio = pdfMemory;
                }
            }
            GC.Collect();
            return memoryRelatorio;
        }

        /// <summary>
        /// Writes the prepared report as PDF into pdfMemory. When AjustarDpiNoPdf is set, the
        /// report is converted from HTML to PDF; otherwise FastReport's own PDF export is used.
        /// </summary>
        private void ExportarHtmlOuPdfParaPdf(Report report, MemoryStream pdfMemory)
        {
            PDFExport pdfExport;
            if (_parametroGerais.AjustarDpiNoPdf)
            {
                // The unique identifier and the timestamp make the temp file name unique between
                // concurrent calls.
                var code = Guid.NewGuid().ToString("N");
                var fileName = $"RelatoprioHtmlTemp{code}{DateTime.Now.ToString("ddMMyyyyhhmmssfff")}.html";
                var fileDir = Path.GetTempPath();
                var htmlExport = new HTMLExport()
                {
                    EmbedPictures = true,
                    EnableMargins = true
                };

                var msHtml = new MemoryStream();
                var path = Path.Combine(fileDir, fileName);
                
                htmlExport.Export(report, msHtml);

                // The converter reads from a file path, so the HTML held in memory is written to
                // the temp folder first.
                File.WriteAllBytes(path, msHtml.ToArray());

                // Paper width and height come from the first report page, so a layout with pages
                // of different sizes uses the first page's size throughout.
                var page = (ReportPage)report.Pages[0];
                var pdfConverter = new HtmlToPdfConverter()
                {
                    Size = NReco.PdfGenerator.PageSize.A4,
                    PageWidth = page.PaperWidth,
                    PageHeight = page.PaperHeight,
                    Margins =
                    {
                        Top = 0,
                        Bottom = 0,
                        Left = 5,
                        Right = 9
                    },
                    Zoom = 1.99f
                };
                pdfConverter.GeneratePdfFromFile(path, null, pdfMemory);
                if (File.Exists(path)) File.Delete(path);
            }
            else
            {
                // The direct export targets PDF/A-2a compliance, with compression, no embedded
                // fonts and images kept at their original resolution.
                pdfExport = new PDFExport()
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
                report.Export(pdfExport, pdfMemory);
            }
        }

        /// <summary>
        /// Returns the first embedded resource whose name ends with the given name plus .frx, so
        /// any namespace prefix matches. When no resource matches, the exception names the missing
        /// file and the assembly.
        /// </summary>
        private Stream ObterStreamFormatoBoleto(string relatoriopagamento)
        {
            var assembly = typeof(TodosOsRelatorioDePagamento).Assembly;
            var resource = assembly.GetManifestResourceNames().FirstOrDefault(p => p.EndsWith(relatoriopagamento + ".frx"));
            if (string.IsNullOrEmpty(resource))
            {
                throw new Exception("Resource com o nome [" + relatoriopagamento + ".frx] não encontrado no assembly [" + assembly.GetName().Name + "]");
            }

            return assembly.GetManifestResourceStream(resource);
        }

    }
}
