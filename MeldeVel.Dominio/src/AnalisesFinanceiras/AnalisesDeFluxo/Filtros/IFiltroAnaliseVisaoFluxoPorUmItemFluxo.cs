/*
 * Analysis filter carrying one int flow item, ItemFluxo, to match rows against.
 */
namespace MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public interface IFiltroAnaliseVisaoFluxoPorUmItemFluxo : IFiltroAnaliseVisaoFluxo
    {
        int ItemFluxo { get; set; }
    }
}
