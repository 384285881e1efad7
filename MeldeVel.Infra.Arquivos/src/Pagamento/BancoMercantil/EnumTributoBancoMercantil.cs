/*
 * Tax-type codes with the same names and values as the other banks' tax enums; each is its own
 * type, so converting between them needs a cast.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil
{
    public enum EnumTributoBancoMercantil
    {
        TributoFgts = 1,
        TributoDarfNormal = 16,
        TributoGps = 17,
        TributoDarfSimples = 18,
        TributoIptu = 19,
        TributoDarj = 21,
        TributoIpva = 25,
        TributoLicenciamento = 26,
        TributoDpvat = 27,
        TributoGareSpIcms = 22,
        TributoGareSpDr = 23,
        TributoGareSpItcmd = 24,
    }
}
