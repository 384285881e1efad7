// Stand-in for FastReport (report designer and engine). It keeps the saved layout and the registered data; the
// prepared report exports to PDF as a plain table of each data source's rows (through the NReco.PdfGenerator
// stand-in, over PDFsharp); there is no designer. Only the members that the callers use.
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using FastReport.Data;
using FastReport.Export;

namespace FastReport
{
    /// <summary>Base of report objects: each knows its report.</summary>
    public abstract partial class Base
    {
        public Report Report => (Report)this;
    }

    public partial class Report : Base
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
}

namespace FastReport.Export
{
    public abstract partial class ExportBase
    {
        internal abstract void Write(string html, Stream stream);
    }
}

namespace FastReport.Export.Pdf
{
    public partial class PDFExport : ExportBase
    {
        public enum PdfStandard { None, PdfA_2a, PdfA_2b, PdfA_3b }
        public PdfStandard PdfCompliance { get; set; }

        internal override void Write(string html, Stream stream) => new NReco.PdfGenerator.HtmlToPdfConverter().GeneratePdf(html, null, stream);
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
}
