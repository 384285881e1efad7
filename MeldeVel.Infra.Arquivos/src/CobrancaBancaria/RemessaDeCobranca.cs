/*
 * Creates one shared RemessaDeCobranca on the first ObtenhaInstancia call and returns it on later
 * calls; ContaCorrenteCobranca uses it to create remessa generators.
 */
using MeldeVel.Infra.Arquivos.Manipuladores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
    public class RemessaDeCobranca : ManipuladorDeArquivos<BaseGerarArquivoRemessaCobranca>
    {
        private static RemessaDeCobranca _instancia;

        public static RemessaDeCobranca ObtenhaInstancia()
        {
            return _instancia ?? (_instancia = new RemessaDeCobranca());
        }
    }
}
