/*
 * Repository for TipoDeMeioDePagamento stored in a prefixed table named MeiosDePagamento. All
 * reads go to the CompanyDb of the injected IEmpresaLogada through the base ObterPor, passing only
 * the database. The rows are returned whole, as Codigo/Descricao pairs, or singly by code.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.VinculosDeFormaDePgotEMeioDePgto
{
    public class TodosOsTiposDeMeioDePgto : Repositorio<TipoDeMeioDePagamento>, ITodosOsTiposDeMeioDePgto
    {
        private readonly IEmpresaLogada _empresaLogada;

        /// <summary>
        /// The base table name differs from the entity name, so the prefixed table is
        /// MeiosDePagamento, not one named after TipoDeMeioDePagamento.
        /// </summary>
        private readonly string _nomeDaTabelaDeTipoDeMeioDePagamento =
            ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("MeiosDePagamento");

        public TodosOsTiposDeMeioDePgto(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
            => _empresaLogada = empresaLogada;

        /// <summary>
        /// Only Codigo is configured here, as the primary key; Descricao, which ObterTodos reads,
        /// gets no fluent column setting in this method.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<TipoDeMeioDePagamento>()
                .HasTableName(_nomeDaTabelaDeTipoDeMeioDePagamento)
                .Property(t => t.Codigo).HasColumnName(nameof(TipoDeMeioDePagamento.Codigo)).IsPrimaryKey();
        }

        /// <summary>
        /// The pairs are keyed by Codigo through ToDictionary, which throws if two rows share a
        /// code.
        /// </summary>
        public List<KeyValuePair<int, string>> ObterTodos()
            => ObterPor(_empresaLogada.CompanyDb)
               .ToDictionary(t => t.Codigo, t => t.Descricao)
               .ToList();

        public List<TipoDeMeioDePagamento> Todos()
            => ObterPor(_empresaLogada.CompanyDb);

        public TipoDeMeioDePagamento ObterPeloCodigo(int codigo)
            => ObterSimplesPor(_empresaLogada.CompanyDb, c => c.Codigo == codigo);
    }
}
