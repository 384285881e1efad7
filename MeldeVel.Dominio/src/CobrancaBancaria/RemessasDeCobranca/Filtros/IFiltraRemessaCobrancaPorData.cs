using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca.Filtros
{
    /// <summary>
    /// Period filter on the remittance date; the bounds come from IFiltroPorPeriodo and either may be null.
    /// </summary>
    public interface IFiltraRemessaCobrancaPorData : IFiltraRemessaCobranca, IFiltroPorPeriodo
    {
    }
}
