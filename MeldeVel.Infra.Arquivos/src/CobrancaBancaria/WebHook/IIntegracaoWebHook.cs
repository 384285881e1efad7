/*
 * Contract for a webhook integration run, adding to the online process the collected documents,
 * API parameters, identifier type and API environment.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.WebHook
{
    public interface IIntegracaoWebHook : IProcessoOnline
    {
        List<DocumentoWebHook> DocumentosWebHook { get; }
        List<IParametroApi> ParametrosApi { get; set; }

        /// <summary>
        ///     Tipo do seu identificador do WebHook
        /// </summary>
        TipoIdentificadoWebHookTituloEnum TipoIdentificadoWebHookTituloEnum { get; set; }
        
        int TipoAmbienteApi { get; set; }
    }
}
