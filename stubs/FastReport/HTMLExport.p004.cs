// Stand-in for FastReport's HTMLExport: the EnableMargins option that 004's report exports set.
// The stand-in's HTML has no page margins to turn on, so the option is only held.
namespace FastReport.Export.Html
{
    public partial class HTMLExport
    {
        public bool EnableMargins { get; set; }
    }
}
