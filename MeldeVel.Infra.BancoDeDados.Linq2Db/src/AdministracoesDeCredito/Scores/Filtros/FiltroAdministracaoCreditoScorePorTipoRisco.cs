/*
 * Filter that keeps AdministracaoCreditoScore rows whose TipoRiscoCredito is one of the ints in
 * TiposRisco.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.Scores;
using MeldeVel.Dominio.AdministracoesDeCredito.Scores.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.Scores.Filtros
{
    public class FiltroAdministracaoCreditoScorePorTipoRisco : IFiltroAdministracaoCreditoScorePorTipoRisco
    {
        public List<int> TiposRisco { get; set; }

        public Expression<Func<AdministracaoCreditoScore, bool>> ObterExpressaoParaFiltro()
        {
            // Membership test on the captured list, read when the query is translated, so several
            // risk types act as alternatives within this one condition.
            return b => TiposRisco.Contains(b.TipoRiscoCredito);
        }
    }
}
