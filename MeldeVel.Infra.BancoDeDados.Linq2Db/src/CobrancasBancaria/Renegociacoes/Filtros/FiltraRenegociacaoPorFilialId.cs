/*
 * Builds a predicate that keeps renegotiations belonging to one FilialId.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Renegociacoes.Filtros
{
    public class FiltraRenegociacaoPorFilialId : IFiltraRenegociacaoPorFilialId
    {
        public Expression<Func<Renegociacao, bool>> ObterExpressaoParaFiltro()
        {
            return x => x.FilialId == FilialId;
        }

        /// <summary>
        /// An int that defaults to 0, so an unset instance filters on FilialId equal to 0.
        /// </summary>
        public int FilialId { get; set; }
    }
}
