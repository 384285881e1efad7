/*
 * Two-digit remittance service codes: "01" for remittance and "07" for cheque capture.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
  public class TipoServicoRemessa
  {
    public const string Remessa = "01";
    public const string CapturaCheque = "07";
  }
}
