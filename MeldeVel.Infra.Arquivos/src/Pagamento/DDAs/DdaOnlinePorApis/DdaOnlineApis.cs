/*
 * Lists the available DDA APIs by instantiating each direct BaseDdaOnline subclass and taking the
 * API description it carries.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis
{
    public class DdaOnlineApis
    {
        public List<IDdaOnlineApi> ObterTodasAsApis()
        {
            var apis = new List<IDdaOnlineApi>();
            var assembly = typeof(BaseDdaOnline).Assembly;
            // Only direct subclasses match, and a class that derives from another subclass is
            // skipped. Each match needs a public parameterless constructor.
            var tipos = assembly.GetTypes().Where(t => t.BaseType == typeof(BaseDdaOnline));
            foreach (var tipo in tipos)
            {
                var servico = Activator.CreateInstance(tipo) as BaseDdaOnline;
                if (servico != null)
                    apis.Add((IDdaOnlineApi)servico.ProcessoOnlineApi);
            }
            return apis;
        }
    }
}
