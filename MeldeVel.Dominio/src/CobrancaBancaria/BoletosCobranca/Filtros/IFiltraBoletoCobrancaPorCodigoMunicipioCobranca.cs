/*
 * Boleto filter contract carrying a single municipality code string as criterion.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros
{
    public interface IFiltraBoletoCobrancaPorCodigoMunicipioCobranca : IFiltraBoletoCobranca
    {
        string CodigoMunicipioCobranca { get; set; }
    }
}
