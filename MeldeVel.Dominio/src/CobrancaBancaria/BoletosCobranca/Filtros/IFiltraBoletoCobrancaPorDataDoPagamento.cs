using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros
{
    /// <summary>
    /// Period filter; the bounds come from IFiltroPorPeriodo and either may be null.
    /// </summary>
    public interface IFiltraBoletoCobrancaPorDataDoPagamento : IFiltraBoletoCobranca, IFiltroPorPeriodo
    {
    }
}
