/*
 * Builds a filter expression that keeps card movements whose TipoDeMovimento is in
 * TipoDeMovimentos. It implements the interface directly instead of deriving from
 * FiltraMovimentoDeCartao.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.MovimentosCartao.Filtros
{
    /// <summary>
    /// <inheritdoc cref="IFiltraMovimentoDeCartaoPorTipoDeMovimento"/>
    /// </summary>
    public class FiltraMovimentoDeCartaoPorTipoDeMovimento : IFiltraMovimentoDeCartaoPorTipoDeMovimento
    {
        #region [ IFiltraMovimentoDeCartao ]

        #region [ IFiltraMovimentoDeCartaoPorTipoDeMovimento ]

        /// <summary>
        /// <inheritdoc cref="IFiltraMovimentoDeCartaoPorTipoDeMovimento.TipoDeMovimentos"/>
        /// </summary>
        public List<int> TipoDeMovimentos
        {
            // The returned expression reads this list through the instance, so the list is used as
            // it stands when the query runs.
            get; set;
        }

        #endregion

        /// <summary>
        /// <inheritdoc cref="IFiltraMovimentoDeCartao.ObterExpressaoLambdaParaFiltro"/>
        /// </summary>
        public Expression<Func<MovimentoDeCartao, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // An empty TipoDeMovimentos list matches nothing, and {1, 2} keeps movements of type 1
            // or 2.
            return x => TipoDeMovimentos.Contains(x.TipoDeMovimento);
        }

        #endregion
    }
}
