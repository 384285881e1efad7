/*
 * Adds a list of FilialIds integers to the B1Bank boleto filter contract.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank.Filtros
{
    public interface IFiltroBoletoB1BankPorFilialIds : IFiltroBoletoB1Bank
    {
        List<int> FilialIds { get; set; }

    }
}
