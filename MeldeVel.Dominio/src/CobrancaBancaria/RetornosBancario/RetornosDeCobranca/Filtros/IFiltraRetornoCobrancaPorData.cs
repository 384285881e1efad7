using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.Filtros
{
    /// <summary>
    /// Period filter; the bounds come from IFiltroPorPeriodo and either may be null.
    /// </summary>
    public interface IFiltraRetornoCobrancaPorData : IFiltraRetornoCobranca, IFiltroPorPeriodo
    {
    }
}
