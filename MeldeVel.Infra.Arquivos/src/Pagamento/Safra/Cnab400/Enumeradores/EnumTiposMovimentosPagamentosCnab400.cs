/*
 * Payment movement codes 1 to 6; Exclusao is 3 here but 4 in EnumTiposDeMovimentosCnab400.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab400.Enumeradores
{
    public enum EnumTiposMovimentosPagamentosCnab400
    {
        Inclusao = 1,
        Alteracao = 2,
        Exclusao = 3,
        Autorizacao = 4,
        Bloqueio = 5,
        Desbloqueio = 6
    }
}
