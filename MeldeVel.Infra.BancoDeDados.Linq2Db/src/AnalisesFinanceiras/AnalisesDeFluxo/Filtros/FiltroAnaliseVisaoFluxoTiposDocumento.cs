/*
 * Builds a predicate that keeps AnaliseVisaoFluxo rows whose TipoDocumento, converted with
 * Convert.ToInt32, is in TiposDocumento; nothing creates that list, so it must be assigned before
 * the expression is evaluated.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo;
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public class FiltroAnaliseVisaoFluxoTiposDocumento : IFiltroAnaliseVisaoFluxoTiposDocumento
    {
        public List<int> TiposDocumento { get; set; }
        public Expression<Func<AnaliseVisaoFluxo, bool>> ObterExpressaoParaFiltro()
        {
            return s => TiposDocumento.Contains(Convert.ToInt32(s.TipoDocumento));
        }
    }
}
