/*
 * Builds a predicate that keeps renegotiations whose StatusId equals the configured StatusId.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Renegociacoes.Filtros
{
    public class FiltraRenegociacaoPorStatus : IFiltraRenegociacaoPorStatus
    {
        public Expression<Func<Renegociacao, bool>> ObterExpressaoParaFiltro()
        {
            return x => x.StatusId == StatusId;
        }

        /// <summary>
        /// Defaults to 0 when never assigned, so the filter then compares StatusId against 0.
        /// </summary>
        public int StatusId { get; set; }
    }
}
