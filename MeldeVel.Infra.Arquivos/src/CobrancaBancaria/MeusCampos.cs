/*
 * Name and untyped value pair implementing IMeusCampos.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
  public class MeusCampos : IMeusCampos
  {
    public string Nome { get; set; }

    public object Valor { get; set; }
  }
}
