/*
 * Boleto filter contract that holds a list of integer charge-type codes.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros
{
    public interface IFiltraBoletoCobrancaPorTipoCobranca : IFiltraBoletoCobranca
    {
        List<int> TiposCobranca { get; set; }
    }
}
