/*
 * Builds a predicate that keeps AnaliseVisaoFluxo rows whose ContaTransacao equals this filter's
 * ContaTransacao; the property is read when the expression is evaluated and is null until set.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo;
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros;
using System;
using System.Linq.Expressions;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public class FiltroAnaliseVisaoFluxoPorUmaContaTransacao : IFiltroAnaliseVisaoFluxoPorUmaContaTransacao
    {
        public Expression<Func<AnaliseVisaoFluxo, bool>> ObterExpressaoParaFiltro()
        {
            return s => s.ContaTransacao == ContaTransacao;
        }
        public string ContaTransacao { get; set; }
    }
}
