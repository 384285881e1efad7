/*
 * Boleto filter contract with one payment-method string as its criterion.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros
{
    public interface IFiltraBoletoCobrancaPorMeioDePagamento : IFiltraBoletoCobranca
    {
        string MeioDePagamento { get; set; }
    }
}
