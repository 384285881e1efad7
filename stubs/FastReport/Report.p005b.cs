// Stand-in for FastReport, the members 005's slip and receipt printing adds to Report.cs: business objects
// registered as a table of their simple public properties, the template's pages (paper size and margins read
// from its ReportPage elements), saving the template to a file.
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
        public List<ReportPage> Pages => LeiaPaginas(_layout);

        public void RegisterData(IEnumerable data, string name, BOConverterFlags flags, int maxNestingLevel) =>
            RegisterData(ComoTabela(data.Cast<object>().ToList()), name);

        public void Save(string fileName) => File.WriteAllBytes(fileName, _layout);

        public void Dispose() => _dataSources.Clear();

        private static DataTable ComoTabela(List<object> objetos)
        {
            var tabela = new DataTable();
            if (objetos.Count == 0) return tabela;
            var propriedades = objetos[0].GetType().GetProperties()
                .Where(p => p.GetIndexParameters().Length == 0 && Simples(p.PropertyType)).ToList();
            foreach (var p in propriedades) tabela.Columns.Add(p.Name);
            foreach (var o in objetos)
                tabela.Rows.Add(propriedades.Select(p => (object)Convert.ToString(p.GetValue(o, null), CultureInfo.CurrentCulture)).ToArray());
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
