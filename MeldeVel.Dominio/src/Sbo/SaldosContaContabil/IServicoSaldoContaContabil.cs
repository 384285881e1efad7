/*
 * Declares a service returning SaldoContaContabil lists for a single FiltroSaldoContaContabil
 * argument.
 */
using MeldeVel.Dominio.Sbo.SaldosContaContabil.Filtros;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.SaldosContaContabil
{
    public interface IServicoSaldoContaContabil
    {
        List<SaldoContaContabil> ObterPor(FiltroSaldoContaContabil filtro);
    }
}
