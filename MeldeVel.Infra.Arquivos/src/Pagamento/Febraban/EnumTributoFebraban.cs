/*
 * Tax kinds with explicit numeric codes, so casting a member gives its code; the GareSp members
 * (22 to 24) are declared after 27, and the numbers still don't depend on declaration order.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban
{
    public enum EnumTributoFebraban
    {
        TributoFgts = 01,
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
        TributoGareSpItcmd = 24
    }
}
