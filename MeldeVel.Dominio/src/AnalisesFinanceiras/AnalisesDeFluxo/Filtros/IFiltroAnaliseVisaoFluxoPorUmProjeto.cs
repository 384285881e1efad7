/*
 * Analysis filter carrying one project as a string, Projeto, to match rows against.
 */
namespace MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public interface IFiltroAnaliseVisaoFluxoPorUmProjeto : IFiltroAnaliseVisaoFluxo
    {
        string Projeto { get; set; }
    }
}
