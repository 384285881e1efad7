/*
 * Describes a webhook API's settings, adding its boleto modality and the list of parameters it
 * defines.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.WebHook
{
    public interface IIntegracaoWebHookApi : IProcessoOnlineApi
    {
        ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        List<IParametroApi> ParametrosApi { get; }
    }
}
