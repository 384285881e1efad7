/*
 * Abstract base that adds an optional date range to installment filters. Each subclass chooses the
 * date column the bounds apply to.
 */
using MeldeVel.Dominio.Filtros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros
{
    public abstract class FiltroPorPeriodoDaParcela : FiltroParaParcela, IFiltroPorPeriodo
    {
        /// <summary>
        /// Declared abstract again so that every concrete period filter must supply its own
        /// expression.
        /// </summary>
        public abstract override Expression<Func<Parcela, bool>> ObterExpressaoLambdaParaFiltro();
        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }
    }
}
