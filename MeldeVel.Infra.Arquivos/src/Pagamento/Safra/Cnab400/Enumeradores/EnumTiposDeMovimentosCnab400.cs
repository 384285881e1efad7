/*
 * Movement types coded 1 to 6, in a different order from EnumTiposMovimentosPagamentosCnab400.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab400.Enumeradores
{
    public enum EnumTiposDeMovimentosCnab400
    {
        Inclusao = 1,
        Autorizacao = 2,
        Bloqueio = 3,
        Exclusao = 4,
        Alteracao = 5,
        Cancelamento = 6
    }
}
