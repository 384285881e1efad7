using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Dominio.Sbo.BoletosSap.Filtros
{
    /// <summary>
    /// Period filter; the bounds come from IFiltroPorPeriodo and either may be null.
    /// </summary>
    public interface IFiltroBoletoDoSapPorVencimento : IFiltroBoletoDoSap, IFiltroPorPeriodo
    {
    }
}
