// FastReport stand-in (plain, for the report renderer host), members that part 005's slip and
// receipt printing call: a Report holds its loaded template and its named data sources; Prepare
// succeeds once a template is loaded; the exports (PDFExport.p005.cs) write the prepared data.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using FastReport.Data;

namespace FastReport
{
    /// <summary>The base of report objects: each knows its report.</summary>
    public abstract partial class Base
    {
        public Report Report => this as Report;
    }

    public partial class Report : Base, IDisposable
    {
        private readonly Dictionary<string, DataSourceBase> _dataSources = new Dictionary<string, DataSourceBase>();
        private byte[] _template;

        public List<ReportPage> Pages { get; } = new List<ReportPage> { new ReportPage() };

        public bool IsPrepared { get; private set; }

        public void Load(Stream stream)
        {
            using (var copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                _template = copy.ToArray();
            }
        }

        public void Save(Stream stream)
        {
            if (_template != null) stream.Write(_template, 0, _template.Length);
        }

        public void Save(string fileName)
        {
            using (var stream = File.Create(fileName)) Save(stream);
        }

        public void RegisterData(IEnumerable data, string name, BOConverterFlags flags, int maxNestingLevel)
        {
            _dataSources[name] = new DataSourceBase(name, data.Cast<object>().ToList());
        }

        public void RegisterData(DataTable data, string name)
        {
            _dataSources[name] = new DataSourceBase(name, data.Rows.Cast<DataRow>().Select(r => (object)string.Join(" ", r.ItemArray)).ToList());
        }

        public DataSourceBase GetDataSource(string name)
        {
            return _dataSources.TryGetValue(name, out var dataSource) ? dataSource : null;
        }

        /// <summary>Succeeds when a template has been loaded.</summary>
        public bool Prepare()
        {
            IsPrepared = _template != null;
            return IsPrepared;
        }

        /// <summary>The text lines of the prepared report: each enabled data source's rows.</summary>
        internal List<string> Linhas()
        {
            var linhas = new List<string>();
            foreach (var dataSource in _dataSources.Values.Where(d => d.Enabled))
            {
                linhas.Add(dataSource.Name);
                linhas.AddRange(dataSource.Rows.Select(r => r?.ToString() ?? string.Empty));
            }
            return linhas;
        }

        public void Dispose()
        {
            _dataSources.Clear();
        }
    }

    /// <summary>A report page, A4 in millimetres.</summary>
    public partial class ReportPage
    {
        public float PaperWidth { get; set; } = 210f;
        public float PaperHeight { get; set; } = 297f;
        public float TopMargin { get; set; } = 10f;
        public float BottomMargin { get; set; } = 10f;
        public float LeftMargin { get; set; } = 10f;
        public float RightMargin { get; set; } = 10f;
    }
}

namespace FastReport.Data
{
    public enum BOConverterFlags
    {
        None = 0
    }

    /// <summary>A named data source registered in a report.</summary>
    public partial class DataSourceBase
    {
        public DataSourceBase(string name, List<object> rows)
        {
            Name = name;
            Rows = rows;
        }

        public string Name { get; }

        public List<object> Rows { get; }

        public bool Enabled { get; set; }
    }
}
