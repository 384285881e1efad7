/*
 * Builds a filter that keeps returns whose Status is one of StatuIds.
 */
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Dom = MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RemessasDeCobranca.Filtros
{
    public class FiltraRetornoCobrancaPorStatus : IFiltraRetornoCobrancaPorStatus
    {
        public Expression<Func<Dom.RetornoCobranca, bool>> ObterExpressaoParaFiltro()
        {
            Expression<Func<Dom.RetornoCobranca, bool>> expression =
                s => StatuIds.Contains(s.Status);
            return expression;
        }

        public List<int> StatuIds { get; set; }
    }
}
