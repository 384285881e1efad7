/*
 * Boleto filter contract that holds a list of Pix transaction id strings.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros
{
    public interface IFiltraBoletoCobrancaPorTxIdsPix : IFiltraBoletoCobranca
    {
        List<string> TxIdsPix { get; set; }
    }
}
