/*
 * Builds the list of API descriptors by creating an instance of each class in this assembly that
 * directly derives from BaseAdminCreditoOnline and reading its ProcessoOnlineApi.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.OnlineApis
{
	public class IntegracaoAdminCreditoOnlineApis 
	{
		public List<IIntegracaoAdminCreditoOnlineApi> ObterTodasAsApis()
		{
            var list = new List<IIntegracaoAdminCreditoOnlineApi>();
            var assembly = typeof(BaseAdminCreditoOnline).Assembly;
            // Only direct subclasses match, so a class deriving from one of them is not listed.
            var typesInAssembly = assembly.GetTypes().Where(c => c.BaseType == typeof(BaseAdminCreditoOnline));
			
			foreach (var typeInAssembly in typesInAssembly)
			{
				var b = Activator.CreateInstance(typeInAssembly) as BaseAdminCreditoOnline;
				if (b == null) continue;
                list.Add((IIntegracaoAdminCreditoOnlineApi)b.ProcessoOnlineApi);
			}
            return list;
		}
	}
}
