/*
 * Hands out one shared factory, created on the first ObtenhaInstancia call. Its base constructor
 * scans the assembly for BasePagamentoOnline subclasses only that once.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis
{
    public class FabricaDePagamentoOnline : ManipuladorPagamentoOnline<BasePagamentoOnline>
    {
        private static FabricaDePagamentoOnline _fabricaPagamentoOnline;

        public static FabricaDePagamentoOnline ObtenhaInstancia()
        {
            return _fabricaPagamentoOnline ?? (_fabricaPagamentoOnline = new FabricaDePagamentoOnline());
        }
    }
}
