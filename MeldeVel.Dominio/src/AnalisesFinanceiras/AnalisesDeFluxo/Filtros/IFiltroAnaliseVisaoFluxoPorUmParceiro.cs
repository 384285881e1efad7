/*
 * Analysis filter carrying one partner code as a string, ParceiroCodigo.
 */
namespace MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public interface IFiltroAnaliseVisaoFluxoPorUmParceiro : IFiltroAnaliseVisaoFluxo
    {
        string ParceiroCodigo { get; set; }
    }
}
