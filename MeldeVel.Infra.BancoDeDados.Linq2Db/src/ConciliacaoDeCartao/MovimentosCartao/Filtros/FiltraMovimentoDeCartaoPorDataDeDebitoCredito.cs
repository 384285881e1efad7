/*
 * Uses the same bound selection as the transaction-date filter, applied to DataDebitoCredito. Both
 * dates give an inclusive range, only one gives a one-sided comparison, and neither returns null
 * rather than an expression.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;

using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.MovimentosCartao.Filtros
{
    public class FiltraMovimentoDeCartaoPorDataDeDebitoCredito : FiltraMovimentoDeCartao, IFiltraMovimentoDeCartaoPorDataDeDebitoCredito
    {
        #region [ IFiltraMovimentoDeCartaoPorDataDeDebitoCredito ]

        public DateTime? DataDeInicio
        {
            get; set;
        }
        public DateTime? DataDeTermino
        {
            get; set;
        }

        public override Expression<Func<MovimentoDeCartao, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // The branch is fixed when this method runs, but the bound values are read later from
            // the captured instance, so changing a date that is already set still alters the bound
            // the query uses.
            if (DataDeInicio != null && DataDeTermino != null)
            {
                return (c) => c.DataDebitoCredito >= DataDeInicio && c.DataDebitoCredito <= DataDeTermino;
            }
            else if (DataDeInicio == null && DataDeTermino != null)
            {
                return (c) => c.DataDebitoCredito <= DataDeTermino;
            }
            else if (DataDeInicio != null && DataDeTermino == null)
            {
                return (c) => c.DataDebitoCredito >= DataDeInicio;
            }
            else return null;
        }

        #endregion
    }
}
