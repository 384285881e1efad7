/*
 * Lists processing outcomes shared across banks; only RastreamentoDeCobranca is pinned to 0, so
 * the other members count up from 1 to 7.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Enums
{
    public enum EnumTiposDeProcessamentoGenerico
    {
        RastreamentoDeCobranca = 0,
        RastreamentoDda,
        ChequeEstornado,
        DocCompeDevolvido,
        ConfirmacaoDeAgendamento,
        Inconsistencia,
        ConfirmacaoDePagamento,
        PagamentoNaoEfetuado
    }
}
