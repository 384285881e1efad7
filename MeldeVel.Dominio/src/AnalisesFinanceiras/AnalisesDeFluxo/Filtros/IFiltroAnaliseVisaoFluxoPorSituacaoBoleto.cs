/*
 * Analysis filter carrying a list of int boleto situation ids, so several situations can match.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public interface IFiltroAnaliseVisaoFluxoPorSituacaoBoleto : IFiltroAnaliseVisaoFluxo
    {
        List<int> SituacaoBoletoIds { get; set; }
    }
}
