/*
 * Maps API codes to handler types for a given handler base class and creates handlers on demand.
 * The constructor scans the base type's assembly for direct subclasses, instantiates each one to
 * read its ProcessoOnlineApi.CodigoApi, and stores code to type. CrieManipuladorDeWebService then
 * builds a new instance for each request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis
{
    public class ManipuladorExtratoBancarioOnline<TBaseRegistroNoWebService>
    {
        protected ManipuladorExtratoBancarioOnline()
        {
            CarregeOsTiposDisponiveis();
        }

        private Dictionary<string, Type> ManipuladorDeApis { get; set; }

        public TBaseRegistroNoWebService CrieManipuladorDeWebService(IExtratoBancarioOnlineApi extratoBancarioOnlineApi)
        {
            try
            {
                // An unknown code yields a null type, which makes CreateInstance throw. That
                // error, like a null API argument, ends up wrapped in the exception below with the
                // original as its inner exception.
                var tipoDoLeitorDeWebService = ObtenhaTipoDoLeitorDeWebService(extratoBancarioOnlineApi.CodigoApi);
                return (TBaseRegistroNoWebService)Activator.CreateInstance(tipoDoLeitorDeWebService);
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível criar um manipulador para " +
                    string.Format(" a API {0} de Pagamento.", extratoBancarioOnlineApi), ex);
            }
        }

        private Type ObtenhaTipoDoLeitorDeWebService(string codigoApi)
        {
            Type manipuladorDeWebService;
            return ManipuladorDeApis.TryGetValue(codigoApi, out manipuladorDeWebService) ? manipuladorDeWebService : null;
        }

        private void CarregeOsTiposDisponiveis()
        {
            ManipuladorDeApis = new Dictionary<string, Type>();
            var thisAssembly =  typeof (TBaseRegistroNoWebService).Assembly;
            var manipulators = from t in thisAssembly.GetTypes()
                               where t.BaseType == typeof (TBaseRegistroNoWebService)
                               select t;
            // Each candidate needs a parameterless constructor, since it is created here just to
            // read its code.
            foreach (var type in manipulators)
            {
                var manipuladorDeProcessoOnline = Activator.CreateInstance(type);
                if (! (manipuladorDeProcessoOnline is TBaseRegistroNoWebService)) continue;
                var baseRegistradorDeWebService = (TBaseRegistroNoWebService) manipuladorDeProcessoOnline;
                var baseServicoProcessoOnline = (object) baseRegistradorDeWebService as BaseServicoProcessoOnline;
                if (baseServicoProcessoOnline == null) return;
                // Dictionary.Add throws on a duplicate CodigoApi, so two handlers that share a
                // code make the constructor, and with it the factory, fail.
                ManipuladorDeApis.Add(baseServicoProcessoOnline.ProcessoOnlineApi.CodigoApi, type);
            }
        }
    }
}
