/*
 * Boleto filter contract carrying a TipoOrdenacaoEnum, from the shared Comum namespace, for
 * ordering.
 */
using MeldeVel.Dominio.Comum;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros
{
    public interface IFiltraBoletoCobrancaPorOrder : IFiltraBoletoCobranca
    {
        TipoOrdenacaoEnum TipoOrdenacao { get; set; }
    }
}
