/*
 * Citibank CNAB240 code tables: clearing-house codes, movement instructions and launch forms. The
 * clearing-house and instruction codes are zero-padded strings, while the launch forms are enum
 * integers.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240.Enumeradores;
public static class CitiBankCodigoCamaraCompensacao
{
    /// <summary>
    /// These are the Banrisul clearing-house enum numbers padded to three digits: Pix 9 becomes
    /// "009", and TedCip 18 becomes "018".
    /// </summary>
    public const string Pix = "009";
    public const string TedCip = "018";
    public const string Doc = "700";
    public const string TedIspb = "888";
    public const string Cc = "000";
}

/// <summary>
/// Holds the same members and values as the class of the same name in the Cnab240 namespace; which
/// one a file uses depends on its using directives.
/// </summary>
public static class CitiBankCodigoDeInstrucaoDeMovimento
{
    public const string InclusaoDeRegistroDetalheLiberado = "00";
    public const string InclusaoDeRegistroDetalheBloqueado = "09";
    public const string AlteracaoDoPagamentoLiberadoParaBloqueado = "10";
    public const string AlteracaoDoPagamentoBloqueadoParaLiberado = "11";
    public const string AlteracaoDoValorDoTitulo = "17";
    public const string AlteracaoDaDataDoPagamento = "19";
    public const string PagamentoDiretoAoFornecedor = "23";
    public const string ManutençãoEmCarteira = "25";
    public const string RetiradaDeCarteira = "27";
    public const string EstornoPorDevoluçãoDaCamara = "33";
    public const string AlegaçãoDoSacado = "40";
    public const string ExclusaoDoRegistroDetalheIncluidoAnteriormente = "99";
}

/// <summary>
/// DarfPreto 16, GPS 17 and GARE 22 to 24 match the numbers in EnumTipoTributoCitbank.
/// </summary>
public enum EnumFormaDeLancamentoCitiBank
{
    CreditoEmContaCorrente = 1,
    ChequeAdministrativo = 2,
    DocTed = 3,
    PagamentoDeContas = 11,
    DarfPreto = 16,
    GPS = 17,
    GareSpIcms = 22,
    GareSpDr = 23,
    GareSpItmcd = 24,
    PagamentoDeBoleto = 31,
    TedOutraTitularidade = 41,
    TedMesmaTitularidade = 43,
    PixTransferencia = 45,
    PixQrCode = 47
}
