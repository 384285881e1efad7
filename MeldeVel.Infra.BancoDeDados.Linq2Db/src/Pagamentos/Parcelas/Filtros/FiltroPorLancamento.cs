/*
 * Turns the inherited DataDeInicio and DataDeTermino range into an inclusive condition on
 * DataLancamento. An unset bound leaves that side open.
 */
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros
{
    public class FiltroPorLancamento : FiltroPorPeriodoDaParcela, IFiltroPorLancamento
    {
        public override Expression<Func<Parcela, bool>> ObterExpressaoLambdaParaFiltro()
        {
            if (this.DataDeInicio.HasValue && this.DataDeTermino.HasValue)
            {
                // With both bounds set, postings from the start through the end are kept, and both
                // days are included.
                return c => c.DataLancamento >= this.DataDeInicio && c.DataLancamento <= this.DataDeTermino;
            }
            else if (!this.DataDeInicio.HasValue && this.DataDeTermino.HasValue)
            {
                // With only the end set, every posting on or before it is kept.
                return c => c.DataLancamento <= this.DataDeTermino;
            }
            else if (this.DataDeInicio.HasValue && !this.DataDeTermino.HasValue)
            {
                // With only the start set, the range is open after it; with neither set, the
                // method returns null and no posting-date condition applies.
                return c => c.DataLancamento >= this.DataDeInicio;
            }
            else
                return null;
        }
    }
}
