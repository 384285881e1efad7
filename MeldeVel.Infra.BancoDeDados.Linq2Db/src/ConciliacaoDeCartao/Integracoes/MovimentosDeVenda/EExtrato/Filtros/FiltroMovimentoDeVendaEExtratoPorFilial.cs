/*
 * Restricts sale movements to one branch id.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros
{
    public class FiltroMovimentoDeVendaEExtratoPorFilial : IFiltroMovimentoDeVendaEExtratoPorFilial
    {
        public Expression<Func<MovimentoDeVendaEExtrato, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return s => s.FilialId == FilialId;
        }

        /// <summary>
        /// Left unset it stays 0, so the filter then keeps only rows whose `FilialId` is 0.
        /// </summary>
        public int FilialId { get; set; }
    }
}
