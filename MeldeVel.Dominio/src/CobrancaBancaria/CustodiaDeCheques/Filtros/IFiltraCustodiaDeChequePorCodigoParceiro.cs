/*
 * Filter contract narrowing check custody records by a partner code string.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Filtros
{
    public interface IFiltraCustodiaDeChequePorCodigoParceiro : IFiltraCustodiaDeCheque
    {
        string CodigoParceiro { get; set; }
    }
}
