using FastReport;
using FastReport.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using NReco.PdfGenerator;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RelatorioRenegociacoes
{
    /// <summary>
    /// Prints renegotiation reports through a FastReport layout: the layout saved with the
    /// renegotiation parameters, or the embedded "RelatorioRenegociacao.frx".
    /// </summary>
    public class ImpressaoDeRelatorioRenegociacao : IImpressaoDeRelatorioRenegociacao, IDisposable
    {
        private const string NomeDoFormatoPadrao = "RelatorioRenegociacao";
        private const string NomeDosDados = "RelatorioRenegociacoes";

        public MemoryStream ObterLayoutDoRelatorio(string nomeDoFormato)
        {
            var streamDeCopia = new MemoryStream();
            ImpressaoBoleto.ObterStreamFormatoBoleto(nomeDoFormato).CopyTo(streamDeCopia);
            return streamDeCopia;
        }

        public void Dispose() { GC.Collect(0); }

        /// <summary>
        /// Writes one PDF of all the reports and returns its path; a path without an extension is
        /// taken as the folder, and the file name then comes from the first report.
        /// </summary>
        public string SalvaPdfRelatorioEObterDiretorio(List<RelatorioRenegociacao> relatorioRenegociacoes, string diretorioOuNomeDoArquivo,
            MemoryStream formato = null, string senhaDoPdf = null)
        {
            var nomeDoArquivoPdf = FormatarONomeDoArquivoDePdf(relatorioRenegociacoes.FirstOrDefault(), diretorioOuNomeDoArquivo);
            using (var report = CarregarRelatorio(relatorioRenegociacoes, formato ?? ImpressaoBoleto.ObterStreamFormatoBoleto(NomeDoFormatoPadrao)))
            {
                report.Prepare();
                ExportarHtmlOuPdfParaPdf(report, relatorioRenegociacoes.FirstOrDefault(), nomeDoArquivoPdf, senhaDoPdf);
            }
            GC.Collect();
            return nomeDoArquivoPdf;
        }

        /// <summary>
        /// Loads the layout with the reports' data and returns it saved again, so it can be edited
        /// with the data in place.
        /// </summary>
        public MemoryStream EditarLayoutRelatorio(List<RelatorioRenegociacao> relatorioRenegociacoes, string nomeDoFormato, MemoryStream formato = null)
        {
            var memoryStream = new MemoryStream();
            using (var report = CarregarRelatorio(relatorioRenegociacoes, formato ?? ImpressaoBoleto.ObterStreamFormatoBoleto(nomeDoFormato)))
            {
                report.Prepare();
                report.Save(memoryStream);
            }
            memoryStream.Position = 0;
            return memoryStream;
        }

        private static Report CarregarRelatorio(List<RelatorioRenegociacao> relatorioRenegociacoes, Stream formato)
        {
            var report = new Report();
            report.Load(formato);
            report.RegisterData(relatorioRenegociacoes, NomeDosDados, BOConverterFlags.None, 4);
            report.GetDataSource(NomeDosDados).Enabled = true;
            return report;
        }

        private static void ExportarHtmlOuPdfParaPdf(Report report, RelatorioRenegociacao relatorio, string nomeDoArquivoPdf, string senhaDoPdf)
        {
            // Reports flagged for DPI adjustment go through HTML and the HTML-to-PDF converter,
            // on the first page's paper size and margins.
            if (relatorio?.AjustarDpiNoPdf == true)
            {
                var pathDoHtml = Path.Combine(Path.GetTempPath(), $"RelatorioHtmlTemp{Guid.NewGuid():N}{DateTime.Now:ddMMyyyyhhmmssfff}.html");
                var streamHtml = new MemoryStream();
                new FastReport.Export.Html.HTMLExport { EmbedPictures = true }.Export(report, streamHtml);
                File.WriteAllBytes(pathDoHtml, streamHtml.ToArray());

                var page = (ReportPage)report.Pages[0];
                var converter = new HtmlToPdfConverter
                {
                    Size = PageSize.Custom,
                    PageWidth = page.PaperWidth,
                    PageHeight = page.PaperHeight,
                    Margins = { Top = page.TopMargin, Bottom = page.BottomMargin, Left = page.LeftMargin, Right = page.RightMargin },
                    Zoom = 1.8f
                };
                converter.GeneratePdfFromFile(pathDoHtml, null, nomeDoArquivoPdf);
                if (File.Exists(pathDoHtml)) File.Delete(pathDoHtml);
                return;
            }
            var exportarPdf = new FastReport.Export.Pdf.PDFExport
            {
                PdfCompliance = FastReport.Export.Pdf.PDFExport.PdfStandard.PdfA_2b,
                Compressed = true,
                EmbeddingFonts = false,
                Background = false,
                TextInCurves = false,
                PrintOptimized = true,
                JpegCompression = true,
                ImagesOriginalResolution = true,
                UserPassword = senhaDoPdf ?? string.Empty
            };
            exportarPdf.Export(report, nomeDoArquivoPdf);
        }

        /// <summary>
        /// A path with an extension is the file; one without is the folder. With no name the file
        /// is "Relatorio_&lt;Codigo&gt;_&lt;NomeParceiro&gt;.pdf" in the temp folder.
        /// </summary>
        private static string FormatarONomeDoArquivoDePdf(RelatorioRenegociacao relatorio, string diretorioOuNomeDoArquivo)
        {
            var diretorio = Path.GetTempPath();
            var nomeArquivo = string.Empty;
            if (!string.IsNullOrEmpty(diretorioOuNomeDoArquivo))
            {
                if (string.IsNullOrEmpty(Path.GetExtension(diretorioOuNomeDoArquivo)))
                    diretorio = diretorioOuNomeDoArquivo;
                else
                {
                    diretorio = Path.GetDirectoryName(diretorioOuNomeDoArquivo);
                    nomeArquivo = Path.GetFileName(diretorioOuNomeDoArquivo);
                }
            }
            if (!string.IsNullOrEmpty(diretorio) && !Directory.Exists(diretorio)) Directory.CreateDirectory(diretorio);
            if (string.IsNullOrEmpty(nomeArquivo))
                nomeArquivo = $"Relatorio_{relatorio?.Codigo}_{relatorio?.NomeParceiro}.pdf";
            return Path.Combine(diretorio ?? string.Empty, nomeArquivo.Replace("/", "").Replace("&", ""));
        }
    }
}
