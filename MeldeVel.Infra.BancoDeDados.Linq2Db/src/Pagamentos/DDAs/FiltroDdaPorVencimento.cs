/*
 * Builds an optional where-clause lambda over Dda from a due-date range, where each bound is
 * inclusive and may be left empty, and having neither bound yields null instead of an expression.
 */
using MeldeVel.Dominio.Filtros;
using MeldeVel.Dominio.Pagamentos.DDAs.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.DDAs
{
    /// <summary>
    /// Filtro de DDA por vencimento.
    /// </summary>
    public class FiltroDdaPorVencimento : IFiltroDdaPorVencimento
    {
        #region "PROPRIEDADES"
        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }
        #endregion

        #region "MÉTODOS PÚBLICOS"
        /// <summary>
        /// Obtém expressão Lamda para fazer parte da construção da cláusula Where do Linq2Db.
        /// </summary>
        /// <returns>Expressão.</returns>
        public Expression<Func<Dominio.Pagamentos.DDAs.Dda, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // With both bounds set, a due date equal to either end still matches, since both
            // comparisons are inclusive.
            if (DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return c => c.VencimentoTitulo >= DataDeInicio && c.VencimentoTitulo <= DataDeTermino;

            }
            else if(!DataDeInicio.HasValue && DataDeTermino.HasValue)
            {
                return c => c.VencimentoTitulo <= DataDeTermino;
            }
            else if (DataDeInicio.HasValue && !DataDeTermino.HasValue)
            {
                return c => c.VencimentoTitulo >= DataDeInicio;
            }

            // Reached only when both dates are null, and the null result means this filter adds no
            // condition.
            return null;
        }
        #endregion
    }
}
