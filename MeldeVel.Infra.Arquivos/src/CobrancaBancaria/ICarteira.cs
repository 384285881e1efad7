/*
 * A collection portfolio is described by three settable string properties: code, name and type.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
  public interface ICarteira
  {
    string Codigo { get; set; }

    string Nome { get; set; }

    string Tipo { get; set; }
  }
}
