/*
 * Filters integration history to records whose Status equals the given value.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.IntegracaosVanOnline;
using MeldeVel.Dominio.IntegracaosVanOnline.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.IntegracaosVanOnline.Filtros
{
    public class FiltroHistoricoIntegracaoVanApiPorStatus : IFiltroHistoricoIntegracaoVanApiPorStatus
    {
        public Expression<Func<HistoricoIntegracaoVanApi, bool>> ObterExpressaoParaFiltro()
        {
            // Status is an int, so an unset filter still applies and matches records whose Status
            // is 0, rather than being skipped.
            return  h => h.Status == Status;
        }
        
        public int Status { get; set; }
    }
}
