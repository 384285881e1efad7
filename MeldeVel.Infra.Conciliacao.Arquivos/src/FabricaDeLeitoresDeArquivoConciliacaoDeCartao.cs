/*
 * Exposes one cached factory for card-reconciliation file readers; the first ObtenhaInstancia call
 * builds it, running the inherited assembly scan once, and later calls return that same object.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao
{
    public class FabricaDeLeitoresDeArquivoConciliacaoDeCartao : ManipuladorDeArquivosConciliacaoDeCartao<BaseLeitorDeArquivosConciliacaoDeCartao>
    {
        private static FabricaDeLeitoresDeArquivoConciliacaoDeCartao _fabricaDeLeitoresDeArquivosDeRetorno;

        public static FabricaDeLeitoresDeArquivoConciliacaoDeCartao ObtenhaInstancia()
        {
            return _fabricaDeLeitoresDeArquivosDeRetorno
                   ?? (_fabricaDeLeitoresDeArquivosDeRetorno = new FabricaDeLeitoresDeArquivoConciliacaoDeCartao());
        }
    }
}
