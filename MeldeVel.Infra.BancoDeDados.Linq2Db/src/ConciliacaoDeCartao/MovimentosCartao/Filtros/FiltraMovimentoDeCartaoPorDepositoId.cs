/*
 * Builds a filter expression that keeps card movements whose DepositoFinanceiroId is in
 * DepositosIds. The list is read through the captured instance when the query is evaluated.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;

using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.MovimentosCartao.Filtros
{
    public class FiltraMovimentoDeCartaoPorDepositoId : FiltraMovimentoDeCartao, IFiltraMovimentoDeCartaoPorDepositoId
    {
        #region [ IFiltraMovimentoDeCartaoPorDepositoId ]

        public List<int> DepositosIds
        {
            get; set;
        }

        public override Expression<Func<MovimentoDeCartao, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // An empty DepositosIds list matches no movement.
            return (m) => DepositosIds.Contains(m.DepositoFinanceiroId);
        }

        #endregion
    }
}
