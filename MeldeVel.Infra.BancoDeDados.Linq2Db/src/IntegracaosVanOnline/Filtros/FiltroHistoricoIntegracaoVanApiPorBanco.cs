/*
 * Filters integration history records by bank code, matching Banco exactly against BancoCodigo.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.IntegracaosVanOnline;
using MeldeVel.Dominio.IntegracaosVanOnline.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.IntegracaosVanOnline.Filtros
{
    public class FiltroHistoricoIntegracaoVanApiPorBanco : IFiltroHistoricoIntegracaoVanApiPorBanco   
    {
        public Expression<Func<HistoricoIntegracaoVanApi, bool>> ObterExpressaoParaFiltro()
        {
            // The lambda captures this instance, so BancoCodigo is read when the query is
            // translated, not when the expression is built.
            return  s => s.Banco == BancoCodigo;
        }
        
        public string BancoCodigo { get; set; }
    }
}
