using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Filtros
{
    /// <summary>
    /// Period filter; the bounds come from IFiltroPorPeriodo and either may be null.
    /// </summary>
    public interface IFiltraAdministracaoDeCreditoPorEmissao : IFiltraAdministracaoDeCredito, IFiltroPorPeriodo
    {
    }
}
