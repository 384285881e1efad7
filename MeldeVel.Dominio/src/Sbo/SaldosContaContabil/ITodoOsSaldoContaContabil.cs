/*
 * Declares a balance lookup that takes any number of IFiltroSaldoContaContabil filters as params.
 */
using MeldeVel.Dominio.Sbo.SaldosContaContabil.Filtros;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.SaldosContaContabil
{
    public interface ITodoOsSaldoContaContabil
    {
        List<SaldoContaContabil> ObterPor(params IFiltroSaldoContaContabil[] filtros);
    }
}
