/*
 * Builds a predicate that keeps renegotiations whose EmpresaId appears in the EmpresaIds list.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Renegociacoes.Filtros
{
    public class FiltraRenegociacaoPorEmpresaId : IFiltraRenegociacaoPorEmpresaId
    {
        public Expression<Func<Renegociacao, bool>> ObterExpressaoParaFiltro()
        {
            // The list is read through this when the query runs. An empty list matches no rows.
            return x => EmpresaIds.Contains(x.EmpresaId);
        }

        public List<int> EmpresaIds { get; set; }
    }
}
