/*
 * Extends the online communicator contract with a read-marking call and settable API parameters.
 * The call's URL complement defaults to null when omitted.
 */
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.WebHook;
#region IIntegracaoWebHookComunicador
public interface IIntegracaoWebHookComunicador : IProcessoOnlineComunicador
{
    void MarcarComoLida(string complementoUrl = null);
    List<IParametroApi> ParametrosApi { get; set; }
}
#endregion IIntegracaoWebHookComunicador
