/*
 * Filters card movements by DataDeVencimento within an optional inclusive range, and every branch
 * also keeps movements that have no due date. With neither bound set, it returns null.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;

using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.MovimentosCartao.Filtros
{
    public class FiltraMovimentoDeCartaoPorDataDeVencimento : FiltraMovimentoDeCartao, IFiltraMovimentoDeCartaoPorDataDeVencimento
    {
        #region [ IFiltraMovimentoDeCartaoPorDataDeVencimento ]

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
            if (DataDeInicio != null && DataDeTermino != null)
            {
                // Because && binds tighter than ||, this reads as (in range) or no due date. With
                // a start on the 1st and an end on the 10th, a due date on the 5th passes, a null
                // due date passes, and a due date on the 11th does not.
                return (c) => c.DataDeVencimento >= DataDeInicio && c.DataDeVencimento <= DataDeTermino || c.DataDeVencimento == null;
            }
            else if (DataDeInicio == null && DataDeTermino != null)
            {
                return (c) => c.DataDeVencimento <= DataDeTermino || c.DataDeVencimento == null;
            }
            else if (DataDeInicio != null && DataDeTermino == null)
            {
                return (c) => c.DataDeVencimento >= DataDeInicio || c.DataDeVencimento == null;
            }
            else return null;
        }

        #endregion
    }
}
