/*
 * Filter contract narrowing check custody records by an integer contract id.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Filtros
{
    public interface IFiltraCustodiaDeChequePorContratoId : IFiltraCustodiaDeCheque
    {
        int ContratoId { get; set; }
    }
}
