/*
 * Contract filter on the boolean flag for automatic remittance.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros
{
    public interface IFiltroContratoBancarioPorRemessaAutomatica : IFiltroContratoBancario
    {
        bool RemessaAutomatica { get; set; }
    }
}
