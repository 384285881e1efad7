// Stand-in for FastReport (report designer and renderer), the members 005's slip and receipt printing calls
// (ImpressaoBoleto, ImpressaoDeComprovante). A plain renderer stand-in: it keeps the .frx template and the
// registered data, reads the first page's paper size and margins from the template, and its exports write
// the registered rows as text (see Export/*.p005b.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using FastReport.Data;

namespace FastReport
{
    /// <summary>Base of the report objects; Report is the report an object belongs to.</summary>
    public partial class Base
    {
        public Report Report { get; protected set; }
    }

    public partial class Report : Base, IDisposable
    {
        public Report()
        {
            Report = this;
        }

        private byte[] _template = new byte[0];
        private readonly Dictionary<string, DataSourceBase> _dataSources = new Dictionary<string, DataSourceBase>(StringComparer.OrdinalIgnoreCase);
        private List<ReportPage> _pages = new List<ReportPage> { new ReportPage() };

        public List<ReportPage> Pages => _pages;

        /// <summary>True after Prepare; the exports render only a prepared report.</summary>
        public bool IsPrepared { get; private set; }

        internal IEnumerable<DataSourceBase> DataSources => _dataSources.Values;

        /// <summary>Loads an .frx template; its ReportPage elements give the pages' size and margins.</summary>
        public void Load(Stream stream)
        {
            if (stream == null) throw new ArgumentNullException(nameof(stream));
            if (stream.CanSeek) stream.Position = 0;
            using (var copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                _template = copy.ToArray();
            }
            _pages = LeiaPaginas(_template);
            IsPrepared = false;
        }

        public void RegisterData(IEnumerable data, string name, BOConverterFlags flags, int maxNestingLevel)
        {
            _dataSources[name] = new DataSourceBase(name, data.Cast<object>().ToList());
        }

        public void RegisterData(DataTable table, string name)
        {
            _dataSources[name] = new DataSourceBase(name, table.Rows.Cast<DataRow>().Cast<object>().ToList());
        }

        public DataSourceBase GetDataSource(string name)
        {
            return _dataSources.TryGetValue(name, out var ds) ? ds : null;
        }

        /// <summary>Prepares the report from the enabled data sources; false when no template was loaded.</summary>
        public bool Prepare()
        {
            IsPrepared = _template.Length > 0;
            return IsPrepared;
        }

        /// <summary>Saves the template as loaded.</summary>
        public void Save(string fileName)
        {
            File.WriteAllBytes(fileName, _template);
        }

        public void Dispose()
        {
            _dataSources.Clear();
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
                // Not an XML template: the pages keep FastReport's defaults.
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
