/*
 * Contract filter with one description string as its criterion.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros
{
    public interface IFiltroContratoBancarioPorDescricao : IFiltroContratoBancario
    {
        string Descricao { get; set; }
    }
}
