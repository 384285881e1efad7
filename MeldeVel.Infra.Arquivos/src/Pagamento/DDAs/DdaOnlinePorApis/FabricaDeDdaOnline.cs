/*
 * Lazily created shared factory for DDA handlers: the first ObtenhaInstancia call creates it, and
 * every later call returns that same object.
 */
using MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis
{
    public class FabricaDeDdaOnline : ManipuladorDdaOnline<BaseDdaOnline>
    {
        private static FabricaDeDdaOnline _fabricaDdaOnline;
        public static FabricaDeDdaOnline ObtenhaInstancia()
        {
            return _fabricaDdaOnline ?? (_fabricaDdaOnline = new FabricaDeDdaOnline());
        }

    }
}
