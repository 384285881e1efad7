// NReco.PdfGenerator stand-in (plain, for the wkhtmltopdf renderer), the members part 005's slip
// and receipt printing call: GeneratePdfFromFile reads the HTML file's text (tags removed, one line
// per paragraph) and writes it as a minimal text PDF.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace NReco.PdfGenerator
{
    public enum PageSize
    {
        Default,
        A4,
        Letter,
        Custom
    }

    public partial class PageMargins
    {
        public float? Top { get; set; }
        public float? Bottom { get; set; }
        public float? Left { get; set; }
        public float? Right { get; set; }
    }

    public partial class HtmlToPdfConverter
    {
        public PageSize Size { get; set; }
        public float? PageWidth { get; set; }
        public float? PageHeight { get; set; }
        public PageMargins Margins { get; } = new PageMargins();
        public float Zoom { get; set; } = 1f;

        public void GeneratePdfFromFile(string htmlFilePath, string coverHtml, Stream output)
        {
            var bytes = Pdf(htmlFilePath);
            output.Write(bytes, 0, bytes.Length);
        }

        public void GeneratePdfFromFile(string htmlFilePath, string coverHtml, string outputPdfFilePath)
        {
            File.WriteAllBytes(outputPdfFilePath, Pdf(htmlFilePath));
        }

        private static byte[] Pdf(string htmlFilePath)
        {
            var html = File.ReadAllText(htmlFilePath);
            var linhas = Regex.Split(html, "<(?:p|br|div|tr)[^>]*>", RegexOptions.IgnoreCase)
                .Select(l => WebUtility.HtmlDecode(Regex.Replace(l, "<[^>]+>", string.Empty)).Trim())
                .Where(l => l.Length > 0).ToList();
            return TextoEmPdf(linhas);
        }

        /// <summary>Writes the lines as a minimal PDF (Helvetica 10, 60 lines a page).</summary>
        private static byte[] TextoEmPdf(List<string> linhas)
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
