/*
 * Boleto filter contract with one state (UF) string for the charge.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros
{
    public interface IFiltraBoletoCobrancaPorUfCobranca : IFiltraBoletoCobranca
    {
        string UfCobranca { get; set; }
    }
}
