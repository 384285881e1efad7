/*
 * Tax codes set explicitly and identical to those in EnumTributoSicredi, so declaration order has
 * no effect. The Tributo names shared with EnumFormaDePagamentoTribanco have the same numbers
 * there.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Enumeradores
{
    /*SR - Tribanco
     *DC – Cetelem – ContaCerta
     * */

    public enum EnumTributoTribanco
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
