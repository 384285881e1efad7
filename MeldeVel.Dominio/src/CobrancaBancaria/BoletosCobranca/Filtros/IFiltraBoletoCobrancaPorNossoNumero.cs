/*
 * Boleto filter contract in which NossoNumero is a list of strings, not a single value.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros
{
    public interface IFiltraBoletoCobrancaPorNossoNumero : IFiltraBoletoCobranca
    {
        List<string> NossoNumero { get; set; }
    }
}
