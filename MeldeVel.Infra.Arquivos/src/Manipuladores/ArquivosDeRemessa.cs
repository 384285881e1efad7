/*
 * Hands out one shared ArquivosDeRemessa, created on the first call to ObtenhaInstancia and
 * returned on every later call.
 */
namespace MeldeVel.Infra.Arquivos.Manipuladores
{
    public class ArquivosDeRemessa : ManipuladorDeArquivos<BaseGeradorDeArquivoDeRemessa>
    {
        private static ArquivosDeRemessa _instancia;

        public static ArquivosDeRemessa ObtenhaInstancia()
        {
            return _instancia ?? (_instancia = new ArquivosDeRemessa());
        }
    }
}
