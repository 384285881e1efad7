// Stand-in for SAP Business One's DI API (SAPbobsCOM), part 008's addition: CompanyClass, the COM
// class behind the Company interface that the add-on creates to connect to a company.
namespace SAPbobsCOM
{
    public partial class CompanyClass : Company
    {
    }
}
