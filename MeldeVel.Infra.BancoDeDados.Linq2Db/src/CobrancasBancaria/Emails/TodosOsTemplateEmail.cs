/*
 * Stores and reads e-mail templates in a LinqToDB table whose name gets an environment prefix in
 * the constructor. Each operation runs against the database named by `_bancoDeDadosAddon` through
 * the base repository helpers. Every list it returns is sorted by `Codigo`. Filter objects each
 * supply an expression, and these are joined with AND into one query predicate. The mapping leaves
 * several display-only properties out of the table and makes `Codigo` a database-generated key.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Filtros = MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail.Filtros;
using TipoDeAmbiente = MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Emails
{
    public class TodosOsTemplateEmail : Repositorio<TemplateEmail>, ITodosOsTemplateEmail, ITodasListaDeSelecao<TemplateEmail>
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        /// <summary>
        /// Holds only the base table name until the constructor replaces it with the prefixed name.
        /// `DefinirExtrutura` maps the entity to whatever this holds.
        /// </summary>
        private readonly string _nomeDaTabela = "TemplateEmail";
        public TodosOsTemplateEmail(IControleDeTransacao controleDeTransacao,
            IBancoDeDadosAddon bancoDeDadosAddon,
            TipoDeAmbiente.ITipoDeAmbiente tipoDeAmbiente) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        public int Adicionar(TemplateEmail templateEmail)
        {
            // The key is generated by the database because `Codigo` is mapped as identity. The
            // value returned by the insert is converted to int.
            return IncluirComIdentity(_bancoDeDadosAddon.BancoDeDados, templateEmail).To<int>();
        }

        public void Atualizar(TemplateEmail templateEmail)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, new[] { templateEmail });
        }

        public void DeletarPor(int tamplateId)
        {
            // Deletes every row whose `Codigo` matches. No row matching is not treated as an error
            // here.
            Remover(_bancoDeDadosAddon.BancoDeDados, c => c.Codigo == tamplateId);
        }

        public TemplateEmail ObterPor(int id)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, c => c.Codigo == id);
        }

        public List<TemplateEmail> ObterPor(Dominio.CobrancaBancaria.TemplatesEmail.Filtros.IFiltroTemplateEmail[] filtrosTemplete)
        {            
            var predicate = MontaExpressaoDeFiltro(filtrosTemplete);
            // An empty filter array leaves the predicate null, so every template is returned
            // instead of none.
            var resultadoPorFiltros =  predicate!= null? ObterPor(_bancoDeDadosAddon.BancoDeDados, predicate):ObterTodos();
            var result = resultadoPorFiltros.OrderBy(c => c.Codigo).ToList();
            return result;
        }

        /// <summary>
        /// Folds the filters from left to right. For filters A, B and C the result is (A AND B) AND
        /// C. It returns null for an empty array, and a null array throws in the foreach.
        /// </summary>
        private Expression<Func<TemplateEmail, bool>> MontaExpressaoDeFiltro(Dominio.CobrancaBancaria.TemplatesEmail.Filtros.IFiltroTemplateEmail[] filtrosTemplate)
        {
            Expression<Func<TemplateEmail, bool>> result = null;
            foreach (var filtro in filtrosTemplate)
            {
                var expressao = filtro.ObterExpressaoParaFiltro();
                result = result != null ? result.CombinarComAClausulaAnd(expressao) : expressao;
            }
            return result;
        }

        public List<TemplateEmail> ObterTodos()
        {
            var collection =  ObterTodas(_bancoDeDadosAddon.BancoDeDados);
            var result = collection.OrderBy(c => c.Codigo).ToList();
            return result;
        }

        /// <summary>
        /// Ignored properties have no column, so they are neither read nor written.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<TemplateEmail>().HasTableName(_nomeDaTabela)
            .Ignore(c => c.FoiSelecionadoBoletos)
            .Ignore(c => c.TipoEnum)
            .Ignore(c => c.TipoDeEnvioEnum)
            .Ignore(c => c.TipoDescricao)
            .Ignore(c => c.TipoDeEnvioDescricao)
            .Property(c => c.Codigo).IsPrimaryKey().IsIdentity();
        }

        public List<TemplateEmail> ObterPor(string campoDePesquisa, string valorParaPesquisa, List<CondicaoListaDeSelecao> condicaoLista = null, string bancoDeDados = null)
        {
            // A null expression means no filtering: the whole table is returned, ordered.
            var expressao = ObterExpressao(campoDePesquisa, valorParaPesquisa, condicaoLista);
            // A caller-supplied database name overrides the default connection target for this
            // query only.
            var _bancoDeDados = bancoDeDados ?? _bancoDeDadosAddon.BancoDeDados;
            var result = Executar(_bancoDeDados, db =>
            {
                var tabela = from templateEmail in ObterTabela<TemplateEmail>(db)
                             select templateEmail;

                var temExpressao = expressao != null;

                var resultado = temExpressao ? tabela.Where(expressao) : tabela;
                return resultado.OrderBy(c => c.Codigo).ToList();
            });

            return result;
        }

       

        public List<TemplateEmail> ObterPor(List<int> templatesids)
        {
            // `Contains` on the captured list becomes a membership test on `Codigo` in the query.
            var list =  ObterPor(_bancoDeDadosAddon.BancoDeDados, c => templatesids.Contains(c.Codigo));
            return list.OrderBy(c => c.Codigo).ToList();
        }
    }
}
