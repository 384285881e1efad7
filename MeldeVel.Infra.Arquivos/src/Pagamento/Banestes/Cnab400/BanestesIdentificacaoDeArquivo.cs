/*
 * Numeric and text identifiers: remessa is 1 and retorno is 2, each with a written label. The
 * service type is the text code 11, labelled "Pagamentos".
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Banestes.Cnab400
{
  public class BanestesIdentificacaoDeArquivo
  {
    public const int Remessa = 1;

    public const int Retorno = 2;

    public const string RemessaExtenso = "Remessa";

    public const string RetornoExtenso = "Retorno";

    public const string IdTipoServico = "11";

    public const string IdTipoServicoExtenso = "Pagamentos";
  }
}
