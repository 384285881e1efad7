// FastReport stand-in: the HTML and PDF exports part 005 calls. Both write the prepared report's
// lines (its enabled data sources' rows); the PDF is a plain one-page-per-60-lines text PDF.
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace FastReport.Export.Html
{
    public partial class HTMLExport
    {
        public bool EmbedPictures { get; set; }

        public void Export(Report report, Stream stream)
        {
            var html = new StringBuilder("<html><body>");
            foreach (var linha in report.Linhas()) html.Append("<p>").Append(WebUtility.HtmlEncode(linha)).Append("</p>");
            html.Append("</body></html>");
            var bytes = Encoding.UTF8.GetBytes(html.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}

namespace FastReport.Export.Pdf
{
    public partial class PDFExport
    {
        public enum PdfStandard
        {
            None,
            PdfA_2a,
            PdfA_2b
        }

        public PdfStandard PdfCompliance { get; set; }
        public bool Compressed { get; set; }
        public bool EmbeddingFonts { get; set; }
        public bool Background { get; set; }
        public bool TextInCurves { get; set; }
        public bool PrintOptimized { get; set; }
        public bool JpegCompression { get; set; }
        public bool ImagesOriginalResolution { get; set; }

        public void Export(Report report, Stream stream)
        {
            var bytes = TextoEmPdf(report.Linhas());
            stream.Write(bytes, 0, bytes.Length);
        }

        public void Export(Report report, string fileName)
        {
            File.WriteAllBytes(fileName, TextoEmPdf(report.Linhas()));
        }

        /// <summary>Writes the lines as a minimal PDF (Helvetica 10, 60 lines a page).</summary>
        internal static byte[] TextoEmPdf(List<string> linhas)
        {
            var paginas = new List<List<string>>();
            for (var i = 0; i < linhas.Count || paginas.Count == 0; i += 60)
                paginas.Add(linhas.GetRange(i, System.Math.Min(60, System.Math.Max(0, linhas.Count - i))));
            var objetos = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>" };
            var kids = new List<string>();
            foreach (var pagina in paginas)
            {
                var conteudo = new StringBuilder("BT /F1 10 Tf 40 800 Td 12 TL\n");
                foreach (var linha in pagina)
                    conteudo.Append('(').Append(linha.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") '\n");
                conteudo.Append("ET");
                objetos.Add($"<< /Length {conteudo.Length} >>\nstream\n{conteudo}\nendstream");
                objetos.Add($"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents {objetos.Count} 0 R >>");
                kids.Add($"{objetos.Count} 0 R");
            }
            objetos[1] = $"<< /Type /Pages /Kids [{string.Join(" ", kids)}] /Count {kids.Count} >>";
            var pdf = new StringBuilder("%PDF-1.4\n");
            var posicoes = new List<int>();
            var latin1 = Encoding.GetEncoding("ISO-8859-1");
            for (var i = 0; i < objetos.Count; i++)
            {
                posicoes.Add(latin1.GetByteCount(pdf.ToString()));
                pdf.Append($"{i + 1} 0 obj\n{objetos[i]}\nendobj\n");
            }
            var xref = latin1.GetByteCount(pdf.ToString());
            pdf.Append($"xref\n0 {objetos.Count + 1}\n0000000000 65535 f \n");
            foreach (var p in posicoes) pdf.Append($"{p:D10} 00000 n \n");
            pdf.Append($"trailer\n<< /Size {objetos.Count + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            return latin1.GetBytes(pdf.ToString());
        }
    }
}
