/*
 * Looks up IIntegracaoVanOnlineApi instances: all of them, by bank code or by API code. Both keys
 * are strings, so swapped arguments still compile.
 */
using MeldeVel.Infra.Arquivos.VansOnlinePorApi;
using System.Collections.Generic;

namespace MeldeVel.Dominio.IntegracaosVanOnline.Layouts
{
    public interface IServicoApiDeIntegracaoVanOnline
    {
        List<IIntegracaoVanOnlineApi> ObterTodos();
        List<IIntegracaoVanOnlineApi> ObterTodosPor(string bancoCodigo);
        IIntegracaoVanOnlineApi ObterPor(string codigoApi);
    }
}
