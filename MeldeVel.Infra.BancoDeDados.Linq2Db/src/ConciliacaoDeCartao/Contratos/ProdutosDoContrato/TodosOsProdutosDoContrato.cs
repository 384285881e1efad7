/*
 * Persists contract products through LINQ to DB, mapping the entity to a prefixed table and
 * sending every query, insert, update and delete to the logged-in company's database. Each public
 * method reads CompanyDb when it runs and hands it, with a filter or the items, to the inherited
 * repository helpers. The target database therefore follows the company logged in at the moment of
 * each call. The mapping in DefinirExtrutura decides which properties become columns for all these
 * operations.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.Contratos.ProdutosDoContrato
{
    public class TodosOsProdutosDoContrato : Repositorio<ProdutoDoContrato>, ITodosOsProdutosDoContrato
    {
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// The table name comes from the literal through PrefixoDeTabela, once per instance, and is
        /// used only by the mapping below.
        /// </summary>
        private readonly String _nomeDaTabelaDeProdutosDoContrato = "ProdutosDoContrato".PrefixoDeTabela();

        public TodosOsProdutosDoContrato(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada)
             : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// The three ignored properties get no column, so they are neither read nor written; Id is
        /// the identity primary key, so the database assigns it on insert instead of using the
        /// value on the entity.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder
                .Entity<ProdutoDoContrato>()
                .HasTableName(_nomeDaTabelaDeProdutosDoContrato)
                .Ignore(c => c.OrigemDaContaNoProduto)
                .Ignore(c => c.GerarComprovante)
                .Ignore(c => c.TaxasParcelamento)
                .Property(p => p.Id).IsPrimaryKey().IsIdentity();
        }

        public ProdutoDoContrato ObterPor(int id)
        {
            return ObterSimplesPor(_empresaLogada.CompanyDb, p => p.Id == id);
        }

        public ProdutoDoContrato ObterPor(int codigoDoContrato, string codigo)
        {
            // The filter pairs the product code with its contract code, so a code is looked up
            // inside one contract only.
            return ObterSimplesPor(_empresaLogada.CompanyDb, p => p.CodigoDoContrato == codigoDoContrato && p.Codigo == codigo);
        }

        public List<ProdutoDoContrato> ObterTodosPorContrato(List<int> contratoCodigos)
        {
            // LINQ to DB translates the list's Contains into an IN filter, so products of all the
            // given contracts come back from one query.
            return ObterPor(_empresaLogada.CompanyDb, p => contratoCodigos.Contains(p.CodigoDoContrato));
        }

        /// <summary>
        /// Obtenção de todos os itens.
        /// </summary>
        /// <returns></returns>
        public new List<ProdutoDoContrato> ObterTodos()
        {
            // Hides the inherited parameterless ObterTodos; this version passes the logged-in
            // company's database to the inherited overload.
            return ObterTodos(_empresaLogada.CompanyDb);
        }

        /// <summary>
        /// Inclui um novo item no banco de dados.
        /// </summary>
        /// <param name="produtoDoContrato"></param>
        public void Incluir(ProdutoDoContrato produtoDoContrato)
        {
            Incluir(_empresaLogada.CompanyDb, produtoDoContrato);
        }

        /// <summary>
        /// Inclui vários ProdutoDoContrato.
        /// </summary>
        /// <param name="produtosDoContrato"></param>
        public void Incluir(List<ProdutoDoContrato> produtosDoContrato)
        {
            // The list is copied into an array because the inherited overload receives the items
            // as an array.
            Incluir(_empresaLogada.CompanyDb, produtosDoContrato.ToArray());
        }

        /// <summary>
        /// Atualiza um ProdutoDoContrato
        /// </summary>
        /// <param name="produtosDoContrato"></param>
        public void Atualizar(List<ProdutoDoContrato> produtosDoContrato)
        {
            Atualizar(_empresaLogada.CompanyDb, produtosDoContrato.ToArray());
        }

        /// <summary>
        /// Remove um ProdutoDoContrato
        /// </summary>
        /// <param name="produtosDoContrato"></param>
        public void Remover(List<ProdutoDoContrato> produtosDoContrato)
        {
            Remover(_empresaLogada.CompanyDb, produtosDoContrato.ToArray());
        }

        /// <summary>
        /// Remove todos os produtos do contrato conforme o codigo do contrato.
        /// </summary>
        /// <param name="contratoCodigo"></param>
        public void Remover(int contratoCodigo)
        {
            // Deletes by filter in a single statement, without loading the products first; the
            // lambda returns null only because the helper expects a result, and the row count from
            // Delete is discarded.
            ExecutarComBancoETabela<ProdutoDoContrato>(_empresaLogada.CompanyDb, (db, table) =>
            {
                table.Where(p => p.CodigoDoContrato == contratoCodigo).Delete();
                return null;
            });
        }
    }
}
