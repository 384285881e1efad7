/*
 * Lists the registration API descriptor of every direct subclass of BaseRegistroOnlineCobranca in
 * the assembly. It uses the same type filter as FabricaDeRegistroOnlineCobranca, so each CodigoApi
 * listed here is one that factory can map.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline
{
    /// <summary>
    /// The registration APIs this assembly holds: one per direct subclass of
    /// BaseRegistroOnlineCobranca.
    /// </summary>
    public class RegistrosOnlineCobrancaApis
    {
        /// <summary>
        /// Reflects over the assembly and creates every handler again on each call; the order
        /// follows GetTypes and is not sorted here.
        /// </summary>
        public List<IRegistroOnlineCobrancaApi> ObterTodasAsApis()
        {
            var apis = new List<IRegistroOnlineCobrancaApi>();
            var tipos = typeof(BaseRegistroOnlineCobranca).Assembly.GetTypes()
                .Where(c => c.BaseType == typeof(BaseRegistroOnlineCobranca));
            foreach (var tipo in tipos)
            {
                if (!(Activator.CreateInstance(tipo) is BaseRegistroOnlineCobranca registro)) continue;
                apis.Add(registro.RegistroOnlineCobrancaApi);
            }
            return apis;
        }
    }
}
