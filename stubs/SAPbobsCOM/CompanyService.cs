// Stand-in for the DI API CompanyService and its services (SAPbobsCOM): a plain host stand-in that hands out the
// services the add-on asks for.
namespace SAPbobsCOM
{
    public partial class CompanyService
    {
        readonly Company _company;
        internal CompanyService(Company company) { _company = company; }
        public object GetBusinessService(ServiceTypes serviceType) => serviceType switch
        {
            ServiceTypes.DepositsService => new DepositsService(_company),
            ServiceTypes.InternalReconciliationsService => new InternalReconciliationsService(_company),
            ServiceTypes.ExternalReconciliationsService => new ExternalReconciliationsService(_company),
            _ => throw new System.NotSupportedException(serviceType.ToString())
        };
    }

    public enum ServiceTypes { DepositsService = 1, InternalReconciliationsService = 2, ExternalReconciliationsService = 3 }
}
