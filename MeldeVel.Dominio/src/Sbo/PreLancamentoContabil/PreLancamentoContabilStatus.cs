/*
 * Holds the single-letter status codes for an open and a cancelled entry.
 */
namespace MeldeVel.Dominio.Sbo.PreLancamentoContabil
{
  public static class PreLancamentoContabilStatus
  {
    public const string Aberto = "O";
    public const string Cancelado = "C";
  }
}
