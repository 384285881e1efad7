/*
 * Communicator contract adding API parameters and a call that marks a webhook message read by
 * relative path.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.WebHook
{
    public interface IIntegracaoWebHookComunicador : IProcessoOnlineComunicador
    {
        List<IParametroApi> ParametrosApi { get; set; }

        void MarcarComoLida(string complementoUrl = null);
    }
}
