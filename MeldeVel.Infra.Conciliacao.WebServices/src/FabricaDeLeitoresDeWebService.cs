/*
 * Exposes one lazily created factory whose constructor scans the assembly for reader types, so
 * that scan runs on first use and is then reused.
 */
namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao
{
	public class FabricaDeLeitoresDeWebService : ManipuladorDeWebServiceConciliacaoDeCartao<BaseLeitorDeWebService>
	{
		private static FabricaDeLeitoresDeWebService? _fabricaDeLeitoresDeArquivosDeRetorno;

		public static FabricaDeLeitoresDeWebService ObtenhaInstancia()
		{
			return _fabricaDeLeitoresDeArquivosDeRetorno ??= new FabricaDeLeitoresDeWebService();
		}
	}
}
