/*
 * Daycoval payment codes: the movement instructions 00 and 99 as strings, which side validates
 * information, and a tax list numbered 1 to 5 rather than using other banks' tax codes.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Daycoval;

public static class CodigoDeInstrucaoDeMovimentoDaycoval
{
    public const string InclusaoDeRegistroDetalheLiberado = "00";
    public const string ExclusaoDeMovimento = "99";
}

public enum TipoDeInformacaoDaycoval
{
    EmpresaBancoNaoValida = 1,
    BancoValidaInformacao = 2
}

public enum EnumTributoDaycoval
{
    TributoFgts = 1,
    TributoDarfNormal = 2,
    TributoDarfSimples = 3,
    TributoDarj = 4,
    TributoGareSpIcms = 5
}
