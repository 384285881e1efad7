/*
 * Turns an optional date range into a filter on DataDaTransacao, choosing the expression by which
 * bounds are set. Both bounds give an inclusive range, a single bound gives a one-sided
 * comparison, and neither returns null instead of an expression.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;

using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.MovimentosCartao.Filtros
{
    public class FiltraMovimentoDeCartaoPorDataDaTransacao : FiltraMovimentoDeCartao, IFiltraMovimentoDeCartaoPorDataDaTransacao
    {
        #region [ IFiltraMovimentoDeCartaoPorDataDaTransacao ]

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
            // Bounds are inclusive and compare full DateTime values. For example, a DataDeTermino
            // at midnight on the 31st keeps a transaction at 31st 00:00 but drops one at 15:00 on
            // the same day.
            if (DataDeInicio != null && DataDeTermino != null)
            {
                return (c) => c.DataDaTransacao >= DataDeInicio && c.DataDaTransacao <= DataDeTermino;
            }
            else if (DataDeInicio == null && DataDeTermino != null)
            {
                return (c) => c.DataDaTransacao <= DataDeTermino;
            }
            else if (DataDeInicio != null && DataDeTermino == null)
            {
                return (c) => c.DataDaTransacao >= DataDeInicio;
            }
            else return null;
        }

        #endregion
    }
}
