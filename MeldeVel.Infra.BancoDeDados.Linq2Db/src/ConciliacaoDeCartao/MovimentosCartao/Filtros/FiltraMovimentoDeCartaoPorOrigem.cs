/*
 * Builds a filter expression that keeps card movements whose Origem equals the integer Origem set
 * on this filter.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;

using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.MovimentosCartao.Filtros
{
    public class FiltraMovimentoDeCartaoPorOrigem : FiltraMovimentoDeCartao, IFiltraMovimentoDeCartaoPorOrigem
    {
        #region [IFiltraMovimentoDeCartaoPorOrigem]

        public int Origem
        {
            get; set;
        }

        #endregion

        #region [ FiltraMovimentoDeCartao ]

        public override Expression<Func<MovimentoDeCartao, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // This is exact equality only, and an expression is always returned. The default
            // Origem of 0 therefore keeps just the movements whose Origem is 0.
            return (s) => s.Origem == (int)Origem;
        }

        #endregion
    }
}
