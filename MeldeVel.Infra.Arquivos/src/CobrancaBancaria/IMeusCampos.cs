/*
 * A custom field is a name paired with an untyped object value.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
  public interface IMeusCampos
  {
    string Nome { get; set; }

    object Valor { get; set; }
  }
}
