/*
 * Reads municipalities through the shared transaction control, defaulting every query to the
 * logged-in company's database when no database name is passed. Lookups by code, by a list of
 * codes, by state plus an optional name fragment, and by a generic search field all go through the
 * Repositorio base, which runs them on the connection obtained from IControleDeTransacao.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Localizacoes;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Localizacoes
{
    public class TodosOsMunicipios : Repositorio<Municipio>, ITodosOsMunicipios, ITodasListaDeSelecao<Municipio>
    {
        private readonly IEmpresaLogada _empresaLogada;
        public TodosOsMunicipios(Dominio.Integridade.IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// Adds no fluent mapping for Municipio.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public Municipio ObterPor(string codigoDoMunicipio, string bancoDeDados = null)
        {
            return ObterSimplesPor(bancoDeDados ?? _empresaLogada.CompanyDb, s => s.Codigo == codigoDoMunicipio);
        }

        public List<Municipio> ObterTodosPor(string bancoDeDados = null)
        {
            return ObterTodos(bancoDeDados ?? _empresaLogada.CompanyDb);
        }
        public List<Municipio> ObterTodosPor(List<string> codigosDosMunicipios, string bancoDeDados = null)
        {
            // The code list is used in the query predicate; an empty list matches no municipality.
            return ObterPor(bancoDeDados ?? _empresaLogada.CompanyDb, s => codigosDosMunicipios.Contains(s.Codigo));
        }
        public List<Municipio> ObterPor(string codigoEstado, string nomeMunicipio, string bancoDeDados = null)
        {
            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                var municipios = ObterTabela(db);
                return municipios
                    .Where(m => m.Estado == codigoEstado && (string.IsNullOrEmpty(nomeMunicipio) || m.Nome.Contains(nomeMunicipio)))
                    .ToList();
            });
        }

        public List<Municipio> ObterPor(string campoDePesquisa, string valorParaPesquisa, List<CondicaoListaDeSelecao> condicaoLista = null, string bancoDeDados = null)
        {
            // The filter is built from the search field, value and conditions before the query
            // runs; a null filter returns all municipalities.
            var expressao = ObterExpressao(campoDePesquisa, valorParaPesquisa, condicaoLista);
            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                var municipios = ObterTabela(db);
                return expressao == null ? municipios.ToList() : municipios.Where(expressao).ToList();
            });
        }
    }
}
