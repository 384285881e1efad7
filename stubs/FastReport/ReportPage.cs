// Stand-in for FastReport's ReportPage: paper size and margins in millimetres (FastReport's defaults: A4, 10 mm).
namespace FastReport
{
    public class ReportPage
    {
        public float PaperWidth { get; set; } = 210;
        public float PaperHeight { get; set; } = 297;
        public float LeftMargin { get; set; } = 10;
        public float TopMargin { get; set; } = 10;
        public float RightMargin { get; set; } = 10;
        public float BottomMargin { get; set; } = 10;
    }
}
