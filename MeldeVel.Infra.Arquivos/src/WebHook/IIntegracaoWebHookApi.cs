/*
 * API-side contract for a webhook integration that exposes boleto modality, API parameters and
 * webhook kind. None has a setter, unlike the settable ParametrosApi of IIntegracaoWebHook.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Arquivos.WebHook.Enums;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.WebHook;
#region IIntegracaoWebHookApi
public interface IIntegracaoWebHookApi : IProcessoOnlineApi
{
    ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
    List<IParametroApi> ParametrosApi { get; }

    TipoWebHookEnum TipoWebHookEnum { get; }
}
#endregion IIntegracaoWebHookApi
