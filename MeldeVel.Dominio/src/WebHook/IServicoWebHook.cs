/*
 * Declares webhook integration lookups, each filtered by TipoWebHookEnum: all of a type, all for a
 * bank code, or one by API code.
 */
using MeldeVel.Infra.Arquivos.WebHook;
using MeldeVel.Infra.Arquivos.WebHook.Enums;
using System.Collections.Generic;

namespace MeldeVel.Dominio.WebHook
{
    public interface IServicoWebHook
    {
        List<IIntegracaoWebHookApi> ObterTodos(TipoWebHookEnum tipoWebHook);

        List<IIntegracaoWebHookApi> ObterTodosPor(string bancoCodigo, TipoWebHookEnum tipoWebHook);

        IIntegracaoWebHookApi ObterPor(string codigoApi, TipoWebHookEnum tipoWebHook);
    }
}
