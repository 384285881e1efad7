using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Dominio.Pagamentos.OrdemDePagamento.Filtros
{
    /// <summary>
    /// Period filter; the bounds come from IFiltroPorPeriodo and either may be null.
    /// </summary>
    public interface IFiltraOrdemDePagamentoPorData : IFiltraOrdemDePagamento, IFiltroPorPeriodo
    {
    }
}
