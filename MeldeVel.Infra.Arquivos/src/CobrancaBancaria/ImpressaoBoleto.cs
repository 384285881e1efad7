/*
 * Renders bank payment slips as PDF streams from FastReport templates stored as embedded resources
 * in the assembly of IImpressaoBoleto, found by ObterStreamFormatoBoleto. Both printing methods
 * set process-wide FastReport settings and load one template into a single Report. For each
 * document they then register it as the "DocumentosCobranca" data source, along with any DataTable
 * values from TabelasCustomizadas, prepare the report and hand it to ExportarHtmlOuPdfParaPdf.
 * That method either converts through an HTML temp file or exports directly to PDF.
 * ObterLayoutDeBoleto and EditarLayoutDoBoleto return template bytes instead of rendered slips,
 * the latter after binding a sample document.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using FastReport;
using FastReport.Data;
using FastReport.Export.Html;
using FastReport.Export.Pdf;
using FastReport.Utils;
using NReco.PdfGenerator;
using PageSize = NReco.PdfGenerator.PageSize;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
    public class ImpressaoBoleto : IImpressaoBoleto, IDisposable
    {
        #region IImpressaoBoleto implementação

        /// <summary>
        /// Returns a PDF stream per document. A document is left out when Prepare returns false or
        /// its export is empty. A non-null formato replaces the embedded template named by
        /// formatoBoleto. Each document's Mensagens list is replaced in place on the caller's
        /// object. Adding a document equal to one already in the dictionary makes Add throw.
        /// </summary>
        public Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(
          List<DocumentoCobranca> documentos,
          string formatoBoleto,
          MemoryStream formato = null)
        {
          Stream stream = (Stream) formato ?? ImpressaoBoleto.ObterStreamFormatoBoleto(formatoBoleto);
          var dictionary = new Dictionary<DocumentoCobranca, MemoryStream>();
          var messages = new List<DestinoMensagenEnum>()
          {
            DestinoMensagenEnum.Boleto,
            DestinoMensagenEnum.BoletoERemessa
          };
          // WebMode and the locale settings below are static, so they apply to every FastReport
          // report in the process and not only this one. The locale file path is relative and
          // resolves against the current working directory.
          FastReport.Utils.Config.WebMode = true;
          using (FastReport.Report report = new FastReport.Report())
          {
            FastReport.Utils.Res.LocaleFolder = "Localization";
            FastReport.Utils.Res.LoadLocale("Localization\\Portuguese (Brazil).frl");
            report.Load(stream);
            foreach (DocumentoCobranca documento in documentos)
            {
              DocumentoCobranca doc = documento;
              // Keeps only messages whose destination is Boleto or BoletoERemessa, and turns a
              // null list into an empty one so the template never sees null. doc and documento are
              // the same reference, so the caller's document changes.
              doc.Mensagens = (doc.Mensagens != null ? doc.Mensagens.Where<IMensagem>(m => messages.Contains(m.DestinoEnum)).ToList<IMensagem>() : (List<IMensagem>) null) ?? new List<IMensagem>();
              // The document is registered again on each pass as a one-item list under the same
              // name, so each Prepare sees only the current document. The final 4 limits how deep
              // nested business-object properties are exposed.
              report.RegisterData((IEnumerable) new List<DocumentoCobranca>()
              {
                documento
              }, "DocumentosCobranca", BOConverterFlags.None, 4);
              report.GetDataSource("DocumentosCobranca").Enabled = true;
              // Keys become data source names, and only DataTable values are registered; any other
              // value type is skipped silently.
              doc.TabelasCustomizadas?.ToList<KeyValuePair<string, object>>().ForEach(t =>
              {
                if (!(t.Value is DataTable table))
                  return;
                report.RegisterData(table, t.Key);
                report.GetDataSource(t.Key).Enabled = true;
              });
              // A failed Prepare skips the document with no error, so the caller gets fewer
              // entries than documents.
              if (!report.Report.Prepare())
                continue;
              var memoryStream = new MemoryStream();
              ImpressaoBoleto.ExportarHtmlOuPdfParaPdf(report, documento, memoryStream);
              if (memoryStream.Length > 0M)
                dictionary.Add(documento, memoryStream);
            }
          }
          GC.Collect();
          return dictionary;
        }

        /// <summary>
        /// Writes the prepared report as PDF into pdfMemory. When AjustarDpiNoPdf is set, the
        /// report goes to HTML with embedded images, is written to a temp file and is converted by
        /// NReco. Otherwise FastReport's own PDF exporter is used.
        /// </summary>
        private static void ExportarHtmlOuPdfParaPdf(
          FastReport.Report report,
          DocumentoCobranca documento,
          MemoryStream pdfMemory)
        {
          if (documento.AjustarDpiNoPdf)
          {
            // A unique identifier plus a millisecond timestamp keeps concurrent calls from sharing
            // one temp file name.
            string path1 = string.Format("BoletoHtmlTemp{0}{1}.html", (object) Guid.NewGuid().ToString("N"), (object) DateTime.Now.ToString("ddMMyyyyhhmmssfff"));
            string tempPath = Path.GetTempPath();
            var htmlExport = new HTMLExport() { EmbedPictures = true };
            var output = new MemoryStream();
            string path2 = Path.Combine(tempPath, path1);
            htmlExport.Export(report, (Stream) output);
            File.WriteAllBytes(path2, output.ToArray());
            // Paper size and margins come only from the first report page and are passed through
            // unchanged, so every page of the output uses the first page's geometry.
            var reportPage = (ReportPage) report.Pages[0];
            new NReco.PdfGenerator.HtmlToPdfConverter()
            {
              Size = PageSize.A4,
              PageWidth = new float?(reportPage.PaperWidth),
              PageHeight = new float?(reportPage.PaperHeight),
              Margins = {
                Top = new float?(reportPage.TopMargin),
                Bottom = new float?(reportPage.BottomMargin),
                Left = new float?(reportPage.LeftMargin),
                Right = new float?(reportPage.RightMargin)
              },
              Zoom = 1.8f
            }.GeneratePdfFromFile(path2, (string) null, (Stream) pdfMemory);
            if (File.Exists(path2))
              File.Delete(path2);
            return;
          }
          // Produces PDF/A-2b output without embedded fonts or background, keeps text as text
          // rather than curves, and JPEG-compresses images at their original resolution.
          var pdfExport = new PDFExport()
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
          pdfExport.Export(report, (Stream) pdfMemory);
        }

        /// <summary>
        /// Copies the named embedded template into a new stream, and throws when no resource
        /// matches. After CopyTo the returned stream sits at its end, so a reader has to seek to 0
        /// first.
        /// </summary>
        public MemoryStream ObterLayoutDeBoleto(string nomeDoFormato)
        {
            Stream formatoBoleto = ImpressaoBoleto.ObterStreamFormatoBoleto(nomeDoFormato);
            var memoryStream = new MemoryStream();
            formatoBoleto.CopyTo((Stream) memoryStream);
            return memoryStream;
        }

        /// <summary>
        /// Loads the given template, binds documento and its tables, prepares it and saves the
        /// report definition as "&lt;nomeDoFormato&gt;.frx" in the temp folder, then returns that
        /// file's bytes. Two calls with the same name write the same file, and the file is left in
        /// place.
        /// </summary>
        public MemoryStream EditarLayoutDoBoleto(
          DocumentoCobranca documento,
          MemoryStream formato,
          string nomeDoFormato)
        {
          MemoryStream memoryStream;

          using (FastReport.Report report = new FastReport.Report())
          {
            report.Load((Stream) formato);
            report.RegisterData((IEnumerable) new List<DocumentoCobranca>()
            {
              documento
            }, "DocumentosCobranca", BOConverterFlags.None, 4);
            documento.TabelasCustomizadas?.ToList<KeyValuePair<string, object>>().ForEach(t =>
            {
              if (!(t.Value is DataTable table))
                return;
              report.RegisterData(table, t.Key);
              report.GetDataSource(t.Key).Enabled = true;
            });
            report.GetDataSource("DocumentosCobranca").Enabled = true;
            report.Prepare();
            string caminhoDoRelatorio = Path.GetTempPath() + "\\" + nomeDoFormato + ".frx";
            report.Save(caminhoDoRelatorio);
            memoryStream = new MemoryStream(File.ReadAllBytes(caminhoDoRelatorio));
          }
          return memoryStream;
        }

        /// <summary>
        /// Carnê variant: each document is rendered once with its CarnesCobranca items, giving one
        /// PDF per document rather than per installment. An empty list returns an empty dictionary
        /// before any template lookup.
        /// </summary>
        public Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoCarneParaImpressao(
          List<DocumentoCobranca> documentos,
          string formatoBoleto,
          MemoryStream formato = null,
          int nrParcela = 3)
        {
          DocumentoCobranca documentoCobranca = documentos.FirstOrDefault<DocumentoCobranca>();
          if (documentoCobranca == null)
            return new Dictionary<DocumentoCobranca, MemoryStream>();
          // With no format name, one is built from the first document's bank number: "33-7" splits
          // to "33", pads to "033" and gives "033_BoletoCarne3" for the default nrParcela of 3.
          // The first document's bank then decides the template for the whole batch.
          if (string.IsNullOrEmpty(formatoBoleto))
            formatoBoleto = string.Format("{0}_BoletoCarne{1}", (object) documentoCobranca.NumeroBanco.Split('-')[0].PadLeft(3, '0'), (object) nrParcela);
          // Lookup runs with gerarExcessao false, so a missing template returns null and the more
          // specific message below is thrown instead.
          Stream stream = (Stream) formato ?? ImpressaoBoleto.ObterStreamFormatoBoleto(formatoBoleto, false);
          if (stream == null)
            throw new Exception("Layout de Carnê não encontrato! Modalidade não disponível para o banco [" + documentoCobranca.NumeroBanco + "]!");
          var dictionary = new Dictionary<DocumentoCobranca, MemoryStream>();
          var messages = new List<DestinoMensagenEnum>()
          {
            DestinoMensagenEnum.Boleto,
            DestinoMensagenEnum.BoletoERemessa
          };
          FastReport.Utils.Config.WebMode = true;
          using (FastReport.Report report = new FastReport.Report())
          {
            FastReport.Utils.Res.LocaleFolder = "Localization";
            FastReport.Utils.Res.LoadLocale("Localization\\Portuguese (Brazil).frl");
            report.Load(stream);
            foreach (DocumentoCobranca documento in documentos)
            {
              // The message filter runs on each installment in CarnesCobranca, not on the parent
              // document's own Mensagens.
              documento.CarnesCobranca.ForEach(d =>
              {
                DocumentoCobranca doc = d;
                doc.Mensagens = (d.Mensagens != null ? d.Mensagens.Where<IMensagem>(m => messages.Contains(m.DestinoEnum)).ToList<IMensagem>() : (List<IMensagem>) null) ?? new List<IMensagem>();
              });
              report.RegisterData((IEnumerable) new List<DocumentoCobranca>()
              {
                documento
              }, "DocumentosCobranca", BOConverterFlags.None, 4);
              report.GetDataSource("DocumentosCobranca").Enabled = true;
              documento.TabelasCustomizadas?.ToList<KeyValuePair<string, object>>().ForEach(t =>
              {
                if (!(t.Value is DataTable table))
                  return;
                report.RegisterData(table, t.Key);
                report.GetDataSource(t.Key).Enabled = true;
              });
              if (!report.Report.Prepare())
                continue;
              var memoryStream = new MemoryStream();
              ImpressaoBoleto.ExportarHtmlOuPdfParaPdf(report, documento, memoryStream);
              if (memoryStream.Length > 0M)
                dictionary.Add(documento, memoryStream);
            }
          }
          GC.Collect();
          return dictionary;
        }

        #endregion

        /// <summary>
        /// Returns the first manifest resource whose name ends with formatoBoleto + ".frx". The
        /// match is a suffix test, so a short name such as "Boleto" also matches "X_Boleto.frx". If
        /// nothing matches, it throws when gerarExcessao is true and returns null otherwise.
        /// </summary>
        internal static Stream ObterStreamFormatoBoleto(
          string formatoBoleto,
          bool gerarExcessao = true)
        {
            Type type = typeof (IImpressaoBoleto);
            System.Reflection.Assembly assembly = type.Assembly;
            string nomeDoRecurso = assembly.GetManifestResourceNames().FirstOrDefault<string>(p => p.EndsWith(formatoBoleto + ".frx"));
            if (string.IsNullOrEmpty(nomeDoRecurso) & gerarExcessao)
                throw new Exception("Resource com o nome [" + formatoBoleto + ".frx] não encontrado no assembly [" + assembly.GetName().Name + "]");
            return nomeDoRecurso == null ? null : assembly.GetManifestResourceStream(nomeDoRecurso);
        }

      /// <summary>
      /// Holds no resources of its own and only requests a generation 0 collection.
      /// </summary>
      public void Dispose()
      {
          GC.Collect(0);
      }
    }
}
