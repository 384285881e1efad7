/*
 * Maps API codes to handler classes and creates a new handler for a given API descriptor. The
 * constructor scans the assembly of the type argument once per instance, instantiating every
 * direct subclass to read the code of its API descriptor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.WebHook
{
    public class ManipuladorIntegracaoWebHook<TBaseRegistroNoWebService>
    {
        protected ManipuladorIntegracaoWebHook()
        {
            CarregeOsTiposDisponiveis();            
        }

        /// <summary>
        /// Keyed by CodigoApi alone with ordinal, case-sensitive lookup; Add throws if a second
        /// handler has the same code.
        /// </summary>
        private Dictionary<string, Type> ManipuladorDeApis { get; set; }
        
        public TBaseRegistroNoWebService CrieManipuladorDeWebService(
            IIntegracaoWebHookApi integracaoWebHookApi)
        {
            try
            {
                // An unknown code yields a null type, so CreateInstance throws and the catch wraps
                // it; a null descriptor also ends in the catch.
                var tipo = ObtenhaTipoDoLeitorDeWebService(integracaoWebHookApi.CodigoApi);
                // Returns a new handler on every call, so handler state is never shared between
                // requests.
                return (TBaseRegistroNoWebService) Activator.CreateInstance(tipo);
            }
            catch (Exception e)
            {
                throw new Exception($"Não foi possível criar um manipulador para " +
                                         $" a API {integracaoWebHookApi} de Integração com WebHook.", e);
            }
        }

        private Type ObtenhaTipoDoLeitorDeWebService(string codigoApi)
        {
            return ManipuladorDeApis.TryGetValue(codigoApi, out var wot) ? wot : null;
        }

        private void CarregeOsTiposDisponiveis()
        {
            ManipuladorDeApis = new Dictionary<string, Type>();

            var assembly = typeof(TBaseRegistroNoWebService).Assembly;
            var tipos = assembly.GetTypes().Where(c => c.BaseType == typeof(TBaseRegistroNoWebService));

            foreach (var tipo in tipos)
            {
                if (!(Activator.CreateInstance(tipo) is TBaseRegistroNoWebService tipoInstancia)) continue;
                if (!(tipoInstancia is BaseServicoProcessoOnline baseRegistroNoWebService)) return;
                ManipuladorDeApis.Add(baseRegistroNoWebService.ProcessoOnlineApi.CodigoApi, tipo);
            }
        }
    }
}
