// Stand-in for FastReport's PDF export: the password option that 005's renegotiation report (ImpressaoDeRelatorioRenegociacao)
// sets. The value is kept on the export; the stand-in's PDF writer (PDFExport.Write in Report.cs) does not encrypt yet.
namespace FastReport.Export.Pdf
{
    public partial class PDFExport
    {
        public string UserPassword { get; set; } = string.Empty;
    }
}
