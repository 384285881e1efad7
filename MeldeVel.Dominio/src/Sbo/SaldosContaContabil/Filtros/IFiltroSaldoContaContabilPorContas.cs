/*
 * Adds a settable list of account codes to the balance filter contract.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.SaldosContaContabil.Filtros
{
    public interface IFiltroSaldoContaContabilPorContas : IFiltroSaldoContaContabil
    {
        List<string> Contas { get; set; }
    }
}
