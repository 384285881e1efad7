/*
 * Holds one shared factory of return-file readers. ObtenhaInstancia creates it with ??= on first
 * call and returns that same object afterward. CrieLeitorDeArquivosDeRetorno only forwards the
 * layout to the inherited CrieManipuladorDeArquivo.
 */
using MeldeVel.Infra.Arquivos.Manipuladores;

namespace MeldeVel.Infra.Arquivos.Pagamento
{
    public class FabricaDeLeitoresDeArquivosDeRetorno : ManipuladorDeArquivos<BaseLeitorDeArquivosDeRetorno>
    {
        private static FabricaDeLeitoresDeArquivosDeRetorno _fabricaDeLeitoresDeArquivosDeRetorno;
        public static FabricaDeLeitoresDeArquivosDeRetorno ObtenhaInstancia()
        {
            return _fabricaDeLeitoresDeArquivosDeRetorno ?? (_fabricaDeLeitoresDeArquivosDeRetorno = new FabricaDeLeitoresDeArquivosDeRetorno());
        }

        public BaseLeitorDeArquivosDeRetorno CrieLeitorDeArquivosDeRetorno(ILayoutDePagamento codigoDoLayout)
        {
            return CrieManipuladorDeArquivo(codigoDoLayout);
        }
    }
}
