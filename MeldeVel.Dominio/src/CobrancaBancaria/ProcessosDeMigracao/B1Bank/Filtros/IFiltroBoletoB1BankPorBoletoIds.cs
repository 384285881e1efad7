/*
 * Adds a list of BoletoB1Bank ids to the B1Bank filter contract.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank.Filtros
{
    public interface IFiltroBoletoB1BankPorBoletoIds : IFiltroBoletoB1Bank
    {
        List<int> Ids { get; set; }
    }
}
