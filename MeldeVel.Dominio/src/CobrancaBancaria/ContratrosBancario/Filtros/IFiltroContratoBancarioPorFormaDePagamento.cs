/*
 * Contract filter with one payment-form string as its criterion.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros
{
    public interface IFiltroContratoBancarioPorFormaDePagamento : IFiltroContratoBancario
    {
        string FormaDePagamento { get; set; }
    }
}
