/*
 * Builds a predicate that keeps renegotiations whose Codigo appears in RenegociacaoIds.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Renegociacoes.Filtros
{
    public class FiltraRenegociacaoPorIds : IFiltraRenegociacaoPorIds
    {
        public Expression<Func<Renegociacao, bool>> ObterExpressaoParaFiltro()
        {
            // Matches on Codigo, the renegotiation's own key. An empty list keeps no rows.
            return x => RenegociacaoIds.Contains(x.Codigo);
        }

        public List<int> RenegociacaoIds { get; set; }
    }
}
