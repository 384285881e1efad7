/*
 * Analysis filter carrying one int, FilialId, to match rows against.
 */
namespace MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public interface IFiltroAnaliseVisaoFluxoPorUmaFilial : IFiltroAnaliseVisaoFluxo
    {
        int FilialId { get; set; }
    }
}
