/*
 * Adds a settable base date to the balance filter contract.
 */
using System;

namespace MeldeVel.Dominio.Sbo.SaldosContaContabil.Filtros
{
    public interface IFiltroSaldoContaContabilPorDataBase : IFiltroSaldoContaContabil
    {
        DateTime DataBase { get; set; }
    }
}
