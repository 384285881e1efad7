/*
 * Builds a filter expression that keeps card movements whose FilialId is one of FilialIds. It
 * implements IFiltraMovimentoDeCartaoPorFilial directly, so it is not a FiltraMovimentoDeCartao.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;

using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.MovimentosCartao.Filtros
{
    /// <summary>
    /// <inheritdoc cref="IFiltraMovimentoDeCartaoPorFilial"/>
    /// </summary>
    public class FiltraMovimentoDeCartaoPorFilial : IFiltraMovimentoDeCartaoPorFilial
    {
        #region [Atributos]

        /// <summary>
        /// <inheritdoc cref="IFiltraMovimentoDeCartaoPorFilial.FilialIds"/>
        /// </summary>
        public List<int> FilialIds
        {
            // The returned expression reaches this list through the instance rather than copying
            // it, so items added before the query runs are included.
            get; set;
        }

        #endregion

        #region [IFiltraMovimentoDeCartao]

        /// <summary>
        /// <inheritdoc cref="IFiltraMovimentoDeCartao.ObterExpressaoLambdaParaFiltro"/>
        /// </summary>
        public Expression<Func<MovimentoDeCartao, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // An empty FilialIds list matches nothing.
            return (m) => FilialIds.Contains(m.FilialId);
        }

        #endregion
    }
}
