/*
 * Maps layout codes to reader types found in the assembly of TBaseDeLeitorDeWebService and creates
 * a new reader for a given layout. The map is built once in the constructor; each creation looks
 * the code up and instantiates that type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao
{
	public class ManipuladorDeWebServiceConciliacaoDeCartao<TBaseDeLeitorDeWebService>
		where TBaseDeLeitorDeWebService : BaseServicoWebService
	{
		public Dictionary<string, Type> ManipuladoresDeLayouts { get; set; }

		public ManipuladorDeWebServiceConciliacaoDeCartao()
		{
			CarregeOsTiposDisponiveis();
		}

		public TBaseDeLeitorDeWebService CrieManipuladorDeWebService(ILayoutDeConciliacaoDeCartao layoutDeConciliacaoDeCartao)
		{
			try
			{
				// An unknown code gives a null type, which makes CreateInstance throw, so it ends
				// in the wrapped exception below.
				var tipo = ObtenhaTipoDoLeitorDeWebService(layoutDeConciliacaoDeCartao.CodigoDoLayout);
				return (TBaseDeLeitorDeWebService)Activator.CreateInstance(tipo);
			}
			catch (Exception ex)
			{
				throw new Exception("Não foi possível criar um manipulador de arquivos " +
				                    $" para o layout {layoutDeConciliacaoDeCartao} de Conciliação de Cartão.", ex);
			}
		}

		private Type ObtenhaTipoDoLeitorDeWebService(string codigoDoLayout)
		{
			return ManipuladoresDeLayouts.TryGetValue(codigoDoLayout, out var retorno) ? retorno : null;
		}

		private void CarregeOsTiposDisponiveis()
		{
			ManipuladoresDeLayouts = new Dictionary<string, Type>();

			var assembly = typeof(TBaseDeLeitorDeWebService).Assembly;

			var tipos =
				from tipo in assembly.GetTypes()
				where tipo.BaseType == typeof(TBaseDeLeitorDeWebService)
				select tipo;

			foreach (var tipo in tipos)
			{
				// Each type is built once with its parameterless constructor just to read the
				// layout code it sets, and that instance is then dropped. A reader reporting code
				// X maps X to its type; a second reader reporting X makes Add throw.
				var webServiceDeConciliacaoCartao = Activator.CreateInstance(tipo) as TBaseDeLeitorDeWebService;
				if (webServiceDeConciliacaoCartao != null)
					ManipuladoresDeLayouts.Add(
						webServiceDeConciliacaoCartao.LayoutDeConciliacaoDeCartao.CodigoDoLayout,
						tipo);
			}
		}
	}
}
