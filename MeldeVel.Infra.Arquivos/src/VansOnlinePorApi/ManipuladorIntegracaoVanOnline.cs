/*
 * Builds a registry from API code to handler type for every direct subclass of the type argument
 * that lives in that type's assembly. The constructor fills the registry once, by creating each
 * handler and reading ProcessoOnlineApi.CodigoApi from it. Each later call to
 * CrieManipuladorDeWebService creates a fresh handler instance for the requested code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.VansOnlinePorApi
{
    public class ManipuladorIntegracaoVanOnline<TBaseRegistroNoWebService>
    {
        protected ManipuladorIntegracaoVanOnline()
        {
            CarregeOsTiposDisponiveis();
        }

        private Dictionary<string, Type> ManipuladorDeApis { get; set; }

        /// <summary>
        /// Cria o manipulador da API.
        /// </summary>
        /// <param name="integracaoVanOnlineApi">API de Integração com VAN</param>
        public TBaseRegistroNoWebService CrieManipuladorDeWebService(IIntegracaoVanOnlineApi integracaoVanOnlineApi)
        {
            try
            {
                // An unknown code gives a null type, so Activator.CreateInstance throws
                // ArgumentNullException. That exception, and a null argument, end up wrapped by
                // the catch below.
                var leitorTipo = ObtenhaTipoDoLeitorDeWebService(integracaoVanOnlineApi.CodigoApi);

                return (TBaseRegistroNoWebService)Activator.CreateInstance(leitorTipo);
            }
            catch (Exception exception)
            {
                // Interpolating the API object prints its ToString result, which is the type name
                // unless the type overrides it.
                throw new Exception("Não foi possível criar um manipulador para " +
                    $" a API {integracaoVanOnlineApi} de Integração com VAN.", exception);
            }
        }

        /// <summary>
        /// Obter o manipulador relativo ao código da API.
        /// </summary>
        private Type ObtenhaTipoDoLeitorDeWebService(string codigoApi)
        {
            // TryGetValue throws ArgumentNullException when the code is null.
            return ManipuladorDeApis.TryGetValue(codigoApi, out var typeDep) ? typeDep : null;
        }

        private void CarregeOsTiposDisponiveis()
        {
            ManipuladorDeApis = new Dictionary<string, Type>();

            var assemblyConsNFDe = typeof(TBaseRegistroNoWebService).Assembly;

            var types = assemblyConsNFDe.GetTypes().Where(c => c.BaseType == typeof(TBaseRegistroNoWebService));

            foreach (var type in types)
            {
                if (!(Activator.CreateInstance(type) is TBaseRegistroNoWebService reg)) continue;

                // Uses return, not continue, so the first instance that is not a
                // BaseServicoProcessoOnline ends the scan and leaves the remaining types out of
                // the registry.
                if (!(reg is BaseServicoProcessoOnline baseServicoProcessoOnline)) return;

                // Dictionary.Add throws when two handlers share one CodigoApi. That exception
                // escapes the constructor, so the factory cannot be created.
                ManipuladorDeApis.Add(baseServicoProcessoOnline.ProcessoOnlineApi.CodigoApi, type);
            }
        }
    }
}
