/*
 * Lists the countries in which the company has at least one bank account. It combines two other
 * repositories and queries no table of its own.
 */
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Localizacoes;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.DetalhesDaEmpresa
{
    public class TodosOsPaisesDeContasBancarias : Repositorio<Pais>, ITodosOsPaisesDeContasBancarias
    {
        readonly ITodosOsPaises _todosOsPaises;
        readonly ITodasAsContasBancariasDaEmpresa _todasAsContasBancariasDaEmpresa;

        public TodosOsPaisesDeContasBancarias(IControleDeTransacao controleDeTransacao, ITodosOsPaises todosOsPaises, ITodasAsContasBancariasDaEmpresa todasAsContasBancariasDaEmpresa) : base(controleDeTransacao)
        {
            _todosOsPaises = todosOsPaises;
            _todasAsContasBancariasDaEmpresa = todasAsContasBancariasDaEmpresa;
        }

        /// <summary>
        /// The mapping is empty because this class reads data only through the injected
        /// repositories.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder) { }

        public List<Pais> ObterTodos()
        {
            // The accounts are grouped by country code, and the resulting dictionary (key mapped
            // to itself) serves only as a set of distinct codes.
            var contasBancarias = _todasAsContasBancariasDaEmpresa.ObterTodas().GroupBy(c => c.CodigoDoPais).ToDictionary(c => c.Key, c => c.Key);
            var paises = _todosOsPaises.ObterTodos();
            // A country is kept when its Codigo appears among the account country codes. Countries
            // with no account are dropped.
            return paises.Where(c => contasBancarias.ContainsKey(c.Codigo)).ToList();
        }
    }
}
