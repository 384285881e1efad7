// Stand-in for NReco.PdfGenerator (HTML to PDF through wkhtmltopdf, not available here). It writes a plain PDF of
// the HTML's text (tags dropped, one paragraph per block) through PDFsharp, on the page size and margins set.
// Only the members that the callers use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace NReco.PdfGenerator
{
    public enum PageSize { Default, A4, Letter, Custom }

    public partial class PageMargins
    {
        public float? Top { get; set; }
        public float? Bottom { get; set; }
        public float? Left { get; set; }
        public float? Right { get; set; }
    }

    public class HtmlToPdfConverter
    {
        public PageSize Size { get; set; } = PageSize.Default;
        public float? PageWidth { get; set; }
        public float? PageHeight { get; set; }
        public PageMargins Margins { get; set; } = new PageMargins();
        /// <summary>
        /// Zoom is never read by Write, so setting it changes nothing here; NReco passes it to
        /// wkhtmltopdf as the page zoom.
        /// </summary>
        public float Zoom { get; set; } = 1;

        public byte[] GeneratePdf(string htmlContent)
        {
            using (var ms = new MemoryStream()) { GeneratePdf(htmlContent, null, ms); return ms.ToArray(); }
        }

        public void GeneratePdf(string htmlContent, string? coverHtml, Stream output) =>
            Write(new[] { coverHtml, htmlContent }, output);

        public void GeneratePdfFromFiles(string[] htmlFiles, string? coverHtml, Stream output)
        {
            var htmls = new List<string?> { coverHtml };
            // Each entry is read as a local file here, so a URL throws; NReco hands the paths to
            // wkhtmltopdf, which also accepts URLs.
            foreach (var f in htmlFiles) htmls.Add(File.ReadAllText(f));
            Write(htmls, output);
        }

        public void GeneratePdfFromFile(string htmlFilePath, string? coverHtml, Stream output) =>
            GeneratePdfFromFiles(new[] { htmlFilePath }, coverHtml, output);

        public void GeneratePdfFromFile(string htmlFilePath, string? coverHtml, string outputPdfFilePath)
        {
            using (var file = File.Create(outputPdfFilePath)) GeneratePdfFromFile(htmlFilePath, coverHtml, file);
        }

        private void Write(IEnumerable<string?> htmls, Stream output)
        {
            TextFontResolver.Register();
            var doc = new PdfDocument();
            var width = XUnit.FromMillimeter(PageWidth ?? (Size == PageSize.Letter ? 215.9 : 210));
            var height = XUnit.FromMillimeter(PageHeight ?? (Size == PageSize.Letter ? 279.4 : 297));
            double left = XUnit.FromMillimeter(Margins.Left ?? 10).Point, right = XUnit.FromMillimeter(Margins.Right ?? 10).Point;
            double top = XUnit.FromMillimeter(Margins.Top ?? 10).Point + 10, bottom = XUnit.FromMillimeter(Margins.Bottom ?? 10).Point + 10;
            var font = new XFont(TextFontResolver.Family, 9);
            foreach (var html in htmls)
            {
                if (html == null) continue;
                PdfPage? page = null; XGraphics? gfx = null; double y = 0;
                foreach (var line in Wrap(TextOf(html), font, width.Point - left - right))
                {
                    if (gfx == null || y + font.Height > height.Point - bottom)
                    {
                        gfx?.Dispose();
                        page = doc.AddPage(); page.Width = width; page.Height = height;
                        gfx = XGraphics.FromPdfPage(page); y = top;
                    }
                    gfx.DrawString(line, font, XBrushes.Black, left, y);
                    y += font.Height;
                }
                gfx?.Dispose();
            }
            if (doc.PageCount == 0) doc.AddPage();
            doc.Save(output, false);
            output.Position = 0;
        }

        private static IEnumerable<string> TextOf(string html)
        {
            var s = Regex.Replace(html, @"<(script|style|head)[^>]*>.*?</\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<(br|/p|/div|/tr|/h\d|/li|/table)[^>]*>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"</t[dh]>", " ", RegexOptions.IgnoreCase);
            s = WebUtility.HtmlDecode(Regex.Replace(s, "<[^>]+>", ""));
            foreach (var line in s.Split('\n'))
            {
                var t = Regex.Replace(line, @"\s+", " ").Trim();
                if (t.Length > 0) yield return t;
            }
        }

        private static IEnumerable<string> Wrap(IEnumerable<string> lines, XFont font, double width)
        {
            var measure = XGraphics.CreateMeasureContext(new XSize(width, 1000), XGraphicsUnit.Point, XPageDirection.Downwards);
            foreach (var line in lines)
            {
                var current = "";
                foreach (var word in line.Split(' '))
                {
                    var next = current.Length == 0 ? word : current + " " + word;
                    if (current.Length > 0 && measure.MeasureString(next, font).Width > width) { yield return current; current = word; }
                    else current = next;
                }
                if (current.Length > 0) yield return current;
            }
        }
    }

    /// <summary>PDFsharp finds no system fonts under Mono: one TrueType file serves every face (setting PdfFontFile, else a
    /// DejaVu/Liberation/Arial file where one is installed).</summary>
    internal sealed class TextFontResolver : IFontResolver
    {
        internal const string Family = "PdfText";
        private static readonly object Gate = new object();
        private static byte[]? _font;

        internal static void Register()
        {
            lock (Gate)
            {
                if (GlobalFontSettings.FontResolver != null) return;
                var candidates = new[] { Environment.GetEnvironmentVariable("PdfFontFile"),
                    "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", "/usr/share/fonts/truetype/liberation/LiberationSans-Regular.ttf",
                    Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "arial.ttf") };
                foreach (var c in candidates)
                    if (!string.IsNullOrEmpty(c) && File.Exists(c)) { _font = File.ReadAllBytes(c!); break; }
                if (_font == null) throw new FileNotFoundException("No TrueType font found: set PdfFontFile.");
                GlobalFontSettings.FontResolver = new TextFontResolver();
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic) => new FontResolverInfo(Family);
        public byte[] GetFont(string faceName) => _font!;
    }
}
