/*
 * Builds a predicate that keeps renegotiations whose CodigoParceiro equals ParceiroId.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Renegociacoes.Filtros
{
    public class FiltraRenegociacaoPorParceiroId : IFiltraRenegociacaoPorParceiroId
    {
        public Expression<Func<Renegociacao, bool>> ObterExpressaoParaFiltro()
        {
            return x => x.CodigoParceiro == ParceiroId;
        }

        /// <summary>
        /// A string key compared by equality. It is null until assigned.
        /// </summary>
        public string ParceiroId { get; set; }
    }
}
