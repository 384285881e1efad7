/*
 * Looks up webhook API integrations by filtering the full list from IntegracaoWebHookApis. The
 * filters use webhook type alone, type plus bank code, or type plus API code. Each method fetches
 * the whole list again with ObterTodasAsApis before filtering.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Arquivos.WebHook;
using MeldeVel.Infra.Arquivos.WebHook.Enums;

namespace MeldeVel.Dominio.WebHook
{
    public class ServicoWebHook : IServicoWebHook
    {
        private readonly IntegracaoWebHookApis _integracaoWebHookApis;

        public ServicoWebHook(IntegracaoWebHookApis integracaoWebHookApis)
        {
            _integracaoWebHookApis = integracaoWebHookApis;
        }

        public List<IIntegracaoWebHookApi> ObterTodos(TipoWebHookEnum tipoWebHook)
        {
            // Returns an empty list, never null, when no API has that type.
            return _integracaoWebHookApis.ObterTodasAsApis().Where(x => x.TipoWebHookEnum == tipoWebHook).ToList();
        }

        public List<IIntegracaoWebHookApi> ObterTodosPor(string bancoCodigo, TipoWebHookEnum tipoWebHook)
        {
            // Bank codes are compared with ==, so the match is exact and case-sensitive.
            return _integracaoWebHookApis.ObterTodasAsApis().Where(x => x.BancoCodigo == bancoCodigo && x.TipoWebHookEnum == tipoWebHook).ToList();
        }

        public IIntegracaoWebHookApi ObterPor(string codigoApi, TipoWebHookEnum tipoWebHook)
        {
            // Returns null when nothing matches. If several entries match, the first one in list
            // order is returned.
            return _integracaoWebHookApis.ObterTodasAsApis().FirstOrDefault(x => x.CodigoApi == codigoApi && x.TipoWebHookEnum == tipoWebHook);
        }
    }
}
