using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Retornos.Filtros
{
    /// <summary>
    /// Period filter; the bounds come from IFiltroPorPeriodo and either may be null.
    /// </summary>
    public interface IFiltraAdminCreditoRetornoPorData : IFiltraAdminCreditoRetorno, IFiltroPorPeriodo
    {
    }
}
