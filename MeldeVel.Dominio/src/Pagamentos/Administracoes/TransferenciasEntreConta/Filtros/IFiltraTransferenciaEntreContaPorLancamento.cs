using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros
{
    /// <summary>
    /// Period filter; the bounds come from IFiltroPorPeriodo and either may be null.
    /// </summary>
    public interface IFiltraTransferenciaEntreContaPorLancamento : IFiltraTransferenciaEntreConta, IFiltroPorPeriodo
    {
    }
}
