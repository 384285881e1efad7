/*
 * Keeps one shared reader factory, created on the first request, so the assembly scan in the base
 * constructor runs once for that instance. CrieLeitorDeArquivosDeDda only forwards to
 * CrieManipuladorDeArquivo, which returns a new reader on each call.
 */
namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria
{
    public class ExtratoFabricaDeLeitoresDeArquivos : ExtratoManipuladorDeArquivos<ExtratoBaseLeitorDeArquivos>
    {
        private static ExtratoFabricaDeLeitoresDeArquivos _fabricaDeLeitoresDeArquivosDeDda;

         public static ExtratoFabricaDeLeitoresDeArquivos ObtenhaInstancia()
        {
             return _fabricaDeLeitoresDeArquivosDeDda ?? (_fabricaDeLeitoresDeArquivosDeDda = new ExtratoFabricaDeLeitoresDeArquivos());
        }

        public ExtratoBaseLeitorDeArquivos CrieLeitorDeArquivosDeDda(ILayoutDeExtrato codigoDoLayout)
        {
            return CrieManipuladorDeArquivo(codigoDoLayout);
        }
    }
}
