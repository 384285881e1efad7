/*
 * Filters integration history to records whose ProcessoVan equals the given process number.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.IntegracaosVanOnline;
using MeldeVel.Dominio.IntegracaosVanOnline.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.IntegracaosVanOnline.Filtros
{
    public class FiltroHistoricoIntegracaoVanApiPorProcesso : IFiltroHistoricoIntegracaoVanApiPorProcesso
    {
        public Expression<Func<HistoricoIntegracaoVanApi, bool>> ObterExpressaoParaFiltro()
        {
            // ProcessoVan is an int, so an unset filter still applies and matches records whose
            // ProcessoVan is 0, rather than being skipped.
            return  h => h.ProcessoVan == ProcessoVan;
        }

        public int ProcessoVan { get; set; }
    }
}
