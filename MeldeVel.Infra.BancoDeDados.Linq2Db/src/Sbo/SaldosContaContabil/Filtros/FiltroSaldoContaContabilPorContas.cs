/*
 * Supplies a predicate that keeps only balance rows whose account code appears in the Contas list.
 */
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.Dominio.Sbo.SaldosContaContabil;
using MeldeVel.Dominio.Sbo.SaldosContaContabil.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.SaldosContaContabil.Filtros
{
    public class FiltroSaldoContaContabilPorContas : IFiltroSaldoContaContabil, IFiltroSaldoContaContabilPorContas
    {

        public FiltroSaldoContaContabilPorContas()
        {
            // The list starts empty, so a filter that never has codes added matches no rows at
            // all.
            Contas = new List<string>();
        }

        public Expression<Func<Dominio.Sbo.SaldosContaContabil.SaldoContaContabil, bool>> ObterExpressaoParaFiltro()
        {
            // Contas is read through this instance when the query is built, not when the filter is
            // created.
            return s => Contas.Contains(s.Conta);
        }

        public List<string> Contas { get; set; }


    }
}
