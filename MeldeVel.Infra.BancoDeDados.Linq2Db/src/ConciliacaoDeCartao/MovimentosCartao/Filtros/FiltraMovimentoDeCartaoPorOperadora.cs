/*
 * Builds a filter expression that matches card movements by Operadora, ignoring leading and
 * trailing whitespace on both the stored value and the requested one.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;

using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.MovimentosCartao.Filtros
{
    public class FiltraMovimentoDeCartaoPorOperadora : FiltraMovimentoDeCartao, IFiltraMovimentoDeCartaoPorOperadora
    {
        #region [ IFiltraMovimentoDeCartaoPorOperadora ]

        public string Operadora
        {
            get; set;
        }

        public override Expression<Func<MovimentoDeCartao, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // For example, a stored " ABC " and a requested "ABC " both trim to "ABC", so they
            // match.
            return (c) => c.Operadora.Trim() == Operadora.Trim();
        }

        #endregion
    }
}
