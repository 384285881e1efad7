/*
 * Contract filter on the boolean flag for automatic return.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros
{
    public interface IFiltroContratoBancarioPorRetornoAutomatico : IFiltroContratoBancario
    {
        bool RetornoAutomatico { get; set; }
    }
}
