/*
 * Abstract base for webhook integrations. It requires each subclass to supply a conversion from
 * the raw web-service response, and it exposes the communication response already held by the base
 * service.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.WebHook;

public abstract class BaseIntegracaoWebHook : BaseServicoIntegracaoWebHook 
{
    protected abstract IIntegracaoWebHook ConverterRespostaRegistro(object respostaDoWebService);
    internal List<DocumentoWebHook> DocumentosWebHook { get; set; }
    public EnumTipoProcessoWebService ProcessoWebService { get; set; }

    /// <summary>
    /// Makes no call of its own: it returns whatever RespostaDaComunicacaoDoWebService holds in the
    /// base at that moment, which may be null.
    /// </summary>
    public object TestarComunicacaoComWebService()
    {
        object objRetorno = ObterComunicacaoWebService();
        return objRetorno;
    }
    
    private object ObterProcessarNoWebService()
    {
        return RespostaDoWebService;
    }
    
    private object ObterComunicacaoWebService()
    {
        return RespostaDaComunicacaoDoWebService;
    }
    
}
