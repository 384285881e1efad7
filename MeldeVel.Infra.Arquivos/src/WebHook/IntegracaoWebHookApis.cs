/*
 * Lists the API descriptor of every webhook handler in the assembly by instantiating each class
 * whose direct base type is BaseIntegracaoWebHook.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MeldeVel.Infra.Arquivos.WebHook
{
    public class IntegracaoWebHookApis
    {
        public List<IIntegracaoWebHookApi> ObterTodasAsApis()
        {
            var listaApis = new List<IIntegracaoWebHookApi>();

            var assembly = typeof(BaseIntegracaoWebHook).Assembly;
            // Only direct subclasses count; a class deriving from one of them is skipped. Each
            // call rescans and creates fresh instances.
            var tipos = assembly.GetTypes().Where(c => c.BaseType == typeof(BaseIntegracaoWebHook));

            foreach (var tipo in tipos)
            {
                if (!(Activator.CreateInstance(tipo) is BaseIntegracaoWebHook tipoInstancia)) continue;
                listaApis.Add((IIntegracaoWebHookApi) tipoInstancia.ProcessoOnlineApi);
            }

            return listaApis;
        }
    }
}
