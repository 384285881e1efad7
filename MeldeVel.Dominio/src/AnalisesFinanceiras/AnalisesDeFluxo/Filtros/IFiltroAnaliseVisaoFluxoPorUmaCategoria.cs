/*
 * Analysis filter carrying one financial category as a string, CategoriaFinanceira.
 */
namespace MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public interface IFiltroAnaliseVisaoFluxoPorUmaCategoria : IFiltroAnaliseVisaoFluxo
    {
        string CategoriaFinanceira { get; set; }
    }
}
