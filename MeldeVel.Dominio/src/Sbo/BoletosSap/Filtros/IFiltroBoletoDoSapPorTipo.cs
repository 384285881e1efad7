/*
 * Adds a single settable type string to the base boleto filter.
 */
namespace MeldeVel.Dominio.Sbo.BoletosSap.Filtros
{
    public interface IFiltroBoletoDoSapPorTipo:IFiltroBoletoDoSap
    {
        string Tipo { get; set; }
    }
}
