/*
 * Persists contract statement types through LINQ to DB, mapping the entity to a prefixed table and
 * leaving two properties unmapped. Every query and write reads the logged-in company's database
 * from CompanyDb at call time and passes it, with a predicate or the items, to the inherited
 * repository helpers. Besides lookups by id, by code and by contract, it returns one contract's
 * types as code and description pairs. It also offers bulk writes and a set-based delete of all
 * types belonging to a contract.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.TiposDeExtrato;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.Contratos.TiposDeExtrato
{
    public class TodosOsTiposDeExtratoDoContrato : Repositorio<TipoDeExtratoDoContrato>, ITodosOsTiposDeExtratoDoContrato
    {
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// Built once per instance through PrefixoDeTabela and used only as the mapped table name.
        /// </summary>
        private readonly string _nomeDaTabelaDeTipoDeExtratoDoContrato = "TiposDeExtratoDoContrato".PrefixoDeTabela();

        public TodosOsTiposDeExtratoDoContrato(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// StatusEnum and TipoEnum are ignored, so they have no columns; Id is an identity key
        /// filled by the database on insert.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder
                .Entity<TipoDeExtratoDoContrato>()
                .HasTableName(_nomeDaTabelaDeTipoDeExtratoDoContrato)
                .Ignore(c => c.StatusEnum)
                .Ignore(c => c.TipoEnum)
                .Property(p => p.Id).IsPrimaryKey().IsIdentity();
        }
        public TipoDeExtratoDoContrato ObterPor(int id)
        {
            return ObterSimplesPor(_empresaLogada.CompanyDb, e => e.Id == id);
        }

        public TipoDeExtratoDoContrato ObterPor(int codigoDoContrato, string codigo)
        {
            // Contract code and Codigo are combined, so the lookup is scoped to a single contract.
            return ObterSimplesPor(_empresaLogada.CompanyDb, e => e.CodigoDoContrato == codigoDoContrato && e.Codigo == codigo);
        }

        public List<TipoDeExtratoDoContrato> ObterPorContrato(int codigoDoContrato)
        {
            return ObterPor(_empresaLogada.CompanyDb, e => e.CodigoDoContrato == codigoDoContrato);
        }

        public List<KeyValuePair<string, string>> ObterTodasChavesDeValores(int codigoDoContrato)
        {
            // Rows are loaded first, then keyed by Codigo in a dictionary and flattened into a
            // list of pairs. ToDictionary throws ArgumentException when a Codigo is null or when
            // two rows of the contract share one. For example, two rows both coded "01" under
            // contract 5 fail instead of yielding two pairs.
            return ObterPor(_empresaLogada.CompanyDb, e => e.CodigoDoContrato == codigoDoContrato).ToDictionary(d => d.Codigo, d => d.Descricao).ToList();
        }

        /// <returns>Retorna todos os tipos de extrato</returns>
        public List<TipoDeExtratoDoContrato> ObterTodos()
        {
            // Applies no contract filter, returning every row of the logged-in company's table.
            return ObterTodos(_empresaLogada.CompanyDb);
        }

        /// <summary>
        /// Inclui todos os tipos de extrato do contrato
        /// </summary>
        /// <param name="tiposDeExtrato"></param>
        public void Incluir(List<TipoDeExtratoDoContrato> tiposDeExtrato)
        {
            // The list is copied into an array because the inherited helper receives the items as
            // an array.
            Incluir(_empresaLogada.CompanyDb, tiposDeExtrato.ToArray());
        }

        /// <summary>
        /// Atualiza todos os tipos de extrato
        /// </summary>
        /// <param name="tiposDeExtrato"></param>
        public void Atualizar(List<TipoDeExtratoDoContrato> tiposDeExtrato)
        {
            Atualizar(_empresaLogada.CompanyDb, tiposDeExtrato.ToArray());
        }

        /// <summary>
        /// Remove os todos os tipos de extrato informados
        /// </summary>
        /// <param name="tiposDeExtrato"></param>
        public void Remover(List<TipoDeExtratoDoContrato> tiposDeExtrato)
        {
            Remover(_empresaLogada.CompanyDb, tiposDeExtrato.ToArray());
        }

        /// <summary>
        /// Remove os todos conforme o número de codigo do contrato.
        /// </summary>
        /// <param name="codigoDoContrato"></param>
        public void Remover(int codigoDoContrato)
        {
            // Deletes every type of the contract in one filtered statement without loading them;
            // null is returned only to satisfy the helper's result, and the row count from Delete
            // is discarded.
            ExecutarComBancoETabela<TipoDeExtratoDoContrato>(_empresaLogada.CompanyDb, (db, tabela) =>
            {
                tabela.Where(t => t.CodigoDoContrato == codigoDoContrato).Delete();
                return null;
            });
        }

        public List<TipoDeExtratoDoContrato> ObterTodosPorContrato(List<int> codigosDosContratos)
        {
            // Unlike ObterPorContrato, this takes many contracts at once; Contains becomes an IN
            // filter in the generated query.
            return ObterPor(_empresaLogada.CompanyDb, e => codigosDosContratos.Contains(e.CodigoDoContrato));
        }
    }
}
