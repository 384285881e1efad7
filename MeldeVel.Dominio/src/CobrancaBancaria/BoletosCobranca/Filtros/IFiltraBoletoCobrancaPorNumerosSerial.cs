/*
 * Boleto filter contract that holds a list of serial-number strings.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros
{
    public interface IFiltraBoletoCobrancaPorNumerosSerial : IFiltraBoletoCobranca
    {
        List<string> NumerosSerial { get; set; }
    }
}
