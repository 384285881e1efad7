/*
 * Builds a filter expression that keeps card movements whose ContratoCodigo appears in
 * ContratoIds. It implements the interface directly instead of deriving from
 * FiltraMovimentoDeCartao.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;

using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.MovimentosCartao.Filtros
{
    public class FiltraMovimentoDeCartaoPorContrato : IFiltraMovimentoDeCartaoPorContrato
    {
        #region [ IFiltraMovimentoDeCartaoPorContrato ]

        public List<int> ContratoIds
        {
            get; set;
        }

        public Expression<Func<MovimentoDeCartao, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // An empty ContratoIds list matches no movement.
            return (m) => ContratoIds.Contains(m.ContratoCodigo);
        }

        #endregion
    }
}
