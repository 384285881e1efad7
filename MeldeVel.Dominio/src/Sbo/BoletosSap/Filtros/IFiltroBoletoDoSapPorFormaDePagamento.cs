/*
 * Adds a single settable payment-form string to the base boleto filter.
 */
namespace MeldeVel.Dominio.Sbo.BoletosSap.Filtros
{
    public interface IFiltroBoletoDoSapPorFormaDePagamento:IFiltroBoletoDoSap
    {
        string FormaDePagamento { get; set; }
    }
}
