// Stand-in for FastReport: the members 005's slip and receipt printing (ImpressaoBoleto, ImpressaoDeComprovante) calls
// beyond Report.cs. Business objects are registered as a table of their simple public properties; the pages' paper
// size and margins are read from the loaded .frx template (FastReport's defaults: A4, 10 mm).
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
    public partial class Report : IDisposable
    {
        /// <summary>The template's pages (one default A4 page when it names none).</summary>
        public List<ReportPage> Pages => LeiaPaginas(_layout);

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
    public enum BOConverterFlags
    {
        None = 0,
        AllowFields = 1,
        BrowsableOnly = 2
    }
}

namespace FastReport.Utils
{
    public static partial class Config
    {
        public static bool WebMode { get; set; }
    }
}
