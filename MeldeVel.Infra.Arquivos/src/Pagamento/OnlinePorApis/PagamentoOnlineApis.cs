/*
 * Finds payment integrations in this assembly by reflection, creates one instance of each, and
 * collects its API descriptor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis
{
    public class PagamentoOnlineApis
    {
        public List<IPagamentoOnlineApi> ObterTodasAsApis()
        {
            List<IPagamentoOnlineApi> apisPagamento = new List<IPagamentoOnlineApi>();
            Assembly assembly = typeof(BasePagamentoOnline).Assembly;
            // Only direct subclasses of BasePagamentoOnline match, so a class that inherits
            // through an intermediate class is skipped.
            IEnumerable<Type> processamentosApi = assembly.GetTypes().Where(c => (c.BaseType == typeof(BasePagamentoOnline)));
            foreach (Type typeDoProcessoApi in processamentosApi)
            {
                BasePagamentoOnline processo;
                // Needs a parameterless constructor, or CreateInstance throws.
                if ((processo = Activator.CreateInstance(typeDoProcessoApi) as BasePagamentoOnline) == null)
                    continue;
                // The explicit cast throws if ProcessoOnlineApi does not implement
                // IPagamentoOnlineApi.
                apisPagamento.Add((IPagamentoOnlineApi)processo.ProcessoOnlineApi);
            }
            return apisPagamento;
        }

    }
}
