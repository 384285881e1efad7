/*
 * Payer registration type; NaoDefinido is 0, so an unset value reads as undefined.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoDoBrasil.Enumeadores
{
    public enum TipoInscicaoPagadorPagamentoOnlineBbEnum
    {
        NaoDefinido =0,
        CPF=1,
        CNPJ=2
    }
}
