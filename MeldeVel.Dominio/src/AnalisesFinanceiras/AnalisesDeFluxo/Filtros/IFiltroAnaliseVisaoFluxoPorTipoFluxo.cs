/*
 * Analysis filter carrying one int, TipoFluxo, to match rows against.
 */
namespace MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public interface IFiltroAnaliseVisaoFluxoPorTipoFluxo : IFiltroAnaliseVisaoFluxo
    {
        int TipoFluxo { get; set; }
    }
}
