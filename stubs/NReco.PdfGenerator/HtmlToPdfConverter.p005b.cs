// Stand-in for NReco.PdfGenerator (HTML to PDF through wkhtmltopdf), the members 005's slip and receipt printing
// calls. No HTML engine runs here: the page's text (rows and cells as lines) is written as a plain PDF 1.4 page
// set (Helvetica, WinAnsi) of the requested size and margins, scaled by Zoom.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace NReco.PdfGenerator
{
    public enum PageSize { Default, A4, A3, A5, Letter, Legal, Custom }

    public partial class PageMargins
    {
        public float? Top { get; set; }
        public float? Bottom { get; set; }
        public float? Left { get; set; }
        public float? Right { get; set; }
    }

    public partial class HtmlToPdfConverter
    {
        public PageSize Size { get; set; } = PageSize.Default;
        /// <summary>Page width and height in millimetres; with Size Custom or A4 unset they give A4.</summary>
        public float? PageWidth { get; set; }
        public float? PageHeight { get; set; }
        public PageMargins Margins { get; } = new PageMargins();
        public float Zoom { get; set; } = 1f;

        public void GeneratePdfFromFile(string htmlFilePath, string coverHtml, string outputPdfFilePath)
        {
            using (var file = File.Create(outputPdfFilePath)) GeneratePdfFromFile(htmlFilePath, coverHtml, file);
        }

        public void GeneratePdfFromFile(string htmlFilePath, string coverHtml, Stream outputStream)
        {
            var html = (coverHtml ?? "") + File.ReadAllText(htmlFilePath);
            var texto = Regex.Replace(html, @"<(/tr|/p|/div|br\s*/?|/h\d|/li|/table)[^>]*>", "\n", RegexOptions.IgnoreCase);
            texto = Regex.Replace(texto, @"</td>", " ", RegexOptions.IgnoreCase);
            texto = Regex.Replace(texto, @"<head.*?</head>|<style.*?</style>|<script.*?</script>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            texto = WebUtility.HtmlDecode(Regex.Replace(texto, "<[^>]+>", ""));
            var linhas = texto.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).ToList();
            EscrevaPdf(outputStream, linhas);
        }

        private void EscrevaPdf(Stream destino, List<string> linhas)
        {
            Func<float, float> pt = mm => mm * 72f / 25.4f;
            float largura = pt(PageWidth ?? 210), altura = pt(PageHeight ?? 297);
            float x = pt(Margins.Left ?? 10), topo = altura - pt(Margins.Top ?? 10), baixo = pt(Margins.Bottom ?? 10);
            float fonte = 10f * Zoom, entrelinha = fonte * 1.2f;
            int porPagina = Math.Max(1, (int)((topo - baixo) / entrelinha));
            var paginas = new List<List<string>>();
            for (int i = 0; i < Math.Max(1, linhas.Count); i += porPagina) paginas.Add(linhas.Skip(i).Take(porPagina).ToList());

            var latin1 = Encoding.GetEncoding(1252);
            string Num(float f) => f.ToString("0.##", CultureInfo.InvariantCulture);
            var objetos = new List<byte[]>
            {
                latin1.GetBytes("<< /Type /Catalog /Pages 2 0 R >>"),
                latin1.GetBytes("<< /Type /Pages /Kids [" + string.Join(" ", paginas.Select((p, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + paginas.Count + " >>"),
                latin1.GetBytes("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>")
            };
            for (int i = 0; i < paginas.Count; i++)
            {
                var texto = new StringBuilder("BT /F1 " + Num(fonte) + " Tf " + Num(entrelinha) + " TL " + Num(x) + " " + Num(topo - fonte) + " Td\n");
                foreach (var l in paginas[i])
                    texto.Append('(').Append(l.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
                texto.Append("ET");
                var conteudo = latin1.GetBytes(texto.ToString());
                objetos.Add(latin1.GetBytes("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + Num(largura) + " " + Num(altura) + "] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>"));
                objetos.Add(latin1.GetBytes("<< /Length " + conteudo.Length + " >>\nstream\n").Concat(conteudo).Concat(latin1.GetBytes("\nendstream")).ToArray());
            }

            var saida = new MemoryStream();
            void W(string s) { var b = latin1.GetBytes(s); saida.Write(b, 0, b.Length); }
            W("%PDF-1.4\n");
            var offsets = new List<long>();
            for (int i = 0; i < objetos.Count; i++)
            {
                offsets.Add(saida.Position);
                W((i + 1) + " 0 obj\n");
                saida.Write(objetos[i], 0, objetos[i].Length);
                W("\nendobj\n");
            }
            long xref = saida.Position;
            W("xref\n0 " + (objetos.Count + 1) + "\n0000000000 65535 f \n");
            foreach (var o in offsets) W(o.ToString("0000000000") + " 00000 n \n");
            W("trailer\n<< /Size " + (objetos.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            saida.Position = 0;
            saida.CopyTo(destino);
        }
    }
}
