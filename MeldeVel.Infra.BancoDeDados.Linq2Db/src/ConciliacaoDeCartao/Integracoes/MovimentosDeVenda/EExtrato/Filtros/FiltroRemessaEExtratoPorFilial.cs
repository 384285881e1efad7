/*
 * Restricts remittances to a single branch id by equality.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros
{
    public class FiltroRemessaEExtratoPorFilial : IFiltroRemessaEExtratoPorFilial
    {
        public Expression<Func<RemessaEExtrato, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return f => f.FilialId == FilialId;
        }

        /// <summary>
        /// Unset, it defaults to 0 and matches only rows whose `FilialId` is 0.
        /// </summary>
        public int FilialId { get; set; }
    }
}
