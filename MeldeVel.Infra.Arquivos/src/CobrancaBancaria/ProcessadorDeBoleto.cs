/*
 * Builds processors for an account by passing a single layout into the inherited first-match
 * lookup.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
  public class ProcessadorDeBoleto : ManipuladorProcessadorDeBoleto<BaseProcessadorDeBoleto>
  {
    private static ProcessadorDeBoleto _processadorDeBoleto;

    public ProcessadorDeBoleto(IContaCorrenteCobranca contaCorrenteCobranca)
      : base(contaCorrenteCobranca)
    {
    }

    /// <summary>
    /// A new instance is built on every call and overwrites the static field, so each call rescans
    /// the processor types for the given account.
    /// </summary>
    public static ProcessadorDeBoleto ObtenhaInstancia(
      IContaCorrenteCobranca contaCorrenteCobranca)
    {
        _processadorDeBoleto = new ProcessadorDeBoleto(contaCorrenteCobranca);
        return _processadorDeBoleto;
    }

    public BaseProcessadorDeBoleto CrieLeitorDeArquivos(ILayoutDeCobranca codigoDoLayout) => CrieManipuladorDeProcessador(new List<Layouts.ILayoutBancario>() { codigoDoLayout });
  }
}
