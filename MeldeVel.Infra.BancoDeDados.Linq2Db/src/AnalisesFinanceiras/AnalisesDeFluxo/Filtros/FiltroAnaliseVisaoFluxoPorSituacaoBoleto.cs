/*
 * Builds a predicate that keeps AnaliseVisaoFluxo rows whose BoletoSituacao is in
 * SituacaoBoletoIds; -1 is appended first, so rows with that value pass in every case.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo;
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public class FiltroAnaliseVisaoFluxoPorSituacaoBoleto : IFiltroAnaliseVisaoFluxoPorSituacaoBoleto
    {
        private const int SituacaoBoletoDefault = -1;

        public FiltroAnaliseVisaoFluxoPorSituacaoBoleto()
        {
            SituacaoBoletoIds = new List<int>();
        }
        public Expression<Func<AnaliseVisaoFluxo, bool>> ObterExpressaoParaFiltro()
        {
            // Example: a selection of {2} becomes {2, -1}, changed in the caller's own list.
            SituacaoBoletoIds.Add(SituacaoBoletoDefault);
            return s => SituacaoBoletoIds.Contains(s.BoletoSituacao);
        }
        public List<int> SituacaoBoletoIds { get; set; }
    }
}
