/*
 * Maps each registration API code to its handler type and creates a new handler for each request.
 * One lazily created instance, reached through ObtenhaInstancia, holds the map. Its constructor
 * scans the assembly once and creates a throwaway instance of each direct subclass of
 * BaseRegistroOnlineCobranca only to read its CodigoApi. CrieManipuladorDeWebService then creates
 * a new instance of the mapped type on every call, so handlers never share state through the
 * factory.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline
{
    /// <summary>
    /// A single shared factory of registration handlers. The first call maps each handler type by
    /// its CodigoApi; each later call creates a new handler of the mapped type.
    /// </summary>
    public class FabricaDeRegistroOnlineCobranca
    {
        private static FabricaDeRegistroOnlineCobranca _fabrica;

        private readonly Dictionary<string, Type> _manipuladorDeApis;

        private FabricaDeRegistroOnlineCobranca()
        {
            _manipuladorDeApis = new Dictionary<string, Type>();
            var tipos = typeof(BaseRegistroOnlineCobranca).Assembly.GetTypes()
                .Where(t => t.BaseType == typeof(BaseRegistroOnlineCobranca));
            foreach (var tipo in tipos)
            {
                var registro = (BaseRegistroOnlineCobranca)Activator.CreateInstance(tipo);
                // Add throws on a repeated CodigoApi, so two handlers that claim one code make the
                // constructor, and with it ObtenhaInstancia, fail.
                _manipuladorDeApis.Add(registro.RegistroOnlineCobrancaApi.CodigoApi, tipo);
            }
        }

        public static FabricaDeRegistroOnlineCobranca ObtenhaInstancia()
        {
            // If the constructor throws, _fabrica stays null and the next call scans the assembly
            // again.
            return _fabrica ?? (_fabrica = new FabricaDeRegistroOnlineCobranca());
        }

        public BaseRegistroOnlineCobranca CrieManipuladorDeWebService(string codigoApi)
        {
            try
            {
                // An unknown code fails at the indexer and a null code fails too; both, like any
                // handler constructor failure, surface below as one wrapped exception with the
                // cause kept as its inner exception.
                return (BaseRegistroOnlineCobranca)Activator.CreateInstance(_manipuladorDeApis[codigoApi]);
            }
            catch (Exception ex)
            {
                throw new Exception($"Não foi possível criar um manipulador para a API {codigoApi} de Cobrança.", ex);
            }
        }
    }
}
