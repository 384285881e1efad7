/*
 * Boleto filter contract that holds a list of integer installment ids.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros
{
    public interface IFiltraBoletoCobrancaPorParcela : IFiltraBoletoCobranca
    {
        List<int> ParcelaIds { get; set; }
    }
}
