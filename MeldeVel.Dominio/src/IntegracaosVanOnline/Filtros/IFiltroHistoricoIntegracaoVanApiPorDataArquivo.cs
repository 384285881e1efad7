using MeldeVel.Dominio.Filtros;

namespace MeldeVel.Dominio.IntegracaosVanOnline.Filtros
{
    /// <summary>
    /// Period filter; the bounds come from IFiltroPorPeriodo and either may be null.
    /// </summary>
    public interface IFiltroHistoricoIntegracaoVanApiPorDataArquivo : IFiltroHistoricoIntegracaoVanApi, IFiltroPorPeriodo
    {
    }
}
