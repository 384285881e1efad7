// Stand-in for FastReport (report designer and engine): the members 008's invoice-layout report
// (ServicoRelatorioModeloDeFatura) calls beyond those of Report.p005b.cs. There is no designer: Design leaves the
// layout as loaded. Report.Export hands on to the export's own writer (PDFExport writes the rows as text).
using System.IO;
using FastReport.Export;

namespace FastReport
{
    public partial class Report
    {
        /// <summary>No designer here: the layout is left as loaded.</summary>
        public bool Design(bool modal) => false;

        /// <summary>Saves the layout as loaded.</summary>
        public void Save(Stream stream) => stream.Write(_template, 0, _template.Length);

        public void Export(ExportBase export, Stream stream) => export.ExportTo(this, stream);
    }
}

namespace FastReport.Export
{
    public abstract partial class ExportBase
    {
        internal abstract void ExportTo(Report report, Stream stream);
    }
}

namespace FastReport.Export.Pdf
{
    public partial class PDFExport : ExportBase
    {
        internal override void ExportTo(Report report, Stream stream) => Export(report, stream);
    }
}
