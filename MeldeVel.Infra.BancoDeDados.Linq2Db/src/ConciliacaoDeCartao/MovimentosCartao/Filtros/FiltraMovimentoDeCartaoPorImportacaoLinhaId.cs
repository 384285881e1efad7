/*
 * Builds a filter expression that keeps card movements whose ImportacaoLinhaId is in
 * ImportacaoLinhaIds. It derives from FiltraMovimentoDeCartao, so it can be passed where that base
 * type is expected.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;

using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.MovimentosCartao.Filtros
{
    /// <summary>
    /// <inheritdoc cref="IFiltraMovimentoDeCartaoPorImportacaoLinhaId"/>
    /// </summary>
    public class FiltraMovimentoDeCartaoPorImportacaoLinhaId : FiltraMovimentoDeCartao, IFiltraMovimentoDeCartaoPorImportacaoLinhaId
    {
        #region [Atributos]

        /// <summary>
        /// <inheritdoc cref="IFiltraMovimentoDeCartaoPorImportacaoLinhaId.ImportacaoLinhaIds"/>
        /// </summary>
        public List<int> ImportacaoLinhaIds
        {
            // The list is read through the captured instance, so replacing or changing it before
            // the query runs changes the result.
            get; set;
        }

        #endregion

        #region [FiltraMovimentoDeCartao]

        /// <summary>
        /// <inheritdoc cref="FiltraMovimentoDeCartao.ObterExpressaoLambdaParaFiltro"/>
        /// </summary>
        public override Expression<Func<MovimentoDeCartao, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // With an empty list, no movement matches.
            return (m) => ImportacaoLinhaIds.Contains(m.ImportacaoLinhaId);
        }

        #endregion
    }
}
