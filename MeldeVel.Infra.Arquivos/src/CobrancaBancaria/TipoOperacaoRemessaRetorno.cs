/*
 * One-letter operation codes: "R" for remittance and "T" for return.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
  public class TipoOperacaoRemessaRetorno
  {
    public const string Remessa = "R";
    public const string Retorno = "T";
  }
}
