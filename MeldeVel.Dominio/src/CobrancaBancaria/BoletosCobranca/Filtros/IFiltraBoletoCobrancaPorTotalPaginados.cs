/*
 * Boleto filter contract carrying one integer, RegistrosPaginados, used for paging.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros
{
    public interface IFiltraBoletoCobrancaPorTotalPaginados : IFiltraBoletoCobranca
    {
        int RegistrosPaginados { get; set; }
    }
}
