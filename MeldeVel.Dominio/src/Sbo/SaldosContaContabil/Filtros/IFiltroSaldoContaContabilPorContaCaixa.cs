/*
 * Adds a settable cash-account flag to the balance filter contract.
 */
namespace MeldeVel.Dominio.Sbo.SaldosContaContabil.Filtros
{
    public interface IFiltroSaldoContaContabilPorContaCaixa : IFiltroSaldoContaContabil
    {
        bool ContaCaixa { get; set; }
    }
}
