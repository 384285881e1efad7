/*
 * One string constant per Banestes payment type, each a two- or three-letter code such as CC for a
 * current-account credit. The names and their letter codes do not always match letter for letter
 * (DOC and TED do), so go by the constant's value.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Banestes.Cnab400
{
  public class BanestesTiposDePagamento
  {
    public const string CreditoContaCorrente = "CC";

    public const string CreditoContaPoupanca = "CP";

    public const string PagamentoConcessionarias = "CCS";

    public const string CobrancaBoletoBancario = "COB";

    public const string SimplesNacional = "DAS";

    public const string DOC = "DOC";

    public const string DarfSimples = "DRS";

    public const string DarfComCodigoDeBarras = "DRB";

    public const string DUAeDUADetranComCodigoDeBarras = "DUD";

    public const string FgtsComCodigoDeBarras = "FGT";

    public const string GuiaPrevidenciaSocialComCodigoDeBararas = "GPB";

    public const string TED = "TED";
  }
}
