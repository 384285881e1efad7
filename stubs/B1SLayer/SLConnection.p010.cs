// Stand-in for B1SLayer (the SAP Business One Service Layer client): the connection type that
// the domain's IServiceLayerApi returns. Members come from the stub's owner.
namespace B1SLayer
{
    public partial class SLConnection
    {
    }
}
