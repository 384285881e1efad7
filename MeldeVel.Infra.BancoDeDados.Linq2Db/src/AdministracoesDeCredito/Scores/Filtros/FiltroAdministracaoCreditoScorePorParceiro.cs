/*
 * Filter that keeps AdministracaoCreditoScore rows whose ParceiroCodigo equals the given code.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.Scores;
using MeldeVel.Dominio.AdministracoesDeCredito.Scores.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.Scores.Filtros
{
    public class FiltroAdministracaoCreditoScorePorParceiro : IFiltroAdministracaoCreditoScorePorParceiro
    {
        public string ParceiroCodigo { get; set; }

        public Expression<Func<AdministracaoCreditoScore, bool>> ObterExpressaoParaFiltro()
        {
            // Plain equality with no trimming or case folding here, so the code must match the
            // stored value as the database compares it.
            return b => b.ParceiroCodigo == ParceiroCodigo;
        }
    }
}
