/*
 * Filter contract narrowing check custody records to a single branch id.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Filtros
{
    public interface IFiltraCustodiaDeChequePorFilial : IFiltraCustodiaDeCheque
    {
        int FilialId { get; set; }
    }
}
