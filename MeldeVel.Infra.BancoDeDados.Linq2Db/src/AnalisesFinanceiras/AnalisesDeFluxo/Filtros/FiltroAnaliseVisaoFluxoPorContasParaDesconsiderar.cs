/*
 * Builds a predicate that drops AnaliseVisaoFluxo rows whose ContaTransacao is in
 * ContasParaDesconsiderar, so an empty list keeps every row.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo;
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public class FiltroAnaliseVisaoFluxoPorContasParaDesconsiderar : IFiltroAnaliseVisaoFluxoPorContasParaDesconsiderar
    {
        /// <summary>
        /// No constructor creates this list, so it has to be assigned before the expression is
        /// evaluated.
        /// </summary>
        public List<string> ContasParaDesconsiderar { get; set; }

        public Expression<Func<AnaliseVisaoFluxo, bool>> ObterExpressaoParaFiltro()
        {
            return c => !ContasParaDesconsiderar.Contains(c.ContaTransacao);
        }
    }
}
