/*
 * Turns the inherited date range into an inclusive condition on DataVencimento. An unset bound
 * leaves that side open.
 */
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros
{
    public class FiltroPorVencimento : FiltroPorPeriodoDaParcela, IFiltroPorVencimento
    {
        public override Expression<Func<Parcela, bool>> ObterExpressaoLambdaParaFiltro()
        {
            if (this.DataDeInicio.HasValue && this.DataDeTermino.HasValue)
            {
                // With both bounds set, installments due from the start through the end are kept,
                // and both days are included.
                return c => c.DataVencimento >= this.DataDeInicio && c.DataVencimento <= this.DataDeTermino;
            }
            else if (!this.DataDeInicio.HasValue && this.DataDeTermino.HasValue)
            {
                // With only the end set, every installment due on or before it is kept.
                return c => c.DataVencimento <= this.DataDeTermino;
            }
            else if (this.DataDeInicio.HasValue && !this.DataDeTermino.HasValue)
            {
                // With only the start set, the range is open after it; with neither set, the
                // method returns null and no due-date condition applies.
                return c => c.DataVencimento >= this.DataDeInicio;
            }
            else
                return null;
        }
    }
}
