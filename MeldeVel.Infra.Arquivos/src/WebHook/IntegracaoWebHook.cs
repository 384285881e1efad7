/*
 * Holds one webhook integration's settings and routes processing to the handler registered for its
 * API code. ProcessarNoWebService adds the caller's documents to DocumentosWebHook, finds the
 * matching API descriptor, has the shared factory create its handler, fills in the production or
 * test URIs, attaches itself to the handler and runs it. The handler reads its settings back from
 * this object and adds results to the same list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Arquivos.WebHook.Enums;


namespace MeldeVel.Infra.Arquivos.WebHook
{
    public class IntegracaoWebHook: IIntegracaoWebHook
    {
        public string CodigoApi { get; set; }
        public string BancoCodigo { get; set; }
        public string WsUriToken { get; set; }
        public string WsUriRegistro { get; set; }
        public string Token { get; set; }
        public DateTime ValidadeToken { get; set; }
        public string ChaveAutenticacao1 { get; set; }
        public string ChaveAutenticacao2 { get; set; }
        public string ChaveAutenticacao3 { get; set; }       
        public EnumTipoAmbienteProcessoApi TipoDeAmbiente { get; set; }
        public object Certificado { get; set; }
        public string LayoutCodigo { get; set; }       
        public List<DocumentoWebHook> DocumentosWebHook { get; private set; }       
         
        public List<IParametroApi> ParametrosApi { get; set; }
        
        public TipoIdentificadoWebHookTituloEnum TipoIdentificadoWebHookTituloEnum { get; set; }
        
        public TipoWebHookEnum TipoWebHookEnum { get; set; }
        
        /// <summary>
        /// The value 1 selects the test URIs; any other value selects production.
        /// </summary>
        public int TipoAmbienteApi { get; set; }

        public IntegracaoWebHook()
        {
            DocumentosWebHook = new List<DocumentoWebHook>();           
        }       
       
        public void ProcessarNoWebService(List<IDocumento> documentos, 
            EnumTipoProcessoWebService processoWebService)
        {
            // Each document must be a DocumentoWebHook or the cast throws; documents are appended
            // to whatever the list already holds.
            documentos.ForEach(f => DocumentosWebHook.Add((DocumentoWebHook) f));
            var manipulador = ObtenhaIntegracaoWebHook();
            // Passes this object's own list, so documents the handler adds are visible here after
            // the call.
            manipulador.DocumentosWebHook = DocumentosWebHook;
            manipulador.ProcessoWebService = processoWebService;
            manipulador.ProcessarNoWebService();
        }
        
        private BaseIntegracaoWebHook ObtenhaIntegracaoWebHook()
        {
            var fabricaDeWebService = FabricaDeIntegracaoWebHook.ObtenhaInstancia();
            var apis = new IntegracaoWebHookApis();
            // Both code and webhook type must match; if none does, api is null and the factory
            // call below fails with its wrapped exception.
            var api = apis.ObterTodasAsApis().FirstOrDefault(c=>c.CodigoApi==CodigoApi && c.TipoWebHookEnum==TipoWebHookEnum);
            var manipulador = fabricaDeWebService.CrieManipuladorDeWebService(api);
            WsUriRegistro = TipoAmbienteApi==1 ? manipulador.IntegracaoWebHookApi.UriRegistroTeste : manipulador.IntegracaoWebHookApi.UriRegistro;
            WsUriToken = TipoAmbienteApi==1 ? manipulador.IntegracaoWebHookApi.UriTokenTeste : manipulador.IntegracaoWebHookApi.UriToken;
            // Attached after the URIs are set, because the handler reads WsUriRegistro and
            // ParametrosApi from this object.
            manipulador.ProcessoOnline = this;
            return manipulador;
        }

        public string TestarComunicacaoComWebService()
        {
            var manipulador = ObtenhaIntegracaoWebHook();
            return manipulador.TestarComunicacaoComWebService().ToString();            
        }
    }
}
