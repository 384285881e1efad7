/*
 * A zero-initialized field reads as AutorizaAgendamento, not Indefinido; InclusaoDePagamento is
 * -1.
 */
namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public enum CodigoMovimentoRemessaEnum : int
    {
        InclusaoDePagamento = -1,
        AutorizaAgendamento = 0,
        DesautorizaAgendamento = 1,
        ReAutorizaAgendamento = 2,
        Indefinido = 3
    }
}
