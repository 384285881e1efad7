/*
 * Builds a predicate that keeps AnaliseVisaoFluxo rows whose ContaTransacao is in ContasContabil;
 * no default is added, so an empty list matches no rows.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo;
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public class FiltroAnaliseVisaoFluxoPorContaCaixa : IFiltroAnaliseVisaoFluxoPorContaCaixa
    {

        public FiltroAnaliseVisaoFluxoPorContaCaixa()
        {
            ContasContabil = new List<string>();
        }
        public Expression<Func<AnaliseVisaoFluxo, bool>> ObterExpressaoParaFiltro()
        {
            // The lambda reads ContasContabil through this instance, so changes to the list made
            // after this call still count.
            return s => ContasContabil.Contains(s.ContaTransacao);
        }
        public List<string> ContasContabil { get; set; }
    }
}
