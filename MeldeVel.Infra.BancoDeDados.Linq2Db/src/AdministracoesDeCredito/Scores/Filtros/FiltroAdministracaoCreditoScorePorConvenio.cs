/*
 * Filter that restricts AdministracaoCreditoScore rows to one agreement through ConvenioId.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.Scores;
using MeldeVel.Dominio.AdministracoesDeCredito.Scores.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.Scores.Filtros
{
    public class FiltroAdministracaoCreditoScorePorConvenio : IFiltroAdministracaoCreditoScorePorConvenio
    {
        public int ConvenioId { get; set; }

        public Expression<Func<AdministracaoCreditoScore, bool>> ObterExpressaoParaFiltro()
        {
            // The lambda reads the ConvenioId property through the captured instance, so the value
            // used is the one present when the query is translated, not when this method is
            // called.
            return b => b.ConvenioId == ConvenioId;
        }
    }
}
