/*
 * Contributor identifier types numbered 1 to 8; no member is 0, so the default value matches no
 * name.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoDoBrasil.Enumeadores
{
    public enum TiposDeContribuintePagamentoOnlineBbEnum
    {
        CNPJ=1,
        CPF=2,
        NITPISPASEP=3,
        CEI=4,
        NB=5,
        NT=6,
        DEBCAD=7,
        REFERENCIA=8
    }
}
