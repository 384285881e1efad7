/*
 * Hands out one shared factory of DDA readers, created on the first ObtenhaInstancia call and
 * reused afterwards; CrieLeitorDeArquivosDeDda only forwards the layout to the inherited
 * CrieManipuladorDeArquivo.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs
{
    using MeldeVel.Infra.Arquivos.Manipuladores;

    public class DdaFabricaDeLeitoresDeArquivos : ManipuladorDeArquivos<DdaBaseLeitorDeArquivos>
    {
        private static DdaFabricaDeLeitoresDeArquivos _fabricaDeLeitoresDeArquivosDeDda;

        public static DdaFabricaDeLeitoresDeArquivos ObtenhaInstancia() =>
            _fabricaDeLeitoresDeArquivosDeDda ?? (_fabricaDeLeitoresDeArquivosDeDda = new DdaFabricaDeLeitoresDeArquivos());

        public DdaBaseLeitorDeArquivos CrieLeitorDeArquivosDeDda(ILayoutDePagamento codigoDoLayout) => CrieManipuladorDeArquivo(codigoDoLayout);
    }
}
