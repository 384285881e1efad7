/*
 * Payment kinds with consecutive explicit codes 126, 127 and 128.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoDoBrasil
{
    public enum TiposDePagamentoOnlineBbEnum
    {
        PagamentoFornecedores=126,
        PagamentoSalario=127,
        PagamentosDiversos=128
    }
}
