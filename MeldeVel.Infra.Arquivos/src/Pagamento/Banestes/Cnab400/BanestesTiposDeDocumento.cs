/*
 * One string constant per Banestes document type, each a two- or three-letter code such as DM or
 * NCC. Callers compare or write these exact strings, so a code's length and case must stay as
 * shown. Outros is the code for any type not listed.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Banestes.Cnab400
{
  public class BanestesTiposDeDocumento
  {
    public const string DuplicataMercantil = "DM";

    public const string DuplicataRural = "DR";

    public const string DuplicataDeServico = "DS";

    public const string Fatura = "FAT";

    public const string LetraDeCambio = "LC";

    public const string NotaDeCreditoComercial = "NCC";

    public const string NotaDeCreditoExportacao = "NCE";

    public const string NotaDeCreditoIndustrial = "NCI";

    public const string NotaDeCreditoRural = "NCR";

    public const string NotaDeDebito = "ND";

    public const string NotaPromissoria = "NP";

    public const string NotaPromissoriaRural = "NPR";

    public const string NotaDeSeguro = "NS";

    public const string Recibo = "RC";

    public const string TriplicataMercantil = "TM";

    public const string TriplicataDeServicos = "TS";

    public const string Outros = "OUT";
  }
}
