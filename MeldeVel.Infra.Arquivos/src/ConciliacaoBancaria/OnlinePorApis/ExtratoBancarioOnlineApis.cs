/*
 * Builds the list of available statement APIs by reflection: each direct subclass of
 * BaseExtratoBancarioOnline in its assembly is created with its parameterless constructor, and its
 * ProcessoOnlineApi is collected. Types that derive indirectly are not found, and each call
 * returns a new list of new instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis
{
    public class ExtratoBancarioOnlineApis
    {
        public List<IExtratoBancarioOnlineApi> ObterTodasAsApis()
        {
            var processoOnlineApis = new List<IExtratoBancarioOnlineApi>();
            var thisAssembly = typeof (BaseExtratoBancarioOnline).Assembly;
            var pagamentoOnlineTypes = from t in thisAssembly.GetTypes()
                                       where t.BaseType == typeof (BaseExtratoBancarioOnline)
                                       select t;
            foreach (var type in pagamentoOnlineTypes)
            {
                var processoOnline = Activator.CreateInstance(type) as BaseExtratoBancarioOnline;
                if (processoOnline == null) continue;
                processoOnlineApis.Add((IExtratoBancarioOnlineApi)processoOnline.ProcessoOnlineApi);
            }
            return processoOnlineApis;
        }
    }
}
