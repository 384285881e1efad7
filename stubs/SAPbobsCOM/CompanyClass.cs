// Stand-in for SAP Business One's DI API (SAPbobsCOM): CompanyClass, the COM class behind the Company interface
// that the add-on creates to connect to a company.
namespace SAPbobsCOM
{
    public class CompanyClass : Company
    {
    }
}
