/*
 * Tax codes with the same names and values as EnumTributoBancoAbc, but in a separate type, so
 * moving a value between the two needs an explicit cast.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoTokio
{
    // Duplicado no Banco Abc, mantendo
    public enum EnumTributoBancoTokio
    {
        TributoFgts = 1,
        TributoDarfNormal = 16,
        TributoDarfSimples = 18,
        TributoGps = 17,
        TributoDarj = 21,
        TributoIpva = 25,
        TributoLicenciamento = 26,
        TributoDpvat = 27,
        TributoGareSpIcms = 22,
        TributoGareSpDr = 23,
        TributoGareSpItcmd = 24,
        TributoIptu = 19
    }
}
