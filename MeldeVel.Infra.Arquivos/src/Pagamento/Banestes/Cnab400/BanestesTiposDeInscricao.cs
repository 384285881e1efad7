/*
 * CPF is "1" and CNPJ is "2", both one-character strings.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Banestes.Cnab400
{
  public class BanestesTiposDeInscricao
  {
    public const string CPF = "1";
    public const string CNPJ = "2";
  }
}
