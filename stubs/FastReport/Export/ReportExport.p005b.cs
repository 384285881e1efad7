// Stand-in for FastReport's HTML and PDF exports. A prepared report is written as the rows of its enabled data
// sources: each row's simple public properties (or a DataRow's columns) as "Name: value" text. HTML gives a
// table per data source; PDF gives plain text pages (Helvetica) of the first page's size.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace FastReport.Export
{
    internal static class ConteudoDoRelatorio
    {
        /// <summary>Each enabled data source with its rows as (field, value) pairs.</summary>
        public static List<KeyValuePair<string, List<List<KeyValuePair<string, string>>>>> Obter(Report report)
        {
            if (!report.IsPrepared) throw new InvalidOperationException("The report must be prepared before it is exported.");
            return report.DataSources.Where(d => d.Enabled)
                .Select(d => new KeyValuePair<string, List<List<KeyValuePair<string, string>>>>(d.Name, d.Rows.Select(Campos).ToList()))
                .ToList();
        }

        private static List<KeyValuePair<string, string>> Campos(object linha)
        {
            if (linha is DataRow row)
                return row.Table.Columns.Cast<DataColumn>().Select(c => new KeyValuePair<string, string>(c.ColumnName, Texto(row[c]))).ToList();
            return linha.GetType().GetProperties()
                .Where(p => p.GetIndexParameters().Length == 0 && Simples(p.PropertyType))
                .Select(p => new KeyValuePair<string, string>(p.Name, Texto(p.GetValue(linha, null))))
                .ToList();
        }

        private static bool Simples(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime);
        }

        private static string Texto(object valor) => Convert.ToString(valor is DBNull ? null : valor, CultureInfo.CurrentCulture) ?? "";
    }
}

namespace FastReport.Export.Html
{
    public partial class HTMLExport
    {
        public bool EmbedPictures { get; set; }

        public void Export(Report report, Stream stream)
        {
            var html = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body>");
            foreach (var fonte in FastReport.Export.ConteudoDoRelatorio.Obter(report))
            {
                html.Append("<table data-source=\"").Append(WebUtility.HtmlEncode(fonte.Key)).Append("\">");
                foreach (var linha in fonte.Value)
                {
                    html.Append("<tr>");
                    foreach (var campo in linha)
                        html.Append("<td title=\"").Append(WebUtility.HtmlEncode(campo.Key)).Append("\">").Append(WebUtility.HtmlEncode(campo.Value)).Append("</td>");
                    html.Append("</tr>");
                }
                html.Append("</table>");
            }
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
        public enum PdfStandard { None, PdfA_2a, PdfA_2b, PdfA_3a, PdfA_3b }

        public PdfStandard PdfCompliance { get; set; }
        public bool Compressed { get; set; }
        public bool EmbeddingFonts { get; set; }
        public bool Background { get; set; }
        public bool TextInCurves { get; set; }
        public bool PrintOptimized { get; set; }
        public bool JpegCompression { get; set; }
        public bool ImagesOriginalResolution { get; set; }

        public void Export(Report report, string fileName)
        {
            using (var file = File.Create(fileName)) Export(report, file);
        }

        public void Export(Report report, Stream stream)
        {
            var linhas = new List<string>();
            foreach (var fonte in FastReport.Export.ConteudoDoRelatorio.Obter(report))
                foreach (var linha in fonte.Value)
                {
                    linhas.AddRange(linha.Select(c => c.Key + ": " + c.Value));
                    linhas.Add("");
                }
            var pagina = report.Pages[0];
            PdfDeTexto.Escreva(stream, linhas, pagina.PaperWidth, pagina.PaperHeight, pagina.LeftMargin, pagina.TopMargin);
        }
    }

    /// <summary>Writes lines of text as a plain PDF 1.4 (Helvetica, WinAnsi), paging when a page is full.</summary>
    internal static class PdfDeTexto
    {
        public static void Escreva(Stream destino, List<string> linhas, float larguraMm, float alturaMm, float margemEsquerdaMm, float margemTopoMm)
        {
            Func<float, float> pt = mm => mm * 72f / 25.4f;
            float largura = pt(larguraMm), altura = pt(alturaMm), x = pt(margemEsquerdaMm), topo = altura - pt(margemTopoMm);
            const float entrelinha = 12f;
            int porPagina = Math.Max(1, (int)((topo - 36f) / entrelinha));
            var paginas = new List<List<string>>();
            for (int i = 0; i < Math.Max(1, linhas.Count); i += porPagina) paginas.Add(linhas.Skip(i).Take(porPagina).ToList());

            var latin1 = Encoding.GetEncoding(1252);
            var objetos = new List<byte[]>();
            string Num(float f) => f.ToString("0.##", CultureInfo.InvariantCulture);
            int idFonte = 3, primeiro = 4;
            objetos.Add(latin1.GetBytes("<< /Type /Catalog /Pages 2 0 R >>"));
            objetos.Add(latin1.GetBytes("<< /Type /Pages /Kids [" + string.Join(" ", paginas.Select((p, i) => (primeiro + 2 * i) + " 0 R")) + "] /Count " + paginas.Count + " >>"));
            objetos.Add(latin1.GetBytes("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"));
            for (int i = 0; i < paginas.Count; i++)
            {
                var texto = new StringBuilder("BT /F1 10 Tf " + Num(entrelinha) + " TL " + Num(x) + " " + Num(topo) + " Td\n");
                foreach (var l in paginas[i])
                    texto.Append('(').Append(l.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
                texto.Append("ET");
                var conteudo = latin1.GetBytes(texto.ToString());
                objetos.Add(latin1.GetBytes("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + Num(largura) + " " + Num(altura) + "] /Resources << /Font << /F1 " + idFonte + " 0 R >> >> /Contents " + (primeiro + 2 * i + 1) + " 0 R >>"));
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
