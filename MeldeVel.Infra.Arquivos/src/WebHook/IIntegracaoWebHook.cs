/*
 * Contract for a webhook integration process. The received documents list is get-only. API
 * parameters, title identification kind, API environment and webhook kind are all settable.
 */
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Arquivos.WebHook.Enums;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.WebHook;
#region IIntegracaoWebHook
public interface IIntegracaoWebHook : IProcessoOnline
{
    List<DocumentoWebHook> DocumentosWebHook { get; }
    List<IParametroApi> ParametrosApi { get; set; }

    TipoIdentificadoWebHookTituloEnum TipoIdentificadoWebHookTituloEnum { get; set; }
    int TipoAmbienteApi { get; set; }
    TipoWebHookEnum TipoWebHookEnum { get; set; }
}
#endregion IIntegracaoWebHook
