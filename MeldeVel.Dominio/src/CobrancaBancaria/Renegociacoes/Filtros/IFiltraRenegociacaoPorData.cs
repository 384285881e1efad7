using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Filtros
{
    /// <summary>
    /// Period filter; the bounds come from IFiltroPorPeriodo and either may be null.
    /// </summary>
    public interface IFiltraRenegociacaoPorData : IFiltroRenegociacao, IFiltroPorPeriodo
    {
    }
}
