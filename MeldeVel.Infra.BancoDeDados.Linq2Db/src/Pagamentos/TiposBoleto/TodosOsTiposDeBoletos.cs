/*
 * Repository for TiposDeBoleto. It maps the entity to a prefixed table in which Codigo is an
 * identity primary key and Descricao a plain column, each named after its property. All queries
 * run against the CompanyDb of the injected IEmpresaLogada. Callers get either the entities,
 * Codigo/Descricao pairs keyed by short for selection lists, or a single row by code.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.TiposBoleto
{
    public class TodosOsTiposDeBoletos : Repositorio<TiposDeBoleto>, ITodosOsTiposDeBoleto
    {
        private readonly IEmpresaLogada _empresaLogada;

        private readonly string _nomeDaTabelaDeTipoDeBoleto =
            ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TiposDeBoleto");

        public TodosOsTiposDeBoletos(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
            => _empresaLogada = empresaLogada;

        /// <summary>
        /// IsIdentity marks Codigo as generated by the database, so inserts through this mapping
        /// leave the value to the database.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<TiposDeBoleto>()
                .HasTableName(_nomeDaTabelaDeTipoDeBoleto)
                .HasColumn(t => t.Codigo)
                .HasColumn(t => t.Descricao)
                .Property(t => t.Codigo).HasColumnName(nameof(TiposDeBoleto.Codigo)).IsPrimaryKey().IsIdentity()
                .Property(t => t.Descricao).HasColumnName(nameof(TiposDeBoleto.Descricao));
        }

        /// <summary>
        /// The key type is short because Codigo is short; the pairs come from a dictionary, so
        /// duplicate codes would make ToDictionary throw.
        /// </summary>
        public List<KeyValuePair<short, string>> ObterTodos()
            => ObterTodos(_empresaLogada.CompanyDb)
               .ToDictionary(t => t.Codigo, t => t.Descricao)
               .ToList();

        /// <summary>
        /// Hands back the base result without ToList, so no list copy is made here.
        /// </summary>
        public IEnumerable<TiposDeBoleto> Todos()
            => ObterTodos(_empresaLogada.CompanyDb);

        /// <summary>
        /// Takes an int while Codigo is short, so the comparison widens Codigo; a codigo outside
        /// the short range, such as 40000, can match no row.
        /// </summary>
        public TiposDeBoleto ObterPeloCodigo(int codigo)
            => ObterSimplesPor(_empresaLogada.CompanyDb, t => t.Codigo == codigo);
    }
}
