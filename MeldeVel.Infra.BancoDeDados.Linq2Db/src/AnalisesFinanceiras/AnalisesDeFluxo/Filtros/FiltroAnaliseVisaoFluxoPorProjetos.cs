/*
 * Builds a predicate that keeps AnaliseVisaoFluxo rows whose Projeto is among ProjetoCodigos,
 * after appending the "#" code so rows carrying it always pass.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo;
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public class FiltroAnaliseVisaoFluxoPorProjetos : IFiltroAnaliseVisaoFluxoPorProjetos
    {
        private const string ProjetoDefault = "#";

        public FiltroAnaliseVisaoFluxoPorProjetos()
        {
            ProjetoCodigos = new List<string>();
        }
        public Expression<Func<AnaliseVisaoFluxo, bool>> ObterExpressaoParaFiltro()
        {
            ProjetoCodigos.Add(ProjetoDefault);
            // With an empty ProjetoCodigos the list becomes {"#"}, so only rows whose Projeto is
            // "#" remain.
            return s => ProjetoCodigos.Contains(s.Projeto);
        }
        public List<string> ProjetoCodigos { get; set; }
    }
}
