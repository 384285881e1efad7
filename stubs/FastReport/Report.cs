// Stand-in for FastReport (report designer and engine). It keeps the saved layout and the registered data; the
// prepared report exports to PDF as a plain table of each data source's rows (through the NReco.PdfGenerator
// stand-in, over PDFsharp); there is no designer. Business objects are registered as a table of their simple public
// properties; the pages' paper size and margins are read from the loaded .frx template. Only the members that the
// callers use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using FastReport.Data;
using FastReport.Export;

namespace FastReport
{
    /// <summary>Base of report objects: each knows its report.</summary>
    public abstract partial class Base
    {
        /// <summary>
        /// In this stub the cast fails for any object that is not itself a Report; FastReport's
        /// Base.Report returns the report that owns the object.
        /// </summary>
        public Report Report => (Report)this;
    }

    public class Report : Base, IDisposable
    {
        private readonly Dictionary<string, DataSourceBase> _dataSources = new Dictionary<string, DataSourceBase>();
        private byte[] _layout = new byte[0];

        public bool IsPrepared { get; private set; }

        public void Load(Stream stream)
        {
            stream.Position = 0;
            using (var ms = new MemoryStream()) { stream.CopyTo(ms); _layout = ms.ToArray(); }
        }

        public void Save(Stream stream) => stream.Write(_layout, 0, _layout.Length);

        /// <summary>A report with the layout saved in that file.</summary>
        public static Report FromFile(string fileName)
        {
            var report = new Report();
            using (var file = File.OpenRead(fileName)) report.Load(file);
            return report;
        }

        public void RegisterData(DataTable data, string name) => _dataSources[name] = new DataSourceBase(name, data);

        public DataSourceBase? GetDataSource(string alias) => _dataSources.TryGetValue(alias, out var ds) ? ds : null;

        /// <summary>
        /// Prepare only sets IsPrepared here, so no pages are built and the layout plays no part in
        /// Export; FastReport runs the report engine over the template.
        /// </summary>
        public bool Prepare() { IsPrepared = true; return true; }

        /// <summary>No designer here: the layout is left as loaded.</summary>
        public bool Design(bool modal) => false;

        public void Export(ExportBase export, Stream stream)
        {
            if (!IsPrepared) Prepare();
            var html = new StringBuilder("<html><body>");
            foreach (var ds in _dataSources.Values)
            {
                if (!ds.Enabled) continue;
                html.Append("<p>").Append(WebUtility.HtmlEncode(ds.Name)).Append("</p><table><tr>");
                foreach (DataColumn c in ds.Table.Columns) html.Append("<th>").Append(WebUtility.HtmlEncode(c.ColumnName)).Append("</th>");
                html.Append("</tr>");
                foreach (DataRow r in ds.Table.Rows)
                {
                    html.Append("<tr>");
                    foreach (var v in r.ItemArray) html.Append("<td>").Append(WebUtility.HtmlEncode(v?.ToString() ?? "")).Append("</td>");
                    html.Append("</tr>");
                }
                html.Append("</table>");
            }
            export.Write(html.Append("</body></html>").ToString(), stream);
        }

        /// <summary>The template's pages (one default A4 page when it names none).</summary>
        public List<ReportPage> Pages => LeiaPaginas(_layout);

        /// <summary>
        /// Flags and maxNestingLevel are ignored here, and only simple properties become columns;
        /// FastReport uses them to register nested business objects as well.
        /// </summary>
        public void RegisterData(IEnumerable data, string name, BOConverterFlags flags, int maxNestingLevel) => RegisterData(ComoTabela(data), name);

        public void Save(string fileName)
        {
            using (var file = File.Create(fileName)) Save(file);
        }

        public void Dispose() => _dataSources.Clear();

        private static DataTable ComoTabela(IEnumerable data)
        {
            var itens = data.Cast<object>().ToList();
            var tabela = new DataTable();
            var propriedades = itens.Select(i => i.GetType()).Distinct()
                .SelectMany(t => t.GetProperties()).Where(p => p.GetIndexParameters().Length == 0 && Simples(p.PropertyType))
                .GroupBy(p => p.Name).Select(g => g.First()).ToList();
            // Every column is typed string here, filled in the current culture, so numbers and
            // dates lose their types; FastReport keeps the property types.
            foreach (var p in propriedades) tabela.Columns.Add(p.Name, typeof(string));
            foreach (var item in itens)
                tabela.Rows.Add(propriedades.Select(p => item.GetType().GetProperty(p.Name) is var pi && pi != null
                    ? (object)Convert.ToString(pi.GetValue(item, null), CultureInfo.CurrentCulture) : null).ToArray());
            return tabela;
        }

        private static bool Simples(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime);
        }

        private static List<ReportPage> LeiaPaginas(byte[] template)
        {
            var pages = new List<ReportPage>();
            try
            {
                var xml = XDocument.Load(new MemoryStream(template));
                foreach (var e in xml.Descendants().Where(x => x.Name.LocalName == "ReportPage"))
                {
                    var page = new ReportPage();
                    page.PaperWidth = Numero(e, "PaperWidth", page.PaperWidth);
                    page.PaperHeight = Numero(e, "PaperHeight", page.PaperHeight);
                    page.LeftMargin = Numero(e, "LeftMargin", page.LeftMargin);
                    page.TopMargin = Numero(e, "TopMargin", page.TopMargin);
                    page.RightMargin = Numero(e, "RightMargin", page.RightMargin);
                    page.BottomMargin = Numero(e, "BottomMargin", page.BottomMargin);
                    pages.Add(page);
                }
            }
            catch (System.Xml.XmlException)
            {
                // Not an XML template: one page with FastReport's defaults.
            }
            if (pages.Count == 0) pages.Add(new ReportPage());
            return pages;
        }

        private static float Numero(XElement e, string atributo, float padrao)
        {
            var a = e.Attribute(atributo);
            return a != null && float.TryParse(a.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : padrao;
        }
    }
}

namespace FastReport.Data
{
    public partial class DataSourceBase
    {
        public DataSourceBase(string name, DataTable table) { Name = name; Table = table; }
        public string Name { get; }
        public DataTable Table { get; }
        public bool Enabled { get; set; }
    }

    public enum BOConverterFlags
    {
        None = 0,
        AllowFields = 1,
        BrowsableOnly = 2
    }
}

namespace FastReport.Export
{
    public abstract class ExportBase
    {
        internal abstract void Write(string html, Stream stream);

        public void Export(Report report, Stream stream) => report.Export(this, stream);

        public void Export(Report report, string fileName)
        {
            using (var file = File.Create(fileName)) report.Export(this, file);
        }
    }
}

namespace FastReport.Export.Pdf
{
    public class PDFExport : ExportBase
    {
        public enum PdfStandard { None, PdfA_2a, PdfA_2b, PdfA_3b }
        public PdfStandard PdfCompliance { get; set; }

        /// <summary>
        /// None of the settings on this export are used, including compliance, compression and font
        /// embedding, so they change nothing in the PDF; FastReport's PDFExport applies them.
        /// </summary>
        internal override void Write(string html, Stream stream) => new NReco.PdfGenerator.HtmlToPdfConverter().GeneratePdf(html, null, stream);

        public bool Compressed { get; set; }
        public bool EmbeddingFonts { get; set; }
        public bool Background { get; set; }
        public bool TextInCurves { get; set; }
        public bool PrintOptimized { get; set; }
        public bool JpegCompression { get; set; }
        public bool ImagesOriginalResolution { get; set; }

        /// <summary>Kept on the export; the PDF writer here does not encrypt.</summary>
        public string UserPassword { get; set; } = string.Empty;
    }
}

namespace FastReport.Utils
{
    /// <summary>The designer's localisation: only the chosen folder and file are kept.</summary>
    public static partial class Res
    {
        public static string LocaleFolder { get; set; } = "";
        public static string? LocaleFile { get; private set; }
        public static void LoadLocale(string fileName) => LocaleFile = fileName;
    }

    public static class Config
    {
        public static bool WebMode { get; set; }
    }
}
