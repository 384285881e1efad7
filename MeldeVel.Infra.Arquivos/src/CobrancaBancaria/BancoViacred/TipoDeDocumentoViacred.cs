/*
 * String codes "1" and "2" for the Tradicional and Escritural document types.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoViacred
{
  public class TipoDeDocumentoViacred
  {
    public const string Tradicional = "1";

    public const string Escritural = "2";
  }
}
