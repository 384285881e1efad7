// Stand-in for FastReport.Data: the business-object converter flags that 005 passes to Report.RegisterData.
namespace FastReport.Data
{
    public enum BOConverterFlags
    {
        None = 0,
        AllowFields = 1,
        BrowsableOnly = 2
    }
}
