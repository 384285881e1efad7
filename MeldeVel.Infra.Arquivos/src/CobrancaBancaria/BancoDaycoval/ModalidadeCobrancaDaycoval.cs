/*
 * Daycoval collection modes are kept as single-digit string codes from "1" to "4", not as
 * integers.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDaycoval
{
  public static class ModalidadeCobrancaDaycoval
  {
    public const string CobrancaSimples = "1";
    public const string CobrancaVinculada = "2";
    public const string CobrancaCaucionada = "3";
    public const string CobrancaDescontada = "4";
  }
}
