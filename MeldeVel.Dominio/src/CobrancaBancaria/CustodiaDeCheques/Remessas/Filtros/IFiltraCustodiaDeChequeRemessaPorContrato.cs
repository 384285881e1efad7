/*
 * Shipment filter narrowing shipments to one contract id.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas.Filtros
{
    public interface IFiltraCustodiaDeChequeRemessaPorContrato : IFiltraCustodiaDeChequeRemessa
    {
        int ContratoId { get; set; }
    }
}
