/*
 * Contract filter with two independent flags, Ativo and Inativo, so both may be set at once.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros
{
    public interface IFiltroContratoBancarioPorStatus : IFiltroContratoBancario
    {
        bool Ativo { get; set; }
        bool Inativo { get; set; }
    }
}
