/*
 * Maps each API code to the handler class that implements it, then creates a new handler instance
 * on request. The constructor scans the generic type's assembly once and creates each direct
 * subclass to read its ProcessoOnlineApi.CodigoApi as the key. CrieManipuladorDeWebService then
 * looks up a code and creates a fresh instance of the stored type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.OnlineApis
{ 
	public class ManipuladorAdminCreditoOnline<TBaseRegistroNoWebService> 
	{ 
	    protected ManipuladorAdminCreditoOnline() 
	    { 
	        CarregeOsTiposDisponiveis(); 
	    } 
	 
	    private Dictionary<string, Type> ManipuladorDeApis {get; set;} 
	 
	    public TBaseRegistroNoWebService CrieManipuladorDeWebService(IIntegracaoAdminCreditoOnlineApi integracaoAdminCreditoOnline) 
	    { 
	        try 
	        { 
	            // An unknown code yields a null type, so CreateInstance throws and the catch below
	            // wraps that failure.
	            var t = ObtenhaTipoDoLeitorDeWebService(integracaoAdminCreditoOnline.CodigoApi); 
	            var leitorDeWebService = (TBaseRegistroNoWebService)Activator.CreateInstance(t); 
	            return leitorDeWebService; 
	        } 
	        catch (Exception ex)
	        { 
	            throw new Exception(string.Format("Não foi possível criar um manipulador para " + 
	                                " a API {0} de Integração com Administração de Crédito.", integracaoAdminCreditoOnline), 
	                                ex); 
	        } 
	    } 
	 
	    private Type ObtenhaTipoDoLeitorDeWebService(string codigoApi) 
	    {
	        Type t;
	        return this.ManipuladorDeApis.TryGetValue(codigoApi, out t) ? t : null;
	    } 
	 
	    private void CarregeOsTiposDisponiveis() 
	    { 
	        ManipuladorDeApis = new Dictionary<string, Type>();
	        var assembly = typeof (TBaseRegistroNoWebService).Assembly; 

            var typesInAssembly = assembly.GetTypes().Where(c => c.BaseType == typeof(TBaseRegistroNoWebService));

	        foreach (var typeInAssembly in typesInAssembly) 
	        { 
	            // Each candidate needs a public parameterless constructor; this instance only
	            // supplies the API code and is then discarded.
	            var instance = Activator.CreateInstance(typeInAssembly);
	            if (!(instance is TBaseRegistroNoWebService)) continue;
	            var api = (TBaseRegistroNoWebService)instance;
	            var baseServicoWebService = api as MeldeVel.Infra.Arquivos.ProcessamentoOnline.BaseServicoProcessoOnline;
                if (baseServicoWebService == null) return;
	            // If two handlers report the same CodigoApi, Add throws, and the manipulator is
	            // never constructed.
	            this.ManipuladorDeApis.Add(baseServicoWebService.ProcessoOnlineApi.CodigoApi, typeInAssembly);
	        } 
	    } 
	} 
	
}
