/*
 * Repository for TipoSegmentoDoBoleto, the segment types of a boleto. It maps the entity to a
 * prefixed table in which Codigo is an identity primary key and Descricao a plain column, both
 * named after their properties. Every read uses the CompanyDb of the injected IEmpresaLogada. The
 * rows are offered as entities, as int-keyed Codigo/Descricao pairs, or singly by code.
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
    public class TodosTipoSegmentoDeBoleto : Repositorio<TipoSegmentoDoBoleto>, ITodosTipoSegmentoDeBoleto
    {
        private readonly IEmpresaLogada _empresaLogada;

        private readonly string _nomeDaTabelaDeTipoDeSegmentoDeBoleto =
            ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TipoSegmentoDoBoleto");

        public TodosTipoSegmentoDeBoleto(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
            => _empresaLogada = empresaLogada;

        /// <summary>
        /// Declaring Codigo as an identity column leaves its value to the database when rows are
        /// inserted through this mapping.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<TipoSegmentoDoBoleto>()
                .HasTableName(_nomeDaTabelaDeTipoDeSegmentoDeBoleto)
                .HasColumn(t => t.Codigo)
                .HasColumn(t => t.Descricao)
                .Property(t => t.Codigo).HasColumnName(nameof(TipoSegmentoDoBoleto.Codigo)).IsPrimaryKey().IsIdentity()
                .Property(t => t.Descricao).HasColumnName(nameof(TipoSegmentoDoBoleto.Descricao));
        }

        /// <summary>
        /// Builds a dictionary keyed by Codigo before listing it, so the primary-key uniqueness of
        /// Codigo is what keeps ToDictionary from throwing on a repeated key.
        /// </summary>
        public List<KeyValuePair<int, string>> ObterTodos()
            => ObterTodos(_empresaLogada.CompanyDb)
               .ToDictionary(t => t.Codigo, t => t.Descricao)
               .ToList();

        /// <summary>
        /// Returns the base result as it comes, without copying it into a list.
        /// </summary>
        public IEnumerable<TipoSegmentoDoBoleto> Todos()
            => ObterTodos(_empresaLogada.CompanyDb);

        /// <summary>
        /// Looks up one segment type by code in the logged company's database.
        /// </summary>
        public TipoSegmentoDoBoleto ObterPeloCodigo(int codigo)
            => ObterSimplesPor(_empresaLogada.CompanyDb, t => t.Codigo == codigo);
    }
}
