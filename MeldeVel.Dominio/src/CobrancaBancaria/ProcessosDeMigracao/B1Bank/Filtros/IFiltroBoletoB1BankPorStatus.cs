/*
 * Adds a list of integer StatusIds to the B1Bank boleto filter contract.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank.Filtros
{
    public interface IFiltroBoletoB1BankPorStatus : IFiltroBoletoB1Bank
    {
        List<int> StatusIds { get; set; }
    }
}
