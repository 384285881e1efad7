/*
 * Builds invoice-model reports with FastReport from a template stored on the bank contract. For a
 * PDF, PrepararQuery fills the contract's query with the boleto's field values and runs it, and
 * ObterReport loads the template and binds the rows as the data source ModeloFatura. The report is
 * then rendered either straight to PDF or through HTML and NReco's converter, depending on a
 * general parameter. The PDF is saved again with DevExpress into the returned model.
 * ObterFormatoCustomizado instead hands back the template itself as .frx bytes.
 */
using DevExpress.Pdf;
using FastReport;
using FastReport.Export.Html;
using FastReport.Export.Pdf;
using FastReport.Utils;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Templates;
using MeldeVelDominio = MeldeVel.Dominio.CobrancaBancaria;
using NReco.PdfGenerator;
using System;
using System.Data;
using System.IO;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RelatoriosModeloDeFatura
{
    public class TodosOsRelatorioModeloDeFaturamento : ITodosOsRelatorioModeloDeFaturamento
    {
        private readonly ITodosOsBoletosDeCobranca _todosOsBoletosDeCobranca;
        private readonly ITodasAsExecucaoDeQuery _todasAsExecucaoDeQuery;
        private readonly ITodasAsTemplateDeString _todasAsTemplateDeString;
        private readonly ITodasAsEmpresaLocal _todasAsEmpresaLocal;
        /// <summary>
        /// Read once in the constructor; when no parameters are stored, a new ParametroGeral is
        /// used, so later reads never see null.
        /// </summary>
        private ParametroGeral _parametroGerais;

        public TodosOsRelatorioModeloDeFaturamento(
            ITodosOsBoletosDeCobranca todosOsBoletosDeCobranca,
            ITodasAsExecucaoDeQuery todasAsExecucaoDeQuery,
            ITodasAsTemplateDeString todasAsTemplateDeString,
            ITodasAsEmpresaLocal todasAsEmpresaLocal,
            ITodosOsParametrosGerais todosOsParametrosGerais)
        {
            _todosOsBoletosDeCobranca = todosOsBoletosDeCobranca;
            _todasAsExecucaoDeQuery = todasAsExecucaoDeQuery;
            _todasAsTemplateDeString = todasAsTemplateDeString;
            _todasAsEmpresaLocal = todasAsEmpresaLocal;
            _parametroGerais = todosOsParametrosGerais.Obter() ?? new ParametroGeral();
        }

        /// <summary>
        /// Saves the loaded template as an .frx file named after nomeDoFormato in the temp folder,
        /// with data attached when dados is given, and returns its bytes. The stream is built from
        /// a byte array, so it starts at position zero.
        /// </summary>
        public MemoryStream ObterFormatoCustomizado(ContratoBancario contratoBancario, string nomeDoFormato, DataTable dados = null)
        {
            MemoryStream memStream;

            using (var report = ObterReport(contratoBancario, dados))
            {
                var caminhoCompleto = Path.GetTempPath() + @"\" + nomeDoFormato + ".frx";
                report.Save(caminhoCompleto);

                memStream = new MemoryStream(File.ReadAllBytes(caminhoCompleto));
            }

            return memStream;
        }

        /// <summary>
        /// Returns null when the query finds no rows, so callers must check before using the
        /// result; otherwise the returned model holds a new PDF stream.
        /// </summary>
        public RelatorioModeloFatura ObterRelatorioPdf(ContratoBancario contratoBancario, BoletoDeCobranca boletoDeCobranca, EmpresaLocal empresaLocal = null)
        {
            DataTable resultadoMysql = PrepararQuery(contratoBancario, boletoDeCobranca, empresaLocal);

            if (resultadoMysql.Rows.Count <= 0) return null;

            var pdfMemory = new MemoryStream();

            using (Report report = ObterReport(contratoBancario, resultadoMysql))
            {
                // Prepare runs the report over the bound rows, and the export below needs these
                // prepared pages.
                report.Prepare();

                ExportarHtmlOuPdfParaPdf(report, pdfMemory);
            }

            var fatura = new RelatorioModeloFatura();
            // The exported PDF is loaded into DevExpress and saved again into a second stream, and
            // that second stream is what the model keeps.
            using (var pdfDocumentProcessor = new PdfDocumentProcessor())
            {
                pdfDocumentProcessor.CreateEmptyDocument();
                pdfDocumentProcessor.LoadDocument(pdfMemory);

                var pdfMemory2 = new MemoryStream();
                pdfDocumentProcessor.SaveDocument(pdfMemory2);

                fatura.BoletoDeCobranca = boletoDeCobranca;
                fatura.Nome = contratoBancario.NomeDoPdfRelatorioModeloFatura;
                fatura.RelatorioImagem = pdfMemory2;
            }

            GC.Collect(0);

            return fatura;
        }

        private void ExportarHtmlOuPdfParaPdf(Report report, MemoryStream pdfMemory)
        {
            // With AjustarDpiNoPdf set, the report goes to HTML first and a converter prints that
            // HTML to PDF; otherwise FastReport writes the PDF directly.
            if (_parametroGerais.AjustarDpiNoPdf)
            {
                // A GUID plus a millisecond timestamp makes the temp file name unique, so
                // concurrent calls do not overwrite each other's HTML.
                var randomica = Guid.NewGuid().ToString("N");
                string fileHtml = string.Format("FaturaHtmlTemp{0}{1}.html", randomica, DateTime.Now.ToString("ddMMyyyyhhmmssfff"));
                string folderHtml = Path.GetTempPath();

                HTMLExport htmlExport = new HTMLExport()
                {
                    EmbedPictures = true,
                    EnableMargins = true
                };
                MemoryStream memoryHtml = new MemoryStream();
                string filePathHtml = Path.Combine(folderHtml, fileHtml);

                htmlExport.Export(report, memoryHtml);
                File.WriteAllBytes(filePathHtml, memoryHtml.ToArray());

                // The PDF page size is taken from the first report page only, so every output page
                // gets that page's paper width and height.
                var pag = (ReportPage)report.Pages[0];

                var htmlToPDF = new HtmlToPdfConverter()
                {
                    Size = PageSize.A4,
                    PageWidth = pag.PaperWidth,
                    PageHeight = pag.PaperHeight,
                    Margins =
                    {
                        Top = 0,
                        Bottom = 0,
                        Left = 5,
                        Right = 9
                    },

                    Zoom = 1.8f
                };

                htmlToPDF.GeneratePdfFromFile(filePathHtml, null, pdfMemory);
                // The temp HTML is removed once the PDF has been written to pdfMemory.
                if (File.Exists(filePathHtml)) File.Delete(filePathHtml);
            }
            else
            {
                PDFExport pdfExport = new PDFExport()
                {
                    PdfCompliance = PDFExport.PdfStandard.PdfA_2b,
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

        private DataTable PrepararQuery(ContratoBancario contratoBancario, BoletoDeCobranca boletoDeCobranca, EmpresaLocal empresaLocal)
        {
            // When the caller passes no company, it is looked up from the boleto's EmpresaId.
            if (empresaLocal == null)
                empresaLocal = _todasAsEmpresaLocal.ObterPor(boletoDeCobranca.EmpresaId);

            var campos = _todosOsBoletosDeCobranca.ObterCamposDoBoletoEValor(boletoDeCobranca, empresaLocal);
            // The contract's stored query is first rewritten from the old field syntax, and then
            // its placeholders are filled with the boleto's values. The result is run as it
            // stands, and its rows become the report data.
            var queryConvertido = _todasAsTemplateDeString.ObterConversaoDeTemplateDeCamposAntigos(contratoBancario.QueryRelatorioModeloFatura);
            var queryComValores = _todasAsTemplateDeString.ObterTemplateDaString(campos, queryConvertido);

            var resultadoMysql = _todasAsExecucaoDeQuery.ObterExecucaoDeQuery(queryComValores);

            return resultadoMysql;
        }

        private Report ObterReport(ContratoBancario contratoBancario, DataTable dados)
        {
            Report report = new Report();

            // The localization folder and the Brazilian Portuguese resources are set on every
            // call; Res is static, so this affects every report in the process.
            Res.LocaleFolder = "Localization";
            Res.LoadLocale(@"Localization\Portuguese (Brazil).frl");

            // An empty template stream leaves the report blank instead of calling Load.
            if (contratoBancario.RelatorioModeloFaturaStream.Length > 0)
            {
                report.Report.Load(contratoBancario.RelatorioModeloFaturaStream);
            }

            // Without data the report holds only the template, which is what
            // ObterFormatoCustomizado gets when called without dados.
            if (dados == null) return report;

            // The name ModeloFatura must match the data source the template refers to, and
            // enabling that source lets the template use these rows.
            report.RegisterData(dados, "ModeloFatura");
            report.GetDataSource("ModeloFatura").Enabled = true;

            return report;
        }
    }
}
