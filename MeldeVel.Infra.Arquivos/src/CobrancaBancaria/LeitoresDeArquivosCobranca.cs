/*
 * Shares one lazily created reader factory and builds a new file reader for a layout through the
 * inherited lookup by layout code.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
  public class LeitoresDeArquivosCobranca : ManipuladorDeArquivosCobranca<BaseLeitorDeArquivosCobranca>
  {
    private static LeitoresDeArquivosCobranca _leitorDeArquivo;

    public static LeitoresDeArquivosCobranca ObtenhaInstancia()
    {
      LeitoresDeArquivosCobranca arquivosCobranca;
      if ((arquivosCobranca = _leitorDeArquivo) == null)
        arquivosCobranca = _leitorDeArquivo = new LeitoresDeArquivosCobranca();

        return arquivosCobranca;
    }

    public BaseLeitorDeArquivosCobranca CrieLeitorDeArquivos(ILayoutDeCobranca codigoDoLayout)
    {
      return this.CrieManipuladorDeArquivo(codigoDoLayout);
    }
  }
}
