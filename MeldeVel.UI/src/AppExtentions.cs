/*
 * Lets any object resolve services from the shared Ninject kernel in AppMeldeVelKernel.Instance.
 * The receiver is ignored, and Resolve turns each name/value pair into a constructor argument
 * matched by parameter name.
 */
using System.Collections.Generic;
using System.Linq;
using Ninject;
using Ninject.Parameters;
using Ninject.Syntax;

namespace MeldeVel.UI
{
    internal static class AppExtentions
    {
        public static TT Resolve<TT>(this object anyClass, params KeyValuePair<string, object>[] parameters)
        {
            var construtorParams = parameters.Select(keyValuePair =>
                (IParameter) new ConstructorArgument(keyValuePair.Key, keyValuePair.Value)).ToArray();
            return AppMeldeVelKernel.Instance.Get<TT>(construtorParams);
        }

        public static IKernel CurrentKernel(this object anyClass)
        {
            return AppMeldeVelKernel.Instance;
        }
    }
}
