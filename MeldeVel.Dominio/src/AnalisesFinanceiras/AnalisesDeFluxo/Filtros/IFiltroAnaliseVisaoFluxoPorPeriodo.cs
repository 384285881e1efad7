using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    /// <summary>
    /// Period filter; the bounds come from IFiltroPorPeriodo and either may be null.
    /// </summary>
    public interface IFiltroAnaliseVisaoFluxoPorPeriodo : IFiltroAnaliseVisaoFluxo, IFiltroPorPeriodo
    {
    }
}
