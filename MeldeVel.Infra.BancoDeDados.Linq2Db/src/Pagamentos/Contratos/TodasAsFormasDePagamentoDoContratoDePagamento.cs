/*
 * Reads and writes the payment forms attached to a payment contract, one row per form, in a table
 * whose name comes from PrefixoDeTabela. DefinirExtrutura gives the base repository its column
 * mapping. Each public method forwards to a base helper with the logged company's CompanyDb, so
 * every query and change runs against that company's data.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Contratos
{
    using MeldeVel.Dominio.ContextoDaAplicacao;
    using MeldeVel.Dominio.Integridade;
    using MeldeVel.Dominio.Pagamentos.Contratos;
    using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
    using LinqToDB.Mapping;
    using System.Collections.Generic;
    public class TodasAsFormasDePagamentoDoContratoDePagamento : Repositorio<FormaDePagamentoDoContratoDePagamento>, ITodasAsFormasDePagamentoDoContratoDePagamento
    {
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// Field initializers run before the base constructor, so the table name is already set
        /// before any code in Repositorio can reach DefinirExtrutura.
        /// </summary>
        private readonly string _nomeDaTabela = "FormasDePagamentoDoContratoDePagamento".PrefixoDeTabela();

        public TodasAsFormasDePagamentoDoContratoDePagamento(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            this._empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // MeioPagamentoEnum and StateRecord are ignored, so they are never read or written as
            // columns. Codigo is an identity primary key, so the database assigns it on insert,
            // and Remover matches rows on it.
            fluentMappingBuilder.Entity<FormaDePagamentoDoContratoDePagamento>().HasTableName(this._nomeDaTabela)
                .Ignore(c => c.MeioPagamentoEnum)
                .Ignore(c => c.StateRecord)

                .Property<int>(c => c.Codigo).HasColumnName("Codigo").IsPrimaryKey().IsIdentity()
                .Property<int>(c => c.CodigoDoContrato).HasColumnName("CodigoDoContrato")
                .Property<string>(c => c.FormaDePagamento).HasColumnName("FormaDePagamento")
                .Property<int>(c => c.MeioDePagamento).HasColumnName("MeioDePagamento");
        }

        public IEnumerable<FormaDePagamentoDoContratoDePagamento> ObterTodos()
        {
            return this.ObterTodos(this._empresaLogada.CompanyDb);
        }

        /// <summary>
        /// Matches on the primary key, so at most one row can fit.
        /// </summary>
        public FormaDePagamentoDoContratoDePagamento ObterPor(int codigo)
        {
            return this.ObterSimplesPor(this._empresaLogada.CompanyDb, c => c.Codigo == codigo);
        }

        public IEnumerable<FormaDePagamentoDoContratoDePagamento> ObterPorContrato(int codigoDoContrato)
        {
            return this.ObterPor(this._empresaLogada.CompanyDb, c => c.CodigoDoContrato == codigoDoContrato);
        }

        public void Incluir(FormaDePagamentoDoContratoDePagamento formaDePagamento)
        {
            this.Incluir(this._empresaLogada.CompanyDb, formaDePagamento);
        }

        public void Atualizar(FormaDePagamentoDoContratoDePagamento formaDePagamento)
        {
            this.Atualizar(this._empresaLogada.CompanyDb, formaDePagamento);
        }

        public void Remover(int codigo)
        {
            this.Remover(this._empresaLogada.CompanyDb, c => c.Codigo == codigo);
        }
    }
}
