/*
 * Restricts remittances to a single status code by integer equality.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros
{
    public class FiltroRemessaEExtratoPorStatus : IFiltroRemessaEExtratoPorStatus
    {
        public Expression<Func<RemessaEExtrato, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return s => s.Status == Status;
        }

        /// <summary>
        /// Unset, it defaults to 0, so the filter keeps only rows whose status is 0.
        /// </summary>
        public int Status { get; set; }
    }
}
