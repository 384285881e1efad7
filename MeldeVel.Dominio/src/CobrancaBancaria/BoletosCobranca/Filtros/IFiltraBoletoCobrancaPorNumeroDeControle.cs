/*
 * Boleto filter contract that holds a list of control-number strings to match against.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros
{
    public interface IFiltraBoletoCobrancaPorNumeroDeControle : IFiltraBoletoCobranca
    {
        List<string> NumerosDeControle { get; set; }
    }
}
