/*
 * Boleto filter contract with one business-partner code string as its criterion.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros
{
    public interface IFiltraBoletoCobrancaPorParceiro : IFiltraBoletoCobranca
    {
        string ParceiroCodigo { get; set; }
    }
}
