// Stand-in for InventApp.Client (the maker's service registry): the service record type that the
// domain's IInformacoesAmbiente hands on as ServicoDeConexao. Members come from the stub's owner.
namespace InventApp.Client.ServicesConnection
{
    public partial class Service
    {
    }
}
