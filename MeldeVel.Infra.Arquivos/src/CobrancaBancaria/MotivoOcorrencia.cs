/*
 * Code and description of one reason attached to a charge occurrence.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
  public class MotivoOcorrencia
  {
    public string Codigo { get; set; }

    public string Descricao { get; set; }
  }
}
