/*
 * Boleto filter contract that exposes one integer, LimiteRegistro, as its criterion.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros
{
    public interface IFiltraBoletoCobrancaPorLimitarLinha : IFiltraBoletoCobranca
    {
        int LimiteRegistro { get; set; }
    }
}
