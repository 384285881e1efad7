/*
 * Tax codes set explicitly, so declaration order, with Gps after DarfSimples and Iptu last, has no
 * effect. The Tributo members that also appear in EnumFormaDePagamentoSicredi have the same
 * numbers there.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Enumeradores
{
    /*SR - Sicredi
     *DC – Cetelem – ContaCerta
     * */

    public enum EnumTributoSicredi
    {
        TributoFgts = 01,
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
