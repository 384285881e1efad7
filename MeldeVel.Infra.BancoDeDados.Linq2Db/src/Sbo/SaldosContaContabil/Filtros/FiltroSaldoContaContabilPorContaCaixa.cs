/*
 * Supplies a predicate that keeps only balance rows whose cash-relevance flag equals ContaCaixa.
 */
using MeldeVel.Dominio.Sbo.SaldosContaContabil;
using MeldeVel.Dominio.Sbo.SaldosContaContabil.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.SaldosContaContabil.Filtros
{
    public class FiltroSaldoContaContabilPorContaCaixa : IFiltroSaldoContaContabil, IFiltroSaldoContaContabilPorContaCaixa
    {
        public Expression<Func<Dominio.Sbo.SaldosContaContabil.SaldoContaContabil, bool>> ObterExpressaoParaFiltro()
        {
            // ContaCaixa defaults to false, so a filter that is never set keeps only accounts that
            // are not cash-relevant.
            return s => s.ContaCaixa == ContaCaixa;
        }

        public bool ContaCaixa { get; set; }
    }
}
