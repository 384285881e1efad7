/*
 * Renders payment receipts to a PDF with FastReport, using an .frx template stored as an embedded
 * resource. The save method first loads each receipt's bank logo from the image directory, then
 * resolves the output path, loads the template given by the caller or the default one, registers
 * the receipts as the ComprovantePagamentos data source, prepares the report and exports it. The
 * first receipt alone chooses the default file name and the export route: direct PDF export, or
 * HTML written to a temporary file and converted with NReco's HtmlToPdfConverter.
 */
using FastReport;
using FastReport.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using NReco.PdfGenerator;

using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Imagens;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.ComprovanteDePagamentos
{
    public class ImpressaoDeComprovante : IImpressaoDeComprovante, IDisposable
    {
        private readonly ITodasAsImagensCobranca _todasAsImagensCobranca;

        public ImpressaoDeComprovante(ITodasAsImagensCobranca todasAsImagensCobranca)
        {
            _todasAsImagensCobranca = todasAsImagensCobranca;
        }

        /// <summary>
        /// Finds the first embedded resource whose name ends with the given name plus .frx, so a
        /// short name can also match a longer one ending the same way; throws when none matches.
        /// </summary>
        private Stream ObterStreamFormatoComprovante(string formatoComprovate)
        {
            var assemblyInfoBoleto = typeof(IImpressaoDeComprovante).Assembly;
            var nomeDoResource = assemblyInfoBoleto.GetManifestResourceNames()
                                 .FirstOrDefault(p => p.EndsWith(formatoComprovate + ".frx"));
            if (string.IsNullOrEmpty(nomeDoResource))
            {
                throw new Exception($"Resource com o nome [{nomeDoResource}] não encontrado no assembly [{assemblyInfoBoleto.GetName().Name}]");
            }
            return assemblyInfoBoleto.GetManifestResourceStream(nomeDoResource);
        }

        public MemoryStream ObterLayoutDoComprovante(string nomeDoFormato)
        {
            var streamDoFormato = ObterStreamFormatoComprovante(nomeDoFormato);
            // Copies the resource into a memory stream owned by the caller, which can pass it back
            // to the save method as the template.
            var streamDeCopia = new MemoryStream();
            streamDoFormato.CopyTo(streamDeCopia);
            return streamDeCopia;
        }

        /// <summary>
        /// Releases nothing itself; it only asks for a generation-zero collection.
        /// </summary>
        public void Dispose() { GC.Collect(0); }

        public string SalvaPdfComprovanteEObterDiretorio(List<ComprovantePagamento> comprovantes,
                                                         string diretorioOuNomeDoArquivo,
                                                         MemoryStream formato = null)
        {
            // Logos load first, so a missing logo file throws before any directory is created or
            // file written.
            CarregarLogoBanco(comprovantes);
            var nomeDoArquivoPdf = FormatarONomeDoArquivoDePdf(comprovantes.FirstOrDefault(), diretorioOuNomeDoArquivo);
            var streamDoFormato = formato ?? ObterStreamFormatoComprovante("ComprovanteModelo");
            using (var report = new Report())
            {
                report.Load(streamDoFormato);
                // The name must match the data source the template binds to; the last argument
                // limits how deep nested object properties are turned into data columns.
                report.RegisterData(comprovantes, "ComprovantePagamentos", BOConverterFlags.None, 4);
                report.GetDataSource("ComprovantePagamentos").Enabled = true;
                report.Report.Prepare();
                ExportarHtmlOuPdfParaPdf(report, comprovantes.FirstOrDefault(), nomeDoArquivoPdf);
            }
            GC.Collect();
            return nomeDoArquivoPdf;
        }

        private void ExportarHtmlOuPdfParaPdf(Report report, ComprovantePagamento comprovantePagamento, string nomeDoArquivoPdf)
        {
            // Null-safe, so an empty list takes the direct PDF route.
            if (comprovantePagamento?.AjustarDpiNoPdf == true)
            {
                // The unique identifier plus a millisecond timestamp keeps concurrent calls from
                // writing the same temporary HTML file.
                var numeroAleatorio = Guid.NewGuid().ToString("N");
                var nomeArquivoHtml = $"ComprovanteHtmlTemp{numeroAleatorio}{DateTime.Now:ddMMyyyyhhmmssfff}.html";
                var diretorioDoHtml = Path.GetTempPath();
                var htmlExport = new FastReport.Export.Html.HTMLExport();
                // Embeds pictures into the HTML so the temporary file alone carries the logo for
                // the converter.
                htmlExport.EmbedPictures = true;
                var streamHtml = new MemoryStream();
                string pathDoHtml = Path.Combine(diretorioDoHtml, nomeArquivoHtml);

                htmlExport.Export(report, streamHtml);
                File.WriteAllBytes(pathDoHtml, streamHtml.ToArray());

                // Paper size and margins come from the template's first page, so the PDF keeps the
                // template's page dimensions.
                var page = (FastReport.ReportPage)report.Pages[0];
                var converter = new HtmlToPdfConverter
                {
                    Size = PageSize.Custom,
                    PageWidth = page.PaperWidth,
                    PageHeight = page.PaperHeight,
                    Margins = {
                        Top = page.TopMargin,
                        Bottom = page.BottomMargin,
                        Left = page.LeftMargin,
                        Right = page.RightMargin,
                    },
                    Zoom = 1.8f
                };
                converter.GeneratePdfFromFile(pathDoHtml, null, nomeDoArquivoPdf);
                // The temporary HTML is removed once the converter has written the PDF.
                if (File.Exists(pathDoHtml)) File.Delete(pathDoHtml);
            }
            else
            {
                var exportarPdf = new FastReport.Export.Pdf.PDFExport
                {
                    PdfCompliance = FastReport.Export.Pdf.PDFExport.PdfStandard.PdfA_2a,
                    Compressed = true,
                    EmbeddingFonts = false,
                    Background = false,
                    TextInCurves = false,
                    PrintOptimized = true,
                    JpegCompression = true,
                    ImagesOriginalResolution = true
                };
                exportarPdf.Export(report, nomeDoArquivoPdf);
            }
        }

        private void CarregarLogoBanco(List<ComprovantePagamento> comprovantes)
        {
            // Sets LogoBanco on the caller's receipt objects themselves.
            comprovantes.ForEach(comprovante => { comprovante.LogoBanco = ObterLogobanco(comprovante); });
        }

        private Imagem ObterLogobanco(ComprovantePagamento comprovante)
        {
            var diretorioDasImagens = _todasAsImagensCobranca.ObterCaminhoDasImagens();
            // The logo file is named after the bank code, e.g. code 123 reads 123.jpg from the
            // image directory.
            var arquivo = Path.Combine(diretorioDasImagens, comprovante.CodigoBanco + ".jpg");
            if (!arquivo.VerificaSeOArquivoExiste()) throw new Exception($"Logo para Banco [{comprovante.BancoPagador}] não encontrada!");
            var dadosDoArquivo = File.ReadAllBytes(arquivo);
            var imagem = new Imagem { Conteudo = dadosDoArquivo, Arquivo = arquivo };
            return imagem;
        }

        /// <summary>
        /// Resolves the PDF path. Empty input gives the temp directory and a generated name;
        /// saida/recibo.pdf gives directory saida and name recibo.pdf; saida/recibos, having no
        /// extension, is taken as a directory with a generated name; a bare recibo.pdf lands in the
        /// current directory.
        /// </summary>
        private string FormatarONomeDoArquivoDePdf(ComprovantePagamento comprovantePagamento, string diretorioOuNomeDoArquivo)
        {
            var diretorioArquivo = string.Empty;
            var nomeArquivo = string.Empty;
            if (!string.IsNullOrEmpty(diretorioOuNomeDoArquivo))
            {
                diretorioArquivo = Path.GetDirectoryName(diretorioOuNomeDoArquivo);
                nomeArquivo = Path.GetFileName(diretorioOuNomeDoArquivo);
                var extensao = Path.GetExtension(diretorioOuNomeDoArquivo);
                if (string.IsNullOrEmpty(extensao))
                {
                    diretorioArquivo = diretorioOuNomeDoArquivo;
                    nomeArquivo = string.Empty;
                }
            }

            var nomeDoArquivoFinal = nomeArquivo;
            var diretorioDestino = (!string.IsNullOrEmpty(diretorioArquivo)) ?
                    diretorioArquivo : (!string.IsNullOrEmpty(diretorioOuNomeDoArquivo)) ?
                                       Directory.GetCurrentDirectory() : Path.GetTempPath();
            // Only the explicit directory is created; the temp and current directories already
            // exist.
            CriarDiretorioSeNaoExiste(diretorioArquivo);
            // Generated names drop every character invalid in file names, e.g. favorecido A/B and
            // boleto 12 give Comprovante_Pagamento_AB_12.pdf; a given name only loses slashes and
            // ampersands.
            nomeDoArquivoFinal = (string.IsNullOrEmpty(nomeDoArquivoFinal)) ?
                    string.Concat(string.Format("Comprovante_Pagamento_{0}_{1}.pdf", comprovantePagamento.NomeFavorecido, comprovantePagamento.NumeroBoleto).Split(Path.GetInvalidFileNameChars()))
                    : nomeDoArquivoFinal.Replace("/", "").Replace("&", "");
            var nomeDoArquivoPdf = Path.Combine(diretorioDestino, nomeDoArquivoFinal);
            return nomeDoArquivoPdf;
        }

        private void CriarDiretorioSeNaoExiste(string diretorioDestino)
        {
            if (string.IsNullOrEmpty(diretorioDestino)) return;
            if (!Directory.Exists(diretorioDestino)) Directory.CreateDirectory(diretorioDestino);
        }
    }

}
