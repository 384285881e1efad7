/*
 * Reads history records by id or by any number of predicate filters, and writes them in lists. A
 * call to ObterPor with no argument binds to the filter overload with an empty array.
 */
using MeldeVel.Dominio.IntegracaosVanOnline.Filtros;
using System.Collections.Generic;

namespace MeldeVel.Dominio.IntegracaosVanOnline
{
    public interface ITodosOsHistoricoIntegracaoVanApi
    {
        HistoricoIntegracaoVanApi ObterPor(int id);
        List<HistoricoIntegracaoVanApi> ObterPor(params IFiltroHistoricoIntegracaoVanApi[] filtros);
        void Incluir(List<HistoricoIntegracaoVanApi> historicosIntegracaoVanApi);
        void Atualizar(List<HistoricoIntegracaoVanApi> historicosIntegracaoVanApi);
        void Remover(List<HistoricoIntegracaoVanApi> historicosIntegracaoVanApi);
    }
}
