/*
 * Analysis filter carrying one int, TipoMovimento, to match rows against.
 */
namespace MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public interface IFiltroAnaliseVisaoFluxoPorTipoMovimento : IFiltroAnaliseVisaoFluxo
    {
        int TipoMovimento { get; set; }
    }
}
