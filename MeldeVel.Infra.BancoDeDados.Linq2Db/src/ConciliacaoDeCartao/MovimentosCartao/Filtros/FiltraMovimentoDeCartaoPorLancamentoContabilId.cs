/*
 * Builds a filter expression that keeps card movements whose LancamentoContabilId appears in
 * LancamentoContabilIds.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;

using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.MovimentosCartao.Filtros
{
    public class FiltraMovimentoDeCartaoPorLancamentoContabilId : FiltraMovimentoDeCartao, IFiltraMovimentoDeCartaoPorLancamentoContabilId
    {
        #region [ IFiltraMovimentoDeCartaoPorLancamentoContabilId ]

        public List<int> LancamentoContabilIds
        {
            get; set;
        }

        public override Expression<Func<MovimentoDeCartao, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // This is a membership test over the captured list. An empty list matches nothing, and
            // a list of {3, 7} keeps only movements whose LancamentoContabilId is 3 or 7.
            return (m) => LancamentoContabilIds.Contains(m.LancamentoContabilId);
        }

        #endregion
    }
}
