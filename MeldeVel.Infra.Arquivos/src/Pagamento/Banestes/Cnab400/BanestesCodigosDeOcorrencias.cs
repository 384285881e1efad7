/*
 * String constants for Banestes occurrence codes, each held as two-digit text.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Banestes.Cnab400
{
  public class BanestesCodigosDeOcorrencias
  {
    public const string Inclusao = "01";                    //INCLUSÃO
    public const string InclusaoRejeitada = "11";            //INCLUSÃO REJEITADA
  }
}
