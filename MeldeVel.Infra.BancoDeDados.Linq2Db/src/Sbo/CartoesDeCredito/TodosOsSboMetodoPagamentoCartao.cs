/*
 * Repository for card payment methods mapped to the OCRP table, serving both plain listing and
 * selection lists. Queries run against the logged-in company's database unless another one is
 * given.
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
    public class TodosOsSboMetodoPagamentoCartao : Repositorio<SboMetodoPagamentoCartao>, ITodosOsSboMetodoPagamentoCartao, ITodasListaDeSelecao<SboMetodoPagamentoCartao>
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodosOsSboMetodoPagamentoCartao(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // CrTypeCode is the primary key and is read into Codigo; the other three columns map
            // the card id, name and instalment flag.
            fluentMappingBuilder.Entity<SboMetodoPagamentoCartao>()
                .HasTableName("OCRP")
                .Property(p => p.Codigo).HasColumnName("CrTypeCode").IsPrimaryKey()
                .Property(p => p.CartaoId).HasColumnName("CreditCard")
                .Property(p => p.Descricao).HasColumnName("CrTypeName")
                .Property(p => p.Parcelado).HasColumnName("InstalMent");
        }

        public List<SboMetodoPagamentoCartao> ObterTodos() => ObterTodos(_empresaLogada.CompanyDb);

        /// <summary>
        /// The predicate comes from the base ObterExpressao for the search field, value and extra
        /// conditions. When bancoDeDados is given, it replaces the logged company's database for
        /// this query.
        /// </summary>
        public List<SboMetodoPagamentoCartao> ObterPor(string campoDePesquisa, string valorParaPesquisa, List<CondicaoListaDeSelecao> condicaoLista = default, string bancoDeDados = default)
        {
            var predicate = ObterExpressao(campoDePesquisa, valorParaPesquisa, condicaoLista);

            return ObterPor(bancoDeDados ?? _empresaLogada.CompanyDb, predicate);
        }
    }
}
