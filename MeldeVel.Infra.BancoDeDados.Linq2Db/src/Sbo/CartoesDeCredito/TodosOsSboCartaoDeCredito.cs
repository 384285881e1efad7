/*
 * Reads credit card definitions from the OCRC table of the logged company's database and maps
 * their columns onto SboCartaoDeCredito. It offers lookups by one code, by a list of codes and for
 * all cards, plus a pick-list search. Nothing is written.
 */
using System.Collections.Generic;
using LinqToDB.Mapping;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.CartoesDeCredito;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CartoesDeCredito
{
    /// <summary>
    /// Reads the credit cards defined in SAP (OCRC) of the logged company, with the G/L account
    /// each card posts to.
    /// </summary>
    public class TodosOsSboCartaoDeCredito : Repositorio<SboCartaoDeCredito>, ITodosOsSboCartaoDeCredito, ITodasListaDeSelecao<SboCartaoDeCredito>
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodosOsSboCartaoDeCredito(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // The fluent mapping renames the columns, so queries on Codigo, Descricao or
            // ContaContabil become CreditCard, CardName and AcctCode in SQL.
            fluentMappingBuilder.Entity<SboCartaoDeCredito>()
                .HasTableName("OCRC")
                .Property(p => p.Codigo).HasColumnName("CreditCard").IsPrimaryKey()
                .Property(p => p.Descricao).HasColumnName("CardName")
                .Property(p => p.ContaContabil).HasColumnName("AcctCode");
        }

        /// <summary>
        /// Single-card lookup by key through the base ObterSimplesPor.
        /// </summary>
        public SboCartaoDeCredito ObterPor(int codigo) => ObterSimplesPor(_empresaLogada.CompanyDb, c => c.Codigo == codigo);

        /// <summary>
        /// The code list becomes one membership query instead of one lookup per code.
        /// </summary>
        public List<SboCartaoDeCredito> ObterPor(List<int> codigos) => ObterPor(_empresaLogada.CompanyDb, c => codigos.Contains(c.Codigo));

        public List<SboCartaoDeCredito> ObterTodos() => ObterTodos(_empresaLogada.CompanyDb);

        public List<SboCartaoDeCredito> ObterPor(string campoDePesquisa, string valorParaPesquisa, List<CondicaoListaDeSelecao> condicaoLista = default, string bancoDeDados = default)
        {
            var predicate = ObterExpressao(campoDePesquisa, valorParaPesquisa, condicaoLista);
            // The search can target another company database when bancoDeDados is given; otherwise
            // it uses the logged company's database.
            return ObterPor(bancoDeDados ?? _empresaLogada.CompanyDb, predicate);
        }
    }
}
