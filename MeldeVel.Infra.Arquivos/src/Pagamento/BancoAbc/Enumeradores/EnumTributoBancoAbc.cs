/*
 * Tax-type codes. The values are explicit and out of declaration order, so convert them by value
 * and not by position.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Enumeradores
{
    public enum EnumTributoBancoAbc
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
