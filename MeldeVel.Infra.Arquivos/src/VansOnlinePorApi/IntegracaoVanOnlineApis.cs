/*
 * Lists the API descriptions of every VAN handler in this assembly. It does this by creating a new
 * instance of each direct subclass of BaseIntegracaoVanOnline and reading the ProcessoOnlineApi
 * that the instance carries.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.VansOnlinePorApi
{
    public class IntegracaoVanOnlineApis
    {
        /// <summary>
        /// Obtenha todas as Api que estão definidas para integração com VAN Online.
        /// </summary>
        public List<IIntegracaoVanOnlineApi> ObterTodasAsApis()
        {
            var integracaoVanOnlineApis = new List<IIntegracaoVanOnlineApi>();

            var assembly = typeof(BaseIntegracaoVanOnline).Assembly;

            // Compares with BaseType, so only direct subclasses match. Handlers that sit further
            // down the inheritance chain are not found.
            var types = assembly.GetTypes().Where(c => c.BaseType == typeof(BaseIntegracaoVanOnline));

            foreach (var type in types)
            {
                if (!(Activator.CreateInstance(type) is BaseIntegracaoVanOnline integracaoVanOnline)) continue;

                // The ProcessoOnlineApi value comes from the handler instance's own state. A null
                // value is added as null, and a value that does not implement
                // IIntegracaoVanOnlineApi makes the cast throw.
                integracaoVanOnlineApis.Add((IIntegracaoVanOnlineApi)integracaoVanOnline.ProcessoOnlineApi);
            }

            return integracaoVanOnlineApis;
        }
    }
}
