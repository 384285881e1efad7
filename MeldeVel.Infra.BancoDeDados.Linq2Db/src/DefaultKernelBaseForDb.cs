/*
 * Holds one process-wide dependency container and an extension that resolves any type from it,
 * turning name/value pairs into constructor arguments; Instance must be set before the first
 * Resolve call.
 */
using System.Collections.Generic;
using System.Linq;
using Ninject;
using Ninject.Parameters;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db
{
    public static class DefaultKernelBaseForDb
    {
        public static IKernel Instance { get; set; }

        public static TT Resolve<TT>(this object anyClass, params KeyValuePair<string, object>[] parameters)
        {
            return Instance.Get<TT>(parameters.Select(keyValuePair => new ConstructorArgument(keyValuePair.Key, keyValuePair.Value)).Cast<IParameter>().ToArray());
        }

    }

}
