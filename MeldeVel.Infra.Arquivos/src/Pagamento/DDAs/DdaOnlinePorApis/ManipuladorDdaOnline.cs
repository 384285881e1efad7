/*
 * Finds, by reflection, the concrete types that directly derive from TBaseRegistroNoWebService,
 * and registers each one under the CodigoApi of its ProcessoOnlineApi. The constructor builds this
 * map once for each instance, and CrieManipuladorDeWebService then looks up the API code and
 * creates a new instance of the matching type.
 */
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.TiposDeComunicacao;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis {

    public class ManipuladorDdaOnline<TBaseRegistroNoWebService>
    {
        protected ManipuladorDdaOnline()
        {
            CarregeOsTiposDisponiveis();
        }

        Dictionary<string, Type> ManipuladorDeApis { get; set; }

        public TBaseRegistroNoWebService CrieManipuladorDeWebService(IDdaOnlineApi ddaOnlineApi)
        {
            try
            {
                var tipoLeitor = ObtenhaTipoDoLeitorDeWebService(ddaOnlineApi.CodigoApi);
                return (TBaseRegistroNoWebService)Activator.CreateInstance(tipoLeitor);
            }
            catch (Exception ex)
            {
                // An unknown code yields a null type, so Activator.CreateInstance throws, and that
                // error is wrapped here along with any error from the constructor.
                throw new Exception($"Não foi possível criar um manipulador para " + $" a API {ddaOnlineApi} de DDA.", ex);
            }
        }

        private Type ObtenhaTipoDoLeitorDeWebService(string codigoApi)
        {
            return ManipuladorDeApis.TryGetValue(codigoApi, out var tipo) ? tipo : null;
        }

        void CarregeOsTiposDisponiveis()
        {
            ManipuladorDeApis = new Dictionary<string, Type>();

            var assembly = typeof(TBaseRegistroNoWebService).Assembly;
            // Only types in the same assembly whose immediate base is TBaseRegistroNoWebService
            // are found; deeper subclasses are not.
            var minhasApis = assembly.GetTypes().Where(a => a.BaseType == typeof(TBaseRegistroNoWebService));
            TBaseRegistroNoWebService instanciaDoTipo;
            foreach (var minhaApi in minhasApis)
            {
                // Each candidate needs a public parameterless constructor, since one throwaway
                // instance is created just to read its API code.
                var instancia = Activator.CreateInstance(minhaApi);

                if (!(instancia is TBaseRegistroNoWebService)) continue;

                instanciaDoTipo = (TBaseRegistroNoWebService)instancia;

                var minhaApiDda = (object)instanciaDoTipo as BaseServicoProcessoOnline;

                if (minhaApiDda == null) return;

                // Dictionary.Add throws when two types report the same CodigoApi, so the
                // constructor fails.
                ManipuladorDeApis.Add(minhaApiDda.ProcessoOnlineApi.CodigoApi, minhaApi);
            }
        }
    }

}
