/*
 * Boleto filter contract that narrows results by one integer contract id.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros
{
    public interface IFiltraBoletoCobrancaPorContrato : IFiltraBoletoCobranca
    {
        int ContratoId { get; set; }
    }
}
