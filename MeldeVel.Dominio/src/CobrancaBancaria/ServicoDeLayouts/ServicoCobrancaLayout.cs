/*
 * Lists and looks up cobrança layouts from the LayoutsDeCobranca catalogue, limited to the country
 * of the company details loaded once in the constructor. Each query builds a fresh catalogue,
 * takes ObterTodosOsLayouts and filters by layout type, bank code, layout code or carteira.
 * Results come back as a code-to-description dictionary, a list or a single match. Boleto print
 * templates come from the injected IImpressaoBoleto.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos;

namespace MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts
{
	public class ServicoCobrancaLayout : IServicoCobrancaLayout
	{
		private readonly IImpressaoBoleto _impressaoBoleto;
		/// <summary>
		/// Fetched once with Obter(null); every query compares its Pais against each layout's
		/// Paises, so a layout that does not list that country is never returned.
		/// </summary>
		private readonly DetalheDaEmpresa _detalheEmpresa;

        public ServicoCobrancaLayout(IImpressaoBoleto impressaoBoleto, IDetalhesDaEmpresa detalhesDaEmpresa)
		{
			this._impressaoBoleto = impressaoBoleto;
			this._detalheEmpresa = detalhesDaEmpresa.Obter(null);
        }

        /// <summary>
        /// Keys are the layout codes boxed to object; ToDictionary throws if two layouts for the
        /// country share a code.
        /// </summary>
        public Dictionary<object, string> ObterLayouties()
		{
			var todosOsLayoutCDB = new LayoutsDeCobranca();
			return todosOsLayoutCDB.ObterTodosOsLayouts()
				.Where(x => x.Paises.Contains(_detalheEmpresa.Pais))
				.ToDictionary(c => (object)c.CodigoDoLayout, d => d.DescricaoDoLayout);
		}

		/// <summary>
		/// Keeps layouts whose TipoLayout is in the list, e.g. [1, 2] keeps types 1 and 2; an empty
		/// list yields an empty dictionary.
		/// </summary>
		public Dictionary<object, string> ObterLayouties(List<int> tipoLayout)
		{
			var todosOsLayoutCDB = new LayoutsDeCobranca();
			return todosOsLayoutCDB.ObterTodosOsLayouts()
								  .Where(x => tipoLayout.Contains(x.TipoLayout) && x.Paises.Contains(_detalheEmpresa.Pais))
								  .ToDictionary(c => (object)c.CodigoDoLayout, d => d.DescricaoDoLayout);
		}

		public Dictionary<object, string> ObterLayouties(List<int> tipoLayout, string banco)
		{
			var todosOsLayoutCDB = new LayoutsDeCobranca();
			return todosOsLayoutCDB.ObterTodosOsLayouts()
								  .Where(x => tipoLayout.Contains(x.TipoLayout) && x.CodigosDeBanco.Contains(banco) && x.Paises.Contains(_detalheEmpresa.Pais))
								  .ToDictionary(c => (object)c.CodigoDoLayout, d => d.DescricaoDoLayout);
		}

		/// <summary>
		/// Returns the first layout with this code for the company's country, or null when none
		/// matches.
		/// </summary>
		public ILayoutDeCobranca ObterPor(string codigo)
		{
            var todosOsLayoutCDB = new LayoutsDeCobranca();
            return todosOsLayoutCDB.ObterTodosOsLayouts().FirstOrDefault(x => x.CodigoDoLayout == codigo && x.Paises.Contains(_detalheEmpresa.Pais));
			
		}

		public ILayoutDeCobranca ObterPor(string codigo, string carteira)
		{
			var todosOsLayoutCDB = new LayoutsDeCobranca();
            return todosOsLayoutCDB.ObterTodosOsLayouts().
				FirstOrDefault(x => x.CodigoDoLayout == codigo && x.Paises.Contains(_detalheEmpresa.Pais) && x.Carteiras.Exists(c => c.Codigo == carteira));
        }

		/// <summary>
		/// Here codigo is matched against CodigosDeBanco, not CodigoDoLayout, and only layouts
		/// listing the given carteira code are kept.
		/// </summary>
		public List<ILayoutDeCobranca> ObterTodosPor(string codigo, string carteira)
		{
			var todosOsLayoutCDB = new LayoutsDeCobranca();
			
			return todosOsLayoutCDB.ObterTodosOsLayouts().
				Where(x => x.CodigosDeBanco.Contains(codigo) && x.Paises.Contains(_detalheEmpresa.Pais) && x.Carteiras.Exists(c => c.Codigo == carteira)).ToList();
		}

        public List<ILayoutDeCobranca> ObterPor(List<int> tipoLayout, string banco)
		{
			var todosOsLayoutCDB = new LayoutsDeCobranca();
			return todosOsLayoutCDB.ObterTodosOsLayouts()
				.Where(x => tipoLayout.Contains(x.TipoLayout) && x.CodigosDeBanco.Contains(banco) && x.Paises.Contains(_detalheEmpresa.Pais)).ToList();
		}

		public List<ILayoutDeCobranca> ObterTodosPor(List<int> tipoLayout)
		{
			var todosOsLayoutCDB = new LayoutsDeCobranca();
			return todosOsLayoutCDB.ObterTodosOsLayouts().Where(x => tipoLayout.Contains(x.TipoLayout) && x.Paises.Contains(_detalheEmpresa.Pais)).ToList();
		}

		public MemoryStream ObterLayoutDeBoleto(string nomeDoFormato)
		{
			return _impressaoBoleto.ObterLayoutDeBoleto(nomeDoFormato);
		}
    }
}
