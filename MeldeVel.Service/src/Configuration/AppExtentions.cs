using System.Collections.Generic;
using System.Linq;
using Ninject;
using Ninject.Parameters;

namespace MeldeVel.Service.Configuration
{
    /// <summary>
    /// Service-locator helpers that reach the service's Ninject kernel (SrvMeldeVelKernel) from any
    /// object; the receiver itself is never used.
    /// </summary>
    internal static class AppExtentions
    {
        public static TT Resolve<TT>(this object anyClass, params KeyValuePair<string, object>[] parameters)
        {
            // Each pair becomes a constructor argument matched by parameter name.
            var construtorParams = parameters.Select(keyValuePair =>
                (IParameter)new ConstructorArgument(keyValuePair.Key, keyValuePair.Value)).ToArray();
            return SrvMeldeVelKernel.Instance.Get<TT>(construtorParams);
        }

        public static IKernel CurrentKernel(this object anyClass)
        {
            return SrvMeldeVelKernel.Instance;
        }
    }
}
