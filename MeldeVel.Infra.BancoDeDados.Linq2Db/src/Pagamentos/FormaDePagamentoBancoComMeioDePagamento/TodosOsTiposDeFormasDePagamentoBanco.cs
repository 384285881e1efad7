/*
 * Maps the payment-method type entity to its table with LinqToDB fluent mapping and reads its rows
 * from the CompanyDb of the logged-in company. Every read goes through the inherited Repositorio
 * methods with that database, so results follow whichever company is logged in when the call is
 * made.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.FormaDePagamentoBancoComMeioDePagamento
{
    public class TodosOsTiposDeFormasDePagamentoBanco : Repositorio<TipoDeFormaDePagamentoBanco>, ITodosOsTiposDeFormasDePagamentoBanco
    {
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// Table name derived from the entity type name through PrefixoDeTabela; the mapping below
        /// uses the same value.
        /// </summary>
        private readonly string _nomeDaTabelaDeTipoDeFormaDePagamentoBanco = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela(nameof(TipoDeFormaDePagamentoBanco));

        public TodosOsTiposDeFormasDePagamentoBanco(IControleDeTransacao controleDeTransacao
                                                    , IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// Codigo is mapped as the primary key, and both columns keep their property names as
        /// column names.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<TipoDeFormaDePagamentoBanco>()
                                .HasTableName(_nomeDaTabelaDeTipoDeFormaDePagamentoBanco)
                                .HasColumn(t => t.Codigo)
                                .HasColumn(t => t.Descricao)
                                .Property(t => t.Codigo).HasColumnName(nameof(TipoDeFormaDePagamentoBanco.Codigo)).IsPrimaryKey()
                                .Property(t => t.Descricao).HasColumnName(nameof(TipoDeFormaDePagamentoBanco.Descricao));

        }
        /// <summary>
        /// Returns code/description pairs in ascending code order; for example, rows {3,"C"} and
        /// {1,"A"} give [(1,"A"),(3,"C")]. ToDictionary would throw if two rows shared a Codigo.
        /// </summary>
        public List<KeyValuePair<int, string>> ObterTodos()
        {
            return ObterTodos(_empresaLogada.CompanyDb)                .ToDictionary(t => t.Codigo, t => t.Descricao)
                                .ToList()
                                .OrderBy(c => c.Key)
                                .ToList();
        }

        public IEnumerable<TipoDeFormaDePagamentoBanco> Todos() => ObterTodos(_empresaLogada.CompanyDb);

        public TipoDeFormaDePagamentoBanco ObterPor(int codigo)
        {
            return ObterSimplesPor(_empresaLogada.CompanyDb, c => c.Codigo == codigo);
        }
    }
}
